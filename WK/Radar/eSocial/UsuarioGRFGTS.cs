namespace WK.Radar.eSocial
{
    /// <summary>The FGTS slip panel's settings: besides the environment, the documents, formats and orders an issue checks first.</summary>
    public class UsuarioGRFGTS : UsuarioeSocial
    {
        public UsuarioGRFGTS()
        {
            Tipo = TipoUsuarioeSocial.PainelGRFGTS;
        }

        public TipoEmissaoGuiaFGTS TipoEmissao { get; set; } = TipoEmissaoGuiaFGTS.Normal;

        public TipoFormatoGuiaFGTS TipoFormato { get; set; } = TipoFormatoGuiaFGTS.Pdf;

        public TipoOrdenacaoFGTS TipoOrdenacao { get; set; } = TipoOrdenacaoFGTS.Matricula;
    }
}
