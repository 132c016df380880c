namespace WK.Radar.Ponto.Objetos
{
    /// <summary>What an import of punches did: counts and problems.</summary>
    public class ResultadoImportacaoAfd
    {
        public bool OcorreuImportacao { get; set; }

        public int QtdMarcacoesImportadas { get; set; }

        public int QtdMarcacoesIgnoradas { get; set; }

        public OcorrenciaCollection Ocorrencias { get; } = new OcorrenciaCollection();
    }
}
