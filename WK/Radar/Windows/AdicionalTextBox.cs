/*
 * Keeps the chosen additionals as ids and shows them as codes in a read-only box.
 * ObjetosSelecionados converts to and from Adicional objects through the same ids.
 */
namespace WK.Radar.Windows
{
    using System;
    using System.Collections;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>
    /// Shows the additionals chosen for a record by their codes; F4 or a double click raises
    /// BotaoEstendidoClick, where the form opens its selection.
    /// </summary>
    public class AdicionalTextBox : WKTextBox
    {
        private ushort[] ids = new ushort[0];
        private AdicionalBiz adicionalBiz;

        public AdicionalTextBox()
        {
            ReadOnly = true;
        }

        public event EventHandler BotaoEstendidoClick;

        /// <summary>
        /// Created on first use, with the company open at that moment, and kept afterwards.
        /// </summary>
        public AdicionalBiz AdicionalBiz => adicionalBiz ?? (adicionalBiz = new AdicionalBiz(RadarInstance.EmpresaAtual));

        /// <summary>The kind of additionals the record's rule takes.</summary>
        public TipoAdicional TipoAdicional { get; set; }

        public ushort[] IdsSelecionados
        {
            get { return ids; }
            set
            {
                ids = value ?? new ushort[0];
                // Each id shows its additional's code, or the id itself when none is found: for
                // ids 3 and 9, where 3 has code 101 and 9 is missing, the box shows "101, 9".
                Text = string.Join(", ", ids.Select(id => AdicionalBiz.Le(id)?.Codigo.ToString() ?? id.ToString()));
            }
        }

        public ArrayList ObjetosSelecionados
        {
            // Ids with no stored additional are left out of the returned list.
            get { return new ArrayList(ids.Select(id => AdicionalBiz.Le(id)).Where(a => a != null).ToList()); }
            // Every item of the list must be an Adicional; null clears the selection.
            set { IdsSelecionados = value == null ? new ushort[0] : value.Cast<Adicional>().Select(a => (ushort) a.Id).ToArray(); }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Raised after the base handling, whatever that did with the key.
            if (e.KeyCode == Keys.F4)
                BotaoEstendidoClick?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            BotaoEstendidoClick?.Invoke(this, EventArgs.Empty);
        }
    }
}
