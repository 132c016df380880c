/*
 * The grid is bound directly to the internal list, so every include or delete ends with Reload.
 * The parameterless constructor only builds the layout. The full constructor adds the mode, the
 * entries and the template that Inclui copies. After OK, callers read Selecionado and
 * GetHistoricos; both give back the same objects the grid shows.
 */
namespace WK.Radar.Windows
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Newtonsoft.Json;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>
    /// A record's dated history: its entries by start. In Todos a new entry (a copy of the record's
    /// data) is included from a date and entries are deleted (marked until OK); in IncluirAlterar OK
    /// hands back the entry chosen, or the new one included.
    /// </summary>
    public class ListaHistoricoDataForm<T> : BaseForm where T : class, IHistoricoData
    {
        /// <summary>
        /// Holds the given entry objects themselves, not copies, so marking one deleted changes the
        /// caller's object.
        /// </summary>
        private readonly List<T> historicos = new List<T>();
        private readonly T modelo;
        private readonly ModoListaHistorico modo;
        private readonly WKGrid historicosGrid = new WKGrid { Location = new Point(12, 12), Size = new Size(360, 160), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom };
        private readonly DataTextBox inicioTextBox = new DataTextBox { Name = "inicioTextBox", Location = new Point(60, 182), Size = new Size(80, 20), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
        private readonly WKButton incluirButton = new WKButton { Name = "incluirButton", Text = "&Incluir", Location = new Point(146, 180), Size = new Size(70, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
        private readonly WKButton excluirButton = new WKButton { Name = "excluirButton", Text = "E&xcluir", Location = new Point(222, 180), Size = new Size(70, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
        private readonly WKButton gerarPendenciaButton = new WKButton { Name = "gerarPendenciaButton", Text = "Gerar pendência", Location = new Point(12, 215), Size = new Size(110, 23), Visible = false, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
        private readonly WKButton okButton = new WKButton { Name = "okButton", Text = "OK", Location = new Point(216, 215), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
        private readonly WKButton cancelarButton = new WKButton { Name = "cancelarButton", Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(297, 215), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

        public ListaHistoricoDataForm()
        {
            ClientSize = new Size(384, 250);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            historicosGrid.Columns.Add(new WKGridColumn { Text = "Início", DefaultWidth = 100 });
            historicosGrid.Columns.Add(new WKGridColumn { Text = "Situação", DefaultWidth = 100 });
            historicosGrid.LoadCellStyle += (s, e) =>
            {
                var historico = (T) e.DataSource;
                // ColIndex 1 gets the start as dd/MM/yyyy; any other column gets "Excluído" for a
                // deleted entry and blank otherwise.
                e.Style.Text = e.ColIndex == 1 ? historico.Inicio.ToString("dd/MM/yyyy") : historico.Excluido ? "Excluído" : string.Empty;
                // Deleted entries stay listed but are drawn in red.
                if (historico.Excluido)
                    e.Style.TextColor = Color.Red;
            };
            historicosGrid.DataSource = historicos;
            Controls.AddRange(new Control[] { historicosGrid, new Label { Text = "Início:", Location = new Point(12, 185), AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Left },
                inicioTextBox, incluirButton, excluirButton, gerarPendenciaButton, okButton, cancelarButton });
            AcceptButton = okButton;
            CancelButton = cancelarButton;
            incluirButton.Click += (s, e) => Inclui();
            excluirButton.Click += (s, e) => Exclui();
            okButton.Click += (s, e) => Confirma();
        }

        /// <summary>
        /// Chains to the parameterless constructor for the controls, then keeps novo as the
        /// template every included entry is copied from; the start box begins at today.
        /// </summary>
        public ListaHistoricoDataForm(ModoListaHistorico modo, IEnumerable<T> historicos, T novo, LimitesCalculosFuncionario limites, params Modulo[] modulos) : this()
        {
            this.modo = modo;
            modelo = novo;
            Limites = limites;
            Modulos = modulos;
            this.historicos.AddRange(historicos);
            excluirButton.Visible = modo == ModoListaHistorico.Todos;
            inicioTextBox.Data = DateTime.Today;
            // The grid is first filled when the form loads.
            Load += (s, e) => historicosGrid.Reload();
        }

        public virtual TipoHistorico TipoHistorico => default(TipoHistorico);

        public LimitesCalculosFuncionario Limites { get; }

        public Modulo[] Modulos { get; }

        /// <summary>The entry chosen when OK was pressed.</summary>
        public T Selecionado { get; private set; }

        /// <summary>The entries left (the deleted ones out).</summary>
        public IEnumerable<T> GetHistoricos() => historicos.Where(h => !h.Excluido).OrderBy(h => h.Inicio).ToList();

        /// <summary>
        /// The first selected row that is a T, or null when nothing is selected.
        /// </summary>
        public T GetSelecionado() => historicosGrid.GetSelecionados().OfType<T>().FirstOrDefault();

        /// <summary>
        /// Exclui asks this before marking; when it returns false, the click does nothing and shows
        /// no message.
        /// </summary>
        public virtual bool PodeExcluirHistorico(T historico) => true;

        /// <summary>
        /// Each call adds one more handler, so calling twice runs both handlers on one click.
        /// </summary>
        public void SetGerarPendenciaButton(EventHandler gerar)
        {
            gerarPendenciaButton.Click += gerar;
            gerarPendenciaButton.Visible = true;
        }

        private void Inclui()
        {
            if (!inicioTextBox.Informado)
            {
                MessageBox("A data de início deve ser informada.", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                return;
            }
            // Only entries not deleted count, so a start whose entry was deleted can be included
            // again, and both entries then stay in the list.
            if (historicos.Any(h => !h.Excluido && h.Inicio == inicioTextBox.Data))
            {
                MessageBox("Já existe um histórico com este início.", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                return;
            }
            // A Json.NET round trip on the template's runtime type gives each new entry its own
            // copy of whatever Json.NET serializes, shared neither with the template nor with
            // other entries.
            var novo = (T) JsonConvert.DeserializeObject(JsonConvert.SerializeObject(modelo), modelo.GetType());
            novo.Inicio = inicioTextBox.Data;
            historicos.Add(novo);
            // The grid shows the list in its own order, so it is re-sorted by start; a new start
            // between two existing ones lands between them.
            historicos.Sort((a, b) => a.Inicio.CompareTo(b.Inicio));
            historicosGrid.Reload();
            historicosGrid.Seleciona(new object[] { novo });
        }

        private void Exclui()
        {
            var selecionado = GetSelecionado();
            // No selection, or a refusal from PodeExcluirHistorico, ends without a message.
            if (selecionado == null || !PodeExcluirHistorico(selecionado))
                return;
            // Only marked, never removed: GetHistoricos leaves it out, but the list and the grid
            // keep it.
            selecionado.Excluido = true;
            historicosGrid.Reload();
        }

        private void Confirma()
        {
            var selecionado = GetSelecionado();
            // In IncluirAlterar a live entry must be chosen; any other mode allows OK with nothing
            // selected.
            if (modo == ModoListaHistorico.IncluirAlterar && (selecionado == null || selecionado.Excluido))
            {
                MessageBox("Selecione o histórico a alterar.", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                return;
            }
            // A deleted selection is never handed back; Selecionado is null then.
            Selecionado = selecionado != null && !selecionado.Excluido ? selecionado : null;
            // okButton has no DialogResult of its own, so the checks above can keep the form open;
            // setting it here closes a modal form with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
