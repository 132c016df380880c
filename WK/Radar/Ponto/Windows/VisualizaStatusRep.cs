/*
 * Shows a clock's status items as a two-column list that fills the control.
 */
namespace WK.Radar.Ponto.Windows
{
    using System.Windows.Forms;
    using WK.Radar.Ponto.Biz.IntegRep;

    /// <summary>A clock's status, item by item.</summary>
    public class VisualizaStatusRep : UserControl
    {
        public VisualizaStatusRep(StatusRep statusRep)
        {
            Lista = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            Lista.Columns.Add("Item", 200);
            Lista.Columns.Add("Valor", 220);
            // Items appear in the order the clock sent them; a Digicon clock's paper reading is
            // not among them.
            foreach (var informacao in statusRep.Informacoes)
                Lista.Items.Add(new ListViewItem(new[] { informacao.Key, informacao.Value }));
            Controls.Add(Lista);
        }

        /// <summary>
        /// Exposed so a caller can change the list after it is built.
        /// </summary>
        public ListView Lista { get; }
    }
}
