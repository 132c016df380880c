namespace WK.Radar.Windows
{
    using WK.Radar.Objetos;

    /// <summary>Chooses how a payroll item bears on SIND.</summary>
    public class TipoIncidenciaSINDComboBox : EnumComboBox<TipoIncidenciaSIND>
    {
    }
}
