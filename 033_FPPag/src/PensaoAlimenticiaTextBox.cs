/*
 * Right-aligned F4TextBox without the F4 button. Pressing F4 raises F4Pensao for the owning form
 * to handle. The registro-change and extended-button overrides are empty, so the base behaviour of
 * those hooks does not run.
 */
using System;
using System.Windows.Forms;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace FPPag
{
    public class PensaoAlimenticiaTextBox : F4TextBox
    {
        public event EventHandler F4Pensao;

        public PensaoAlimenticiaTextBox()
        {
            this.Initialize();
        }

        private void Initialize()
        {
            this.TextAlign = HorizontalAlignment.Right;
            this.TemBotaoF4 = false;
            this.KeyDown += new KeyEventHandler(PensaoAlimenticiaTextBox_KeyDown);
        }

        private void PensaoAlimenticiaTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Nothing happens on F4 when no handler is attached.
            if ((e.KeyCode == Keys.F4) && (this.F4Pensao != null))
            {
                this.F4Pensao(this, EventArgs.Empty);
            }
        }

        protected override void OnRegistroChanged(EventArgs e)
        {
        }

        protected override void BotaoEstendido_Click(object sender, EventArgs e)
        {

        }
    }
}
