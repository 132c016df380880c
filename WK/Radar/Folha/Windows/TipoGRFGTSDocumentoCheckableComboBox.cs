namespace WK.Radar.Folha.Windows
{
    using WK.Radar.eSocial;

    /// <summary>Checks several of the documents of an issue of slips.</summary>
    public class TipoGRFGTSDocumentoCheckableComboBox : CheckableComboBox<TipoEmissaoGuiaFGTS>
    {
    }
}
