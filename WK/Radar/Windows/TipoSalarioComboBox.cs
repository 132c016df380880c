namespace WK.Radar.Windows
{
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>Lists the units a salary is paid by.</summary>
    public class TipoSalarioComboBox : EnumComboBox
    {
        public TipoSalarioComboBox() : base(typeof(UnidadeSalario))
        {
        }
    }
}
