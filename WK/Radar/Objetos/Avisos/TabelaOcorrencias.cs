namespace WK.Radar.Objetos.Avisos
{
    using System.Collections.Generic;

    /// <summary>A notice's table: the header's cells and the rows.</summary>
    public class TabelaOcorrencias
    {
        /// <summary>A note shown above the table (a deadline notice may have only this).</summary>
        public string PreCabecalhoHtml { get; set; }

        public string CabecalhoHtml { get; set; }

        public IEnumerable<OcorrenciaVencimento> Ocorrencias { get; set; }
    }
}
