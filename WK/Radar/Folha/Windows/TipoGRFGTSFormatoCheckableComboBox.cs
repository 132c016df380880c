namespace WK.Radar.Folha.Windows
{
    using WK.Radar.eSocial;

    /// <summary>Checks several of the formats of an issue of slips.</summary>
    public class TipoGRFGTSFormatoCheckableComboBox : CheckableComboBox<TipoFormatoGuiaFGTS>
    {
    }
}
