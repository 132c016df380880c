/*
 * Edits a person's bank, branch and account in three text boxes. GetDadosBancarios builds a new
 * object from the boxes, and SetDadosBancarios fills the boxes from an object.
 */
namespace WK.Radar.Folha.Windows.FuncionarioUserControl
{
    using System.Windows.Forms;
    using WK.Radar.Folha.Objetos;
    using WK.Windows.Forms;

    /// <summary>The bank, branch and account a person is paid into.</summary>
    public class DadosBancariosUserControl : UserControl
    {
        /// <summary>
        /// The bank box is set to numeric.
        /// </summary>
        private readonly WKTextBox bancoTextBox = new WKTextBox { Left = 80, Top = 3, Width = 60, Numerico = true };
        private readonly WKTextBox agenciaTextBox = new WKTextBox { Left = 80, Top = 29, Width = 80 };
        private readonly WKTextBox contaTextBox = new WKTextBox { Left = 80, Top = 55, Width = 120 };

        public DadosBancariosUserControl()
        {
            Controls.Add(new Label { Text = "Banco:", Left = 3, Top = 6, AutoSize = true });
            Controls.Add(new Label { Text = "Agência:", Left = 3, Top = 32, AutoSize = true });
            Controls.Add(new Label { Text = "Conta:", Left = 3, Top = 58, AutoSize = true });
            Controls.AddRange(new Control[] { bancoTextBox, agenciaTextBox, contaTextBox });
        }

        public DadosBancarios GetDadosBancarios()
        {
            // Conversao.ParaUshort turns the bank text into a ushort; branch and account are kept
            // exactly as typed.
            return new DadosBancarios { Banco = Conversao.ParaUshort(bancoTextBox.Text), Agencia = agenciaTextBox.Text, Conta = contaTextBox.Text };
        }

        public void SetDadosBancarios(DadosBancarios dados)
        {
            // A null argument is shown as an empty record.
            dados = dados ?? new DadosBancarios();
            // Bank 0 shows as an empty box instead of "0".
            bancoTextBox.Text = dados.Banco == 0 ? string.Empty : dados.Banco.ToString();
            agenciaTextBox.Text = dados.Agencia;
            contaTextBox.Text = dados.Conta;
        }
    }
}
