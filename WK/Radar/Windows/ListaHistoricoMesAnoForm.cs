/*
 * Works on JSON copies of the given entries, so the caller's objects change only if it takes
 * GetHistoricos after OK. Recarrega rebinds the grid to a freshly sorted list after every change.
 * Selecting a row copies its month and note into the edit boxes through Mostra. Inclui, Altera and
 * Exclui validate first, with MesValido for a filled, unique month and Consiste for the
 * calculation limits, and only then change the list. Subclasses supply TipoHistorico and may
 * refuse a deletion through PodeExcluirHistorico.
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
    /// The month-dated history of a record: a list of entries (month and note) to add to, change
    /// and, in the Todos mode, delete (an entry deleted stays listed, marked, until the record is
    /// saved). OK hands back the entry selected (Selecionado) and the entries (GetHistoricos).
    /// A month within the calculated months (LimitesCalculos) can't be added or deleted.
    /// </summary>
    public abstract class ListaHistoricoMesAnoForm<T> : BaseForm where T : class, IHistoricoMesAno
    {
        /// <summary>
        /// Copies of the caller's entries plus new ones, in insertion order; the order shown comes
        /// from Recarrega.
        /// </summary>
        private readonly List<T> historicos = new List<T>();
        private readonly T modelo;
        private readonly LimitesCalculos limites;
        private readonly WKGrid historicosGrid = new WKGrid { Location = new Point(12, 12), Size = new Size(460, 200) };
        private readonly DataTextBox inicioTextBox = new DataTextBox { Tipo = TipoDataTextBox.MesAno, Location = new Point(60, 224), Size = new Size(70, 20) };
        private readonly WKTextBox observacaoTextBox = new WKTextBox { Location = new Point(210, 224), Size = new Size(262, 20) };
        private readonly WKButton incluirButton = new WKButton { Text = "Incluir", Location = new Point(12, 256), Size = new Size(75, 23) };
        private readonly WKButton alterarButton = new WKButton { Text = "Alterar", Location = new Point(93, 256), Size = new Size(75, 23) };
        private readonly WKButton excluirButton = new WKButton { Text = "Excluir", Location = new Point(174, 256), Size = new Size(75, 23) };
        private readonly WKButton gerarPendenciaButton = new WKButton { Text = "Gerar pendência", Location = new Point(255, 256), Size = new Size(100, 23), Visible = false };
        private readonly WKButton okButton = new WKButton { Text = "OK", Location = new Point(316, 296), Size = new Size(75, 23) };
        private readonly WKButton cancelarButton = new WKButton { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(397, 296), Size = new Size(75, 23) };

        /// <summary>
        /// Adds no controls and leaves modelo and limites null; only the other constructor sets up
        /// a working form.
        /// </summary>
        protected ListaHistoricoMesAnoForm()
        {
        }

        protected ListaHistoricoMesAnoForm(ModoListaHistorico modo, IEnumerable<T> historicos, T modelo, LimitesCalculos limites, params Modulo[] modulos)
        {
            Modo = modo;
            this.modelo = modelo;
            // A null argument becomes a new LimitesCalculos, so Consiste always has an object to
            // ask.
            this.limites = limites ?? new LimitesCalculos();
            // Copia breaks every link with the caller's objects, so Cancel leaves them as they
            // were.
            this.historicos.AddRange(historicos.Select(Copia));
            ClientSize = new Size(484, 331);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            historicosGrid.Columns.AddRange(new[]
            {
                new WKGridColumn { Text = "Início", MappingName = "Inicio", DefaultWidth = 80 },
                new WKGridColumn { Text = "Observação", MappingName = "Observacao", DefaultWidth = 280 },
                new WKGridColumn { Text = "Excluído", MappingName = "Excluido", DefaultWidth = 70 }
            });
            historicosGrid.LoadCellStyle += (s, e) =>
            {
                if (e.Column.MappingName == "Excluido")
                    e.Style.Text = ((T) e.DataSource).Excluido ? "Sim" : "Não";
            };
            historicosGrid.SelecaoAlterada += (s, e) => Mostra(GetSelecionado());
            excluirButton.Visible = modo == ModoListaHistorico.Todos;
            var observacaoLabel = new Label { Text = "Observação:", Location = new Point(140, 227), AutoSize = true };
            // The note box starts 6 px past the label's preferred width and stretches to the
            // grid's right edge, so it fits whatever width the label takes.
            int x = observacaoLabel.Left + observacaoLabel.PreferredWidth + 6;
            observacaoTextBox.SetBounds(x, 224, historicosGrid.Right - x, 20);
            Controls.AddRange(new Control[] { historicosGrid, new Label { Text = "Início:", Location = new Point(12, 227), AutoSize = true }, inicioTextBox,
                observacaoLabel, observacaoTextBox,
                incluirButton, alterarButton, excluirButton, gerarPendenciaButton, okButton, cancelarButton });
            // Only CancelButton is set: Escape cancels, but Enter doesn't press OK.
            CancelButton = cancelarButton;
            incluirButton.Click += (s, e) => Inclui();
            alterarButton.Click += (s, e) => Altera();
            excluirButton.Click += (s, e) => Exclui();
            okButton.Click += (s, e) => Confirma();
            // First fill, with nothing selected.
            Recarrega(null);
        }

        public abstract TipoHistorico TipoHistorico { get; }

        public ModoListaHistorico Modo { get; }

        /// <summary>The entry that was selected when OK was pressed.</summary>
        public T Selecionado { get; private set; }

        /// <summary>
        /// Returns every entry, deleted ones included with Excluido set, in insertion order, so the
        /// caller has to honour the flag.
        /// </summary>
        public T[] GetHistoricos() => historicos.ToArray();

        public T GetSelecionado() => historicosGrid.GetSelecionados().OfType<T>().FirstOrDefault();

        public virtual bool PodeExcluirHistorico(T historico) => true;

        /// <summary>Shows the "Gerar pendência" button, which runs the handler.</summary>
        protected void SetGerarPendenciaButton(EventHandler handler)
        {
            gerarPendenciaButton.Click += handler;
            gerarPendenciaButton.Visible = true;
        }

        private static T Copia(T historico) => (T) JsonConvert.DeserializeObject(JsonConvert.SerializeObject(historico), historico.GetType());

        private void Mostra(T historico)
        {
            // An empty selection leaves the boxes as they were.
            if (historico == null)
                return;
            inicioTextBox.MesAno = historico.Inicio;
            observacaoTextBox.Text = historico.Observacao;
        }

        private void Recarrega(T selecionar)
        {
            // A new sorted list is bound each time and the backing list keeps its order, so the
            // selection is restored by object reference.
            historicosGrid.DataSource = historicos.OrderBy(h => h.Inicio).ToList();
            historicosGrid.Reload();
            if (selecionar != null)
                historicosGrid.Seleciona(new object[] { selecionar });
        }

        private bool MesValido(T alterado)
        {
            if (!inicioTextBox.Informado)
            {
                MessageBox("O mês de início deve ser informado.", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                return false;
            }
            // Compares with non-deleted entries other than alterado, which is null when including,
            // so Altera can keep an entry's own month.
            if (historicos.Any(h => h != alterado && !h.Excluido && h.Inicio == inicioTextBox.MesAno))
            {
                MessageBox(string.Format("Já existe um histórico em {0}.", inicioTextBox.MesAno), MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        private bool Consiste(MesAno mesAno, string acao)
        {
            // Months outside the limits pass silently; inside them, the message names the month,
            // the limits and the action refused.
            if (!limites.Contem(mesAno))
                return true;
            MessageBox($"O mês/ano {mesAno} está dentro dos limites de cálculos ({limites}) e não pode ser {acao}.", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
            return false;
        }

        private void Inclui()
        {
            if (!MesValido(null) || !Consiste(inicioTextBox.MesAno, "incluído"))
                return;
            var novo = Copia(modelo);
            // One more than the highest IdHistorico so far, deleted entries included, or 1 for an
            // empty list; for example, ids 1, 2 and 5 give 6.
            novo.IdHistorico = historicos.Select(h => h.IdHistorico).DefaultIfEmpty(0).Max() + 1;
            novo.Inicio = inicioTextBox.MesAno;
            novo.Observacao = observacaoTextBox.Text;
            // Cleared because the copy carries whatever Excluido the template has.
            novo.Excluido = false;
            historicos.Add(novo);
            Recarrega(novo);
        }

        private void Altera()
        {
            var selecionado = GetSelecionado();
            if (selecionado == null || !MesValido(selecionado))
                return;
            // Changes the copy in place; the entry may move in the sorted grid, so Recarrega
            // selects it again.
            selecionado.Inicio = inicioTextBox.MesAno;
            selecionado.Observacao = observacaoTextBox.Text;
            Recarrega(selecionado);
        }

        private void Exclui()
        {
            var selecionado = GetSelecionado();
            // The limits are checked against the entry's stored month, not the month in the edit
            // box.
            if (selecionado == null || !Consiste(selecionado.Inicio, "excluído"))
                return;
            if (!PodeExcluirHistorico(selecionado))
            {
                MessageBox("O histórico possui eventos eSocial em envio ou enviados e não pode ser excluído.", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                return;
            }
            // Marked but kept, so its IdHistorico still counts when the next id is chosen.
            selecionado.Excluido = true;
            Recarrega(selecionado);
        }

        private void Confirma()
        {
            Selecionado = GetSelecionado();
            // Any mode other than IncluirAlterar allows OK with nothing selected.
            if (Selecionado == null && Modo == ModoListaHistorico.IncluirAlterar)
            {
                MessageBox("Selecione o histórico a gravar.", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                return;
            }
            // A deleted selection is handed back as null.
            if (Selecionado != null && Selecionado.Excluido)
                Selecionado = null;
            DialogResult = DialogResult.OK;
        }
    }
}
