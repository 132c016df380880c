namespace WK.Objetos
{
    using System;

    /// <summary>The days from DataInicial to DataFinal, both included.</summary>
    public class Periodo
    {
        public DateTime DataInicial { get; set; }

        public DateTime DataFinal { get; set; }

        public bool Contem(DateTime data) => DateTimeHelper.DataNoPeriodo(data, DataInicial, DataFinal);
    }
}
