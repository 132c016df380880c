namespace WK.Radar.Ponto.Objetos
{
    using System;
    using System.Collections.Generic;

    /// <summary>A time-keeping occurrence: a reason over a date range, for employees, with punch times.</summary>
    public class OcorrenciaPonto
    {
        public int Id { get; set; }

        public string Descricao { get; set; }

        public DateTime DataInicio { get; set; }

        public DateTime DataFim { get; set; }

        public int IdHistorico { get; set; }

        public List<uint> IdsFuncionarios { get; set; } = new List<uint>();

        public List<MarcacaoOcorrencia> Marcacoes { get; set; } = new List<MarcacaoOcorrencia>();
    }
}
