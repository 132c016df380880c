/*
 * Fills a list box with RadarInstance.GetEmpresas() when the form is built and preselects the
 * first entry. The OK button, Enter or a double click closes it with OK, and the caller then reads
 * Empresa for the chosen company.
 */
namespace WK.Radar.Windows
{
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>The "Abrir Empresa" dialog: lists the companies in the database to pick one.</summary>
    public class AbrirEmpresaForm : BaseForm
    {
        private readonly ListBox empresasListBox = new ListBox { Location = new Point(12, 12), Size = new Size(360, 160) };

        public AbrirEmpresaForm()
        {
            Text = "Abrir Empresa";
            ClientSize = new Size(384, 216);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            var okButton = new WKButton { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(216, 182), Size = new Size(75, 23) };
            var cancelarButton = new WKButton { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(297, 182), Size = new Size(75, 23) };
            Controls.AddRange(new Control[] { empresasListBox, okButton, cancelarButton });
            AcceptButton = okButton;
            CancelButton = cancelarButton;
            // The list is loaded once, when the form is built.
            empresasListBox.Items.AddRange(RadarInstance.GetEmpresas().Cast<object>().ToArray());
            if (empresasListBox.Items.Count > 0)
                empresasListBox.SelectedIndex = 0;
            empresasListBox.DoubleClick += (s, e) => okButton.PerformClick();
        }

        public ListBox.ObjectCollection Empresas => empresasListBox.Items;

        public Empresa Empresa
        {
            // Null when nothing is selected or the selected item is not an Empresa.
            get { return empresasListBox.SelectedItem as Empresa; }
            set { empresasListBox.SelectedItem = value; }
        }
    }
}
