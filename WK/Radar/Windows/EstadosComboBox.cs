namespace WK.Radar.Windows
{
    using System.Windows.Forms;

    /// <summary>A choice of a Brazilian state (UF), by its two letters; empty while none is chosen.</summary>
    public class EstadosComboBox : ComboBox
    {
        private static readonly string[] Estados =
        {
            "AC", "AL", "AM", "AP", "BA", "CE", "DF", "ES", "GO", "MA", "MG", "MS", "MT", "PA", "PB",
            "PE", "PI", "PR", "RJ", "RN", "RO", "RR", "RS", "SC", "SE", "SP", "TO",
        };

        public EstadosComboBox()
        {
            Items.Add(string.Empty);
            Items.AddRange(Estados);
        }

        public string EstadoSelecionado
        {
            get { return SelectedItem as string ?? string.Empty; }
            set { SelectedItem = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
    }
}
