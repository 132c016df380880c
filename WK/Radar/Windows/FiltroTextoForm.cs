/*
 * A fixed-size modal dialog with one text box and OK/Cancel buttons. Enter and Escape work through
 * AcceptButton and CancelButton, and the dialog closes with the button's DialogResult. Callers
 * read Texto after it closes.
 */
namespace WK.Radar.Windows
{
    using System.Drawing;
    using System.Windows.Forms;
    using WK.Windows.Forms;

    /// <summary>The filter dialog: the text that the listed records must contain.</summary>
    public class FiltroTextoForm : BaseForm
    {
        private readonly TextBox textoTextBox = new TextBox { Location = new Point(70, 12), Size = new Size(302, 20) };

        public FiltroTextoForm()
        {
            Text = "Filtro";
            ClientSize = new Size(384, 76);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            var textoLabel = new Label { Text = "Contém:", Location = new Point(12, 15), AutoSize = true };
            var okButton = new WKButton { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(216, 44), Size = new Size(75, 23) };
            var cancelarButton = new WKButton { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(297, 44), Size = new Size(75, 23) };
            Controls.AddRange(new Control[] { textoLabel, textoTextBox, okButton, cancelarButton });
            AcceptButton = okButton;
            CancelButton = cancelarButton;
        }

        public string Texto
        {
            // Leading and trailing spaces are trimmed on read, so text of only spaces comes back
            // empty; the setter stores the value unchanged.
            get { return textoTextBox.Text.Trim(); }
            set { textoTextBox.Text = value; }
        }
    }
}
