/*
 * Keeps a working list of Desoneracao entries for one DesoneracaoFilial record and shows a copy of
 * it in a grid edited through add, change and remove buttons. The record editor's MostraRegistros
 * event loads the record's entries into the list. Its RecuperaRegistros event writes the list back
 * into the record. The OK button reads the record back, saves it and, on success, reloads it by
 * id. The Editor property must be set before any record is shown or OK is clicked, because its
 * setter is what subscribes both handlers.
 */
namespace FPDeson
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Folha.Objetos;
    using WK.Windows.Forms;

    /// <summary>
    /// Edits the relief months of the branch record shown by the editor, and saves them through it.
    /// </summary>
    public partial class DesoneracaoFilialUserControl : DesoneracaoUserControl
    {
        /// <summary>
        /// This list is the only copy being edited. The grid gets a snapshot of it, and the record
        /// gets it as an array only when read back.
        /// </summary>
        private readonly List<Desoneracao> desoneracoes = new List<Desoneracao>();
        private DesoneracaoFilialRegistroEditor editor;

        public DesoneracaoFilialUserControl()
        {
            this.InitializeComponent();
            // New items are created as Desoneracao, and every item action from the buttons is
            // routed to OnAcao.
            this.desoneracoesItensEditor.TipoDadoEdicao = typeof(Desoneracao);
            this.desoneracoesItensEditor.Acao += this.OnAcao;
        }

        /// <summary>The editor whose record this control shows and reads back.</summary>
        internal DesoneracaoFilialRegistroEditor Editor
        {
            get { return this.editor; }
            set
            {
                this.editor = value;
                this.editor.MostraRegistros += this.OnMostraRegistros;
                this.editor.RecuperaRegistros += this.OnRecuperaRegistros;
            }
        }

        public override bool Editavel
        {
            get { return !this.desoneracoesItensEditor.ReadOnly; }
            set
            {
                this.desoneracoesItensEditor.ReadOnly = !value;
                this.okButton.Enabled = value;
            }
        }

        /// <summary>Clears the entries shown and enables or disables the control.</summary>
        public override void SetDesoneracoes(bool enabled)
        {
            this.filialLabel.Text = string.Empty;
            this.Mostra(new Desoneracao[0]);
            this.Enabled = enabled;
        }

        private void Mostra(IEnumerable<Desoneracao> lista)
        {
            this.desoneracoes.Clear();
            this.desoneracoes.AddRange(lista);
            this.Recarrega();
        }

        private void Recarrega()
        {
            // A new ArrayList is built on each reload, so list changes appear in the grid only
            // after the next Recarrega.
            this.desoneracoesGrid.DataSource = new ArrayList(this.desoneracoes);
            this.desoneracoesGrid.Reload();
            this.desoneracoesItensEditor.OnInclusao();
        }

        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            // Only the first record is used. The branch is looked up by the record's Id, and a
            // null result leaves the label empty. For example, code 5 and identification "Matriz"
            // show "5 - Matriz". An Id of 0 shows the entries but disables the control.
            var desoneracaoFilial = (DesoneracaoFilial)e.Registros[0].Editado;
            var filial = this.Editor.FilialFolhaBiz.Le(desoneracaoFilial.Id);
            this.filialLabel.Text = filial == null ? string.Empty : filial.Codigo + " - " + filial.Identificacao;
            this.Mostra(desoneracaoFilial.GetDesoneracoes());
            this.Enabled = desoneracaoFilial.Id != 0;
        }

        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            ((DesoneracaoFilial)e.Registros[0].Editado).SetDesoneracao(this.desoneracoes.ToArray());
        }

        private void OnAcao(object sender, ItensEditorEventArgs e)
        {
            // Objects that are not Desoneracao are ignored for every action.
            var desoneracao = e.ObjetoEmEdicao as Desoneracao;
            if (desoneracao == null)
                return;

            switch (e.Acao)
            {
                // Editando copies the item into the bound text box. EditandoFormCarregado copies
                // the text box back into the item.
                case TipoAcaoItensEditor.Editando:
                    this.desoneracaoFormDataBinder.Mostra(desoneracao);
                    break;
                case TipoAcaoItensEditor.EditandoFormCarregado:
                    this.desoneracaoFormDataBinder.Recupera(desoneracao);
                    break;
                case TipoAcaoItensEditor.Incluindo:
                    this.desoneracoes.Add(desoneracao);
                    this.Recarrega();
                    break;
                case TipoAcaoItensEditor.Alterando:
                    // ItemIndex is a grid row. It matches a list position because the grid is
                    // always built from this list in the same order.
                    desoneracao.Editada = true;
                    this.desoneracoes[e.ItemIndex] = desoneracao;
                    this.Recarrega();
                    break;
                case TipoAcaoItensEditor.Removendo:
                    // List.Remove drops only the first entry equal to the item.
                    this.desoneracoes.Remove(desoneracao);
                    this.Recarrega();
                    break;
            }
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            // The id is taken before saving so the same record can be re-read afterwards and shown
            // again. If Grava returns false, nothing is reloaded and the edits stay in the list.
            var idFilial = ((DesoneracaoFilial)this.Editor.Selecionados[0].Editado).Id;
            this.Editor.Recupera();
            if (this.Editor.Grava())
                this.Editor.EditaRegistros(this.Editor.GetDesoneracao<DesoneracaoFilial>(idFilial));
        }
    }
}
