/*
 * Wraps a given status control in a dialog with a Fechar button that closes it with OK, and keeps
 * the control in StatusUserControl for the caller.
 */
namespace WK.Radar.Ponto.Windows
{
    using System.Drawing;
    using System.Windows.Forms;
    using WK.Windows.Forms;

    /// <summary>Shows a clock's status panel.</summary>
    public class VisualizaStatusRepForm : BaseForm
    {
        public VisualizaStatusRepForm(UserControl statusUserControl)
        {
            Text = "Status do REP";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(440, 300);
            StatusUserControl = statusUserControl;
            statusUserControl.Dock = DockStyle.Fill;
            var fecharButton = new Button { Text = "Fechar", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // The filling control is added before the bottom-docked button, so the button takes
            // its strip first and the status control fills what remains.
            Controls.Add(statusUserControl);
            Controls.Add(fecharButton);
            AcceptButton = fecharButton;
        }

        public UserControl StatusUserControl { get; }
    }
}
