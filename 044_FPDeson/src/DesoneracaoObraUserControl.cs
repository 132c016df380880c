/*
 * Keeps a working list of DesoneracaoObra entries for one DesoneracaoFilialObra record, shown in a
 * grid with start, reduction and type columns. The record editor raises MostraRegistros to fill
 * the list from the record and RecuperaRegistros to copy the list back into it. OK runs Recupera,
 * then Grava, and on success shows the record again, re-read by id. Editor must be assigned first,
 * since only its setter subscribes the two handlers.
 */
namespace FPDeson
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Folha.Objetos;
    using WK.Windows.Forms;

    /// <summary>
    /// Edits the construction-site relief entries of the branch record shown by the editor, and saves them through it.
    /// </summary>
    public partial class DesoneracaoObraUserControl : DesoneracaoUserControl
    {
        /// <summary>
        /// This list holds the edited entries. The grid sees only copies, and the record receives
        /// an array of them on read-back.
        /// </summary>
        private readonly List<DesoneracaoObra> desoneracoes = new List<DesoneracaoObra>();
        private DesoneracaoObraRegistroEditor editor;

        public DesoneracaoObraUserControl()
        {
            this.InitializeComponent();
            // Items added through the buttons are created as DesoneracaoObra. All item actions go
            // to OnAcao.
            this.desoneracoesItensEditor.TipoDadoEdicao = typeof(DesoneracaoObra);
            this.desoneracoesItensEditor.Acao += this.OnAcao;
        }

        /// <summary>The editor whose record this control shows and reads back.</summary>
        internal DesoneracaoObraRegistroEditor Editor
        {
            get { return this.editor; }
            set
            {
                this.editor = value;
                this.editor.MostraRegistros += this.OnMostraRegistros;
                this.editor.RecuperaRegistros += this.OnRecuperaRegistros;
            }
        }

        /// <summary>
        /// Read-only mode also disables OK, so no save can start from this control.
        /// </summary>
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
            this.Mostra(new DesoneracaoObra[0]);
            this.Enabled = enabled;
        }

        private void Mostra(IEnumerable<DesoneracaoObra> lista)
        {
            this.desoneracoes.Clear();
            this.desoneracoes.AddRange(lista);
            this.Recarrega();
        }

        private void Recarrega()
        {
            // Rebuilding a separate ArrayList means the grid reflects the list only as of this
            // call. OnInclusao is called on the items editor after every reload, including the
            // empty one.
            this.desoneracoesGrid.DataSource = new ArrayList(this.desoneracoes);
            this.desoneracoesGrid.Reload();
            this.desoneracoesItensEditor.OnInclusao();
        }

        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            // The cast requires the first record to be a DesoneracaoFilialObra, or it throws. A
            // missing branch leaves the label blank. A record with Id 0 is shown but cannot be
            // edited.
            var desoneracaoFilial = (DesoneracaoFilialObra)e.Registros[0].Editado;
            var filial = this.Editor.FilialFolhaBiz.Le(desoneracaoFilial.Id);
            this.filialLabel.Text = filial == null ? string.Empty : filial.Codigo + " - " + filial.Identificacao;
            this.Mostra(desoneracaoFilial.GetDesoneracoes());
            this.Enabled = desoneracaoFilial.Id != 0;
        }

        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            ((DesoneracaoFilialObra)e.Registros[0].Editado).SetDesoneracao(this.desoneracoes.ToArray());
        }

        private void OnAcao(object sender, ItensEditorEventArgs e)
        {
            // Anything other than a DesoneracaoObra is skipped.
            var desoneracao = e.ObjetoEmEdicao as DesoneracaoObra;
            if (desoneracao == null)
                return;

            switch (e.Acao)
            {
                case TipoAcaoItensEditor.Editando:
                    this.desoneracaoFormDataBinder.Mostra(desoneracao);
                    break;
                // Copies the start, reduction and type fields into the item, the reverse of the
                // Editando case.
                case TipoAcaoItensEditor.EditandoFormCarregado:
                    this.desoneracaoFormDataBinder.Recupera(desoneracao);
                    break;
                case TipoAcaoItensEditor.Incluindo:
                    this.desoneracoes.Add(desoneracao);
                    this.Recarrega();
                    break;
                case TipoAcaoItensEditor.Alterando:
                    // The item is flagged as edited and put back at the grid's row index, which
                    // matches the list because the grid is rebuilt from it in order.
                    desoneracao.Editada = true;
                    this.desoneracoes[e.ItemIndex] = desoneracao;
                    this.Recarrega();
                    break;
                case TipoAcaoItensEditor.Removendo:
                    // Removes the first entry that compares equal to the item.
                    this.desoneracoes.Remove(desoneracao);
                    this.Recarrega();
                    break;
            }
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            // The id is read before Recupera and Grava so the saved record can be fetched again.
            // When Grava returns false, the list keeps the unsaved edits.
            var idFilial = ((DesoneracaoFilialObra)this.Editor.Selecionados[0].Editado).Id;
            this.Editor.Recupera();
            if (this.Editor.Grava())
                this.Editor.EditaRegistros(this.Editor.GetDesoneracao<DesoneracaoFilialObra>(idFilial));
        }
    }
}
