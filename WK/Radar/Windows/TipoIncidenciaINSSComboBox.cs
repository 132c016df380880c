namespace WK.Radar.Windows
{
    using WK.Radar.Objetos;

    /// <summary>Chooses how a payroll item bears on INSS.</summary>
    public class TipoIncidenciaINSSComboBox : EnumComboBox<TipoIncidenciaINSS>
    {
    }
}
