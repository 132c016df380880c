namespace FPContab
{
    using WK.Radar.Folha.Objetos;
    using WK.Remoting;

    /// <summary>What a posting's save carries to the worker thread and brings back: the posting and its result.</summary>
    public class GravacaoContabilizacaoTag
    {
        public GravacaoContabilizacaoTag(RemoteEventHandler handler, bool contabil)
        {
            Handler = handler;
            Contabil = contabil;
        }

        /// <summary>Ends the progress form.</summary>
        public RemoteEventHandler Handler { get; }

        /// <summary>A plain accounting posting, not a file export.</summary>
        public bool Contabil { get; }

        public Contabilizacao Contabilizacao { get; set; }

        public ResultadoContabilizacao Resultado { get; set; }
    }
}
