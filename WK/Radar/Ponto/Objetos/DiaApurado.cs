namespace WK.Radar.Ponto.Objetos
{
    using System;
    using System.Collections.Generic;

    /// <summary>A day computed by a calculation for an employee, with its situations.</summary>
    public class DiaApurado
    {
        public int IdCalculo { get; set; }

        public int IdFuncionario { get; set; }

        public DateTime Data { get; set; }

        public List<SituacaoApurada> SituacoesApuradas { get; set; } = new List<SituacaoApurada>();
    }
}
