namespace WK.Radar.Windows
{
    using WK.Radar.Objetos;

    /// <summary>Chooses how a payroll item bears on FGTS.</summary>
    public class TipoIncidenciaFGTSComboBox : EnumComboBox<TipoIncidenciaFGTS>
    {
    }
}
