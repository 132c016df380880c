/*
 * Shows an OcorrenciaCollection in a grid that fills the form, with a docked Fechar button that
 * closes it with OK. The caller picks the columns; the two-argument MostraOcorrencias builds a
 * default pair, Detalhes and Message, and hands on to the four-argument one, which opens the form
 * modally over owner.
 */
namespace WK.Radar.Windows
{
    using System.Drawing;
    using System.Windows.Forms;
    using WK.Windows.Forms;

    /// <summary>Lists problems in a grid, one per row, in the given columns.</summary>
    public class OcorrenciaForm : BaseForm
    {
        private readonly WKGrid grid = new WKGrid { Dock = DockStyle.Fill };

        public OcorrenciaForm(OcorrenciaCollection ocorrencias, WKGridColumnCollection colunas, string titulo)
        {
            // A null or empty title falls back to "Ocorrências".
            Text = string.IsNullOrEmpty(titulo) ? "Ocorrências" : titulo;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(600, 300);
            var fecharButton = new Button { Text = "Fechar", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // The grid is added before the button, so the Bottom button takes its strip first and
            // the grid fills the rest.
            Controls.Add(grid);
            Controls.Add(fecharButton);
            AcceptButton = fecharButton;
            grid.Columns.AddRange(colunas);
            grid.DataSource = ocorrencias;
            grid.Reload();
        }

        /// <summary>
        /// Exposes the grid so callers can adjust it after the form is built.
        /// </summary>
        public WKGrid Grid => grid;

        /// <summary>Lists the occurrences, if any, by message and detail.</summary>
        public static void MostraOcorrencias(OcorrenciaCollection ocorrencias, IWin32Window owner)
        {
            // With nothing to show, no columns are built and no form opens.
            if (ocorrencias.Count == 0)
                return;
            var colunas = new WKGridColumnCollection();
            colunas.Add(new WKGridColumn { Text = "Detalhe", MappingName = "Detalhes", DefaultWidth = 200 });
            colunas.Add(new WKGridColumn { Text = "Ocorrência", MappingName = "Message", DefaultWidth = 380 });
            MostraOcorrencias(ocorrencias, colunas, owner, null);
        }

        public static void MostraOcorrencias(OcorrenciaCollection ocorrencias, WKGridColumnCollection colunas, IWin32Window owner, string titulo)
        {
            // No occurrences: nothing to show.
            if (ocorrencias == null || ocorrencias.Count == 0)
                return;
            // The using block disposes the form once ShowDialog returns.
            using (var form = new OcorrenciaForm(ocorrencias, colunas, titulo))
                form.ShowDialog(owner);
        }
    }
}
