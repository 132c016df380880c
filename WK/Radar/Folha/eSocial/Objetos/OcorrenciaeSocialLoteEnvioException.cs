namespace WK.Radar.Folha.eSocial.Objetos
{
    using WK;
    using WK.Radar.eSocial;

    /// <summary>An occurrence of a batch (and, where it is one's, of a record and event in it).</summary>
    public class OcorrenciaeSocialLoteEnvioException : OcorrenciaException
    {
        public OcorrenciaeSocialLoteEnvioException(LoteEnvioeSocial lote, string message, TipoOcorrenciaeSocial tipo) : base(message)
        {
            Lote = lote;
            Tipo = tipo;
        }

        public LoteEnvioeSocial Lote { get; }

        public TipoOcorrenciaeSocial Tipo { get; }

        public TipoRegistroeSocial TipoRegistro { get; set; }

        public string Registro { get; set; }

        public string Evento { get; set; }
    }
}
