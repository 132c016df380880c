/*
 * Lists the open company's additionals in a check list when the form loads, filtered by
 * TipoAdicionalFiltro, and checks those whose ids were given beforehand. After the dialog closes,
 * IdsAdicionaisSelecionados returns the ids of the checked ones.
 */
namespace WK.Radar.Windows
{
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>Chooses additionals of the open company, of the kind in TipoAdicionalFiltro (any with Nenhum).</summary>
    public class AdicionaisBotaoEstendidoForm : BaseForm
    {
        private readonly CheckedListBox lista = new CheckedListBox { Location = new Point(10, 10), Size = new Size(300, 200), CheckOnClick = true };

        public AdicionaisBotaoEstendidoForm()
        {
            Text = "Adicionais";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 255);
            var ok = new WKButton { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(150, 220) };
            var cancelar = new WKButton { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(235, 220) };
            AcceptButton = ok;
            CancelButton = cancelar;
            Controls.AddRange(new Control[] { lista, ok, cancelar });
        }

        public TipoAdicional TipoAdicionalFiltro { get; set; }

        public ushort[] IdsAdicionaisSelecionados
        {
            // Reads the check list, not the ids given to the setter, so it reflects the user's
            // choice only after the form has loaded.
            get { return lista.CheckedItems.Cast<Adicional>().Select(a => (ushort) a.Id).ToArray(); }
            // Only stored here and applied when the form loads, so they and TipoAdicionalFiltro
            // must be set before the dialog is shown; null becomes an empty array.
            set { selecionados = value ?? new ushort[0]; }
        }

        private ushort[] selecionados = new ushort[0];

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            lista.Items.Clear();
            // The list is rebuilt on each load, reading the additionals from AdicionalBiz again.
            foreach (var adicional in new AdicionalBiz(RadarInstance.EmpresaAtual).Busca().Where(a => TipoAdicionalFiltro == TipoAdicional.Nenhum || a.Tipo == TipoAdicionalFiltro))
                lista.Items.Add(adicional, selecionados.Contains((ushort) adicional.Id));
        }
    }
}
