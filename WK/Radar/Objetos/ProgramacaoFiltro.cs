namespace WK.Radar.Objetos
{
    using System;

    /// <summary>Which scheduled entries to read: the type's, dated from DataInicial to DataFinal (DateTime.MinValue leaves that end open).</summary>
    public class ProgramacaoFiltro
    {
        public TipoProgramacao TipoProgramacao { get; set; }

        public DateTime DataInicial { get; set; }

        public DateTime DataFinal { get; set; }
    }
}
