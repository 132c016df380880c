namespace WK.Radar.Ponto.Objetos
{
    /// <summary>What an import of punches did: counts and problems.</summary>
    public class ResultadoImportacaoAfd
    {
        /// <summary>The clock the punches came from.</summary>
        public ushort IdRep { get; set; }

        public bool OcorreuImportacao { get; set; }

        public int QtdMarcacoesImportadas { get; set; }

        public int QtdMarcacoesIgnoradas { get; set; }

        public OcorrenciaCollection Ocorrencias { get; } = new OcorrenciaCollection();
    }
}
