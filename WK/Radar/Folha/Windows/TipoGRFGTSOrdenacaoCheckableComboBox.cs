namespace WK.Radar.Folha.Windows
{
    using WK.Radar.eSocial;

    /// <summary>Checks several of the orders of an issue of slips.</summary>
    public class TipoGRFGTSOrdenacaoCheckableComboBox : CheckableComboBox<TipoOrdenacaoFGTS>
    {
    }
}
