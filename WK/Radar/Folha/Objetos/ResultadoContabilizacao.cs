/*
 * Bundles a posting's final status with its occurrences. Both are fixed at construction, and the
 * getters return the same objects that were given.
 */
namespace WK.Radar.Folha.Objetos
{
    /// <summary>What a posting ended as, and the occurrences it reported.</summary>
    public class ResultadoContabilizacao
    {
        private readonly TipoSituacaoContabilizacao situacao;
        private readonly OcorrenciaCollection ocorrencias;

        public ResultadoContabilizacao(TipoSituacaoContabilizacao situacao, OcorrenciaCollection ocorrencias)
        {
            this.situacao = situacao;
            this.ocorrencias = ocorrencias;
        }

        public TipoSituacaoContabilizacao GetSituacaoContabilizacao() => situacao;

        public OcorrenciaCollection GetOcorrencias() => ocorrencias;
    }
}
