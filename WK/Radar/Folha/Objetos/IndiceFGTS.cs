namespace WK.Radar.Folha.Objetos
{
    using System;

    /// <summary>The FGTS correction index of a month; indexes sort by month.</summary>
    public class IndiceFGTS : IComparable
    {
        public int Id { get; set; }

        public MesAno Competencia { get; set; }

        public decimal Valor { get; set; }

        public int CompareTo(object obj) => Competencia.CompareTo(((IndiceFGTS) obj).Competencia);
    }
}
