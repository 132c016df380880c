namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>An IRRF table in force from a month on: its brackets and the deduction per dependant.</summary>
    public class IRRF
    {
        public int Id { get; set; }

        public MesAno Vigencia { get; set; }

        public decimal DeducaoDependente { get; set; }

        public List<FaixaIRRF> Faixas { get; set; } = new List<FaixaIRRF>();
    }
}
