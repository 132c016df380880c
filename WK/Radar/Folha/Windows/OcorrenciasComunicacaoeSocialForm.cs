/*
 * A dialog listing eSocial communication occurrences in a grid, with a close button. Its columns
 * are built when SetOcorrencias runs, so AtivarColunasLote has to be called first for the batch
 * column to appear.
 */
namespace WK.Radar.Folha.Windows
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Folha.eSocial.Objetos;
    using WK.Windows.Forms;

    /// <summary>Lists the occurrences eSocial returned, with their batch where AtivarColunasLote.</summary>
    public class OcorrenciasComunicacaoeSocialForm : BaseForm
    {
        private readonly WKGrid grid = new WKGrid { Dock = DockStyle.Fill };
        /// <summary>
        /// This flag is read only in SetOcorrencias.
        /// </summary>
        private bool colunasLote;

        public OcorrenciasComunicacaoeSocialForm()
        {
            Text = "Ocorrências do eSocial";
            ClientSize = new Size(640, 300);
            var fecharButton = new Button { Text = "Fechar", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // The fill grid is added before the bottom-docked button. Docking lays out the
            // last-added control first, so the button takes the bottom strip and the grid fills
            // the rest.
            Controls.Add(grid);
            Controls.Add(fecharButton);
            // Enter closes the dialog with OK.
            AcceptButton = fecharButton;
        }

        public void AtivarColunasLote(bool ativar) => colunasLote = ativar;

        public void SetOcorrencias<T>(List<T> ocorrencias) where T : OcorrenciaComunicacaoeSocial
        {
            // Columns are rebuilt on every call, so a changed batch flag takes effect on the next
            // call.
            grid.Columns.Clear();
            if (colunasLote)
                grid.Columns.Add(new WKGridColumn("Lote", 120, "Lote"));
            grid.Columns.Add(new WKGridColumn("Código", 80, "Codigo"));
            grid.Columns.Add(new WKGridColumn("Descrição", 420, "Descricao"));
            // The array is a snapshot: later changes to the list show only after another
            // SetOcorrencias.
            grid.DataSource = ocorrencias.ToArray();
            grid.Reload();
        }
    }
}
