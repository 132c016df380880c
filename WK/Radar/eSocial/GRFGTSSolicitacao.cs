namespace WK.Radar.eSocial
{
    /// <summary>A request to eSocial for FGTS slips.</summary>
    public class GRFGTSSolicitacao : GRFGTS
    {
        public GRFGTSSolicitacao()
        {
            Tipo = TipoGuiaFGTS.Solicitacao;
        }
    }
}
