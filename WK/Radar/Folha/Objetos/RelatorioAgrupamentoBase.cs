namespace WK.Radar.Folha.Objetos
{
    using Newtonsoft.Json;
    using WK.Radar.Relatorio.Leiaute;

    /// <summary>A report of a report grouping: which report, how many copies, its layout (model) and modeler.</summary>
    public abstract class RelatorioAgrupamentoBase
    {
        [JsonProperty("Modelo")]
        private string modelo;

        public TipoRelatorioAgrupamento Relatorio { get; set; }

        public int Copias { get; set; }

        public TipoModelador TipoModelador { get; set; }

        public string GetModelo() => modelo;

        public void SetModelo(string nome) => modelo = nome;

        /// <summary>Whether the report's filter was chosen.</summary>
        public abstract bool ValidoParaGravar();
    }
}
