namespace WK.Radar.Windows
{
    using WK.Radar.Objetos;

    /// <summary>Chooses how a payroll item bears on IRRF.</summary>
    public class TipoIncidenciaIRRFComboBox : EnumComboBox<TipoIncidenciaIRRF>
    {
    }
}
