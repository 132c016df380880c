namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;

    /// <summary>Which CATs to read: of an employee (0: all), accidents between two days, and of the codes given (null: all).</summary>
    public class CATFiltro
    {
        public uint IdFuncionario { get; set; }

        public DateTime DataInicial { get; set; } = DateTime.MinValue;

        public DateTime DataFinal { get; set; } = DateTime.MaxValue;

        public List<ChaveComposta> Codigos { get; set; }
    }
}
