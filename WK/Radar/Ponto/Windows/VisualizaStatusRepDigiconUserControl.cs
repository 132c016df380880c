/*
 * Adds to the status list a label with a Digicon clock's paper reading.
 */
namespace WK.Radar.Ponto.Windows
{
    using System.Windows.Forms;
    using WK.Radar.Ponto.Biz.IntegRep.Digicon;

    /// <summary>A Digicon clock's status: its items and the paper left.</summary>
    public class VisualizaStatusRepDigiconUserControl : VisualizaStatusRep
    {
        public VisualizaStatusRepDigiconUserControl(StatusRepDigicon statusRep) : base(statusRep)
        {
            // A null reading shows just "Bobina: ", because concatenating null adds nothing.
            BobinaLabel = new Label { Dock = DockStyle.Top, Height = 24, Text = "Bobina: " + statusRep.Bobina };
            Controls.Add(BobinaLabel);
        }

        /// <summary>
        /// Exposed so a caller can change the label after it is built.
        /// </summary>
        public Label BobinaLabel { get; }
    }
}
