namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>A report grouping: a named list of reports, each with its saved filter and layout, printed together.</summary>
    public class AgrupamentoRelatorios
    {
        public int Id { get; set; }

        public uint Codigo { get; set; }

        public string Nome { get; set; }

        public string Descricao { get; set; }

        public TipoAgrupamentoRelatorios Tipo { get; set; }

        /// <summary>The reports in order; each keeps its own filter type.</summary>
        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.Auto)]
        public List<RelatorioAgrupamentoBase> RelatoriosAgrupamento { get; set; } = new List<RelatorioAgrupamentoBase>();

        /// <summary>One record an id: a copy read again from the store is the same grouping.</summary>
        public override bool Equals(object obj) => obj is AgrupamentoRelatorios outro && outro.Id == Id;

        public override int GetHashCode() => Id;
    }
}
