namespace WK.Radar.Objetos.Avisos
{
    using System.Collections.Generic;

    /// <summary>A notice's table: the header's cells and the rows.</summary>
    public class TabelaOcorrencias
    {
        public string CabecalhoHtml { get; set; }

        public IEnumerable<OcorrenciaVencimento> Ocorrencias { get; set; }
    }
}
