namespace WK.Radar.Windows
{
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>Shows the chosen kinds of day; a click opens a list to check them (see FlagsCheckableTextBox).</summary>
    public class TipoDiaSituacaoBancoHorasCheckableTextBox : FlagsCheckableTextBox<TipoDiaSituacaoBancoHoras>
    {
    }
}
