namespace WK.Radar.eSocial
{
    /// <summary>An issue of the slip of a processed request: one document, format and order.</summary>
    public class GRFGTSEmissao : GRFGTS
    {
        public GRFGTSEmissao()
        {
            Tipo = TipoGuiaFGTS.Emissao;
        }

        public TipoEmissaoGuiaFGTS TipoEmissao { get; set; }

        public TipoFormatoGuiaFGTS TipoFormato { get; set; }

        public TipoOrdenacaoFGTS TipoOrdenacao { get; set; }
    }
}
