namespace WK.Windows.Forms
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Edits a list of items shown in a grid with Adicionar, Alterar and Remover buttons. The line
    /// being typed or changed is ObjetoEmEdicao: after OnInclusao a new TipoDadoEdicao object (which
    /// raises Editando with it), after selecting a row (which raises Editando with the row) a copy of
    /// that row, so that a change refused leaves the list as it was. Adicionar and Alterar hand that
    /// line to EditandoFormCarregado to fill it from the fields, then to Incluindo or Alterando;
    /// Remover raises Removendo with the selected item.
    /// </summary>
    public class ItensEditor : Component
    {
        private WKGrid grid;
        private Button adicionarButton;
        private Button alterarButton;
        private Button removerButton;

        public event ItensEditorEventHandler Acao;

        public Type TipoDadoEdicao { get; set; }

        public bool EstaMostrandoRegistro { get; set; }

        /// <summary>The index of the item being altered, or -1 in inclusion.</summary>
        public int ItemIndex { get; private set; } = -1;

        public bool EmInclusao => ItemIndex < 0;

        private bool podeAlterar = true;
        private bool podeRemover = true;

        /// <summary>Whether the item shown may be altered; the Alterar button follows it.</summary>
        public bool PodeAlterar
        {
            get { return podeAlterar; }
            set { podeAlterar = value; AtualizaBotoes(); }
        }

        private bool readOnly;

        /// <summary>Items may only be looked at: the buttons are off and add, alter and remove do nothing.</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; AtualizaBotoes(); }
        }

        public bool PodeRemover
        {
            get { return podeRemover; }
            set { podeRemover = value; AtualizaBotoes(); }
        }

        /// <summary>The line under edit: a copy of the selected one while altering, the new one while adding.</summary>
        public object ObjetoEmEdicao { get; private set; }

        public WKGrid Grid
        {
            get { return grid; }
            set
            {
                if (grid != null)
                    grid.SelecaoAlterada -= OnSelecaoAlterada;
                grid = value;
                if (grid != null)
                    grid.SelecaoAlterada += OnSelecaoAlterada;
            }
        }

        public Button AdicionarButton
        {
            get { return adicionarButton; }
            set { Troca(ref adicionarButton, value, (s, e) => Adiciona()); }
        }

        public Button AlterarButton
        {
            get { return alterarButton; }
            set { Troca(ref alterarButton, value, (s, e) => Altera()); }
        }

        public Button RemoverButton
        {
            get { return removerButton; }
            set { Troca(ref removerButton, value, (s, e) => Remove()); }
        }

        private static void Troca(ref Button campo, Button novo, EventHandler clique)
        {
            campo = novo;
            if (novo != null)
                novo.Click += clique;
        }

        /// <summary>Raises RegistroMostrando for the item, with EstaMostrandoRegistro set meanwhile.</summary>
        private void Mostra(object item, object origem)
        {
            bool mostrando = EstaMostrandoRegistro;
            EstaMostrandoRegistro = true;
            try
            {
                Dispara(TipoAcaoItensEditor.RegistroMostrando, item, origem);
            }
            finally
            {
                EstaMostrandoRegistro = mostrando;
            }
        }

        public void OnInclusao()
        {
            ItemIndex = -1;
            ObjetoEmEdicao = Novo();
            grid?.Seleciona(new object[0]);
            AtualizaBotoes();
            // Editando shows the new line (a blank one, with none, for an abstract type).
            if (TipoDadoEdicao != null)
                Dispara(TipoAcaoItensEditor.Editando, ObjetoEmEdicao, null);
            if (ObjetoEmEdicao != null)
                Mostra(ObjetoEmEdicao, null);
        }

        public void AtualizaBotoes()
        {
            if (adicionarButton != null)
                adicionarButton.Enabled = !readOnly;
            if (alterarButton != null)
                alterarButton.Enabled = !EmInclusao && podeAlterar && !readOnly;
            if (removerButton != null)
                removerButton.Enabled = !EmInclusao && podeRemover && !readOnly;
        }

        private void OnSelecaoAlterada(object sender, EventArgs e)
        {
            var selecionados = grid.GetSelecionados();
            if (selecionados.Length == 0)
                return;
            ItemIndex = grid.GetIndiceSelecionado();
            ObjetoEmEdicao = RegistroEditor.Copia(selecionados[0]);
            AtualizaBotoes();
            Dispara(TipoAcaoItensEditor.Editando, selecionados[0], grid);
            Mostra(selecionados[0], grid);
        }

        public void Adiciona()
        {
            if (readOnly)
                return;
            // The line typed since OnInclusao; with a row selected, a new one.
            object item = EmInclusao && ObjetoEmEdicao != null ? ObjetoEmEdicao : Novo();
            ObjetoEmEdicao = item;
            Dispara(TipoAcaoItensEditor.EditandoFormCarregado, item, adicionarButton);
            Dispara(TipoAcaoItensEditor.Incluindo, item, adicionarButton);
            Dispara(TipoAcaoItensEditor.RetornandoDado, item, adicionarButton);
            Dispara(TipoAcaoItensEditor.Inclusao, item, adicionarButton);
        }

        public void Altera()
        {
            if (EmInclusao || !podeAlterar || readOnly)
                return;
            object item = ObjetoEmEdicao;
            Dispara(TipoAcaoItensEditor.EditandoFormCarregado, item, alterarButton);
            Dispara(TipoAcaoItensEditor.Alterando, item, alterarButton);
            Dispara(TipoAcaoItensEditor.RetornandoDado, item, alterarButton);
            Dispara(TipoAcaoItensEditor.Alteracao, item, alterarButton);
        }

        public void Remove()
        {
            if (EmInclusao || !podeRemover || readOnly || grid == null)
                return;
            var selecionados = grid.GetSelecionados();
            if (selecionados.Length > 0)
            {
                Dispara(TipoAcaoItensEditor.Removendo, selecionados[0], removerButton);
                Dispara(TipoAcaoItensEditor.Remocao, selecionados[0], removerButton);
            }
        }

        private object Novo() => TipoDadoEdicao == null || TipoDadoEdicao.IsAbstract ? null : Activator.CreateInstance(TipoDadoEdicao);

        /// <summary>A rule that refuses the step (WKConsistenciaException) shows its message; the list stays as it was.</summary>
        private void Dispara(TipoAcaoItensEditor acao, object item, object origem)
        {
            try
            {
                Acao?.Invoke(this, new ItensEditorEventArgs(acao, item, ItemIndex, origem));
            }
            catch (WKConsistenciaException ex)
            {
                MessageBox.Show(ex.Message, WinApp.Current?.Titulo ?? string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
