/*
 * Creates on first use, then refreshes, a bold label on a toolbar that names the eSocial
 * environment of the given user and colours it by environment. The caller keeps the label through
 * the ref parameter and passes it back on later calls.
 */
namespace WK.Radar.Folha.Windows.Helpers
{
    using System.Drawing;
    using System.Windows.Forms;
    using WK.Radar.eSocial;
    using WK.Radar.Windows;

    /// <summary>The label at the toolbar's right that tells which eSocial environment the panel works in.</summary>
    public static class LabelTipoAmbienteHelper
    {
        public static void AtualizaLabelTipoAmbiente(ref Label label, ref RadarToolBar toolBar, UsuarioeSocial usuario)
        {
            // Only a null label is created and added to the toolbar, so repeated calls reuse one
            // label instead of stacking new ones.
            if (label == null)
            {
                label = new Label { AutoSize = true, Anchor = AnchorStyles.Top | AnchorStyles.Right, Font = new Font(toolBar.Font, FontStyle.Bold) };
                toolBar.Controls.Add(label);
            }
            label.Text = "Ambiente eSocial: " + usuario.Ambiente.GetDescricao();
            // Production shows in green; every other environment shows in red.
            label.ForeColor = usuario.Ambiente == TipoIdentificacaoAmbiente.Producao ? Color.DarkGreen : Color.DarkRed;
            // The label is placed 8 pixels from the toolbar's right edge by its preferred width.
            // Its right anchor keeps that gap when the toolbar resizes.
            label.Location = new Point(toolBar.Width - label.PreferredWidth - 8, 4);
        }
    }
}
