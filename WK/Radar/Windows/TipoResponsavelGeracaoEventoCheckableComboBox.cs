namespace WK.Radar.Windows
{
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>Shows the chosen obligations; a click opens a list to check them (see FlagsCheckableTextBox).</summary>
    public class TipoResponsavelGeracaoEventoCheckableComboBox : FlagsCheckableTextBox<TipoResponsavelGeracaoEvento>
    {
    }
}
