namespace WK.Radar.Windows
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Windows.Forms;

    /// <summary>
    /// A box where several items are chosen by their codes, separated by commas ("1,3"), or checked
    /// in the list that F4 opens. Its DescricaoLabel shows the one chosen's description, "Vários"
    /// for several, and "Todos" for none where ZeroComoTodos.
    /// </summary>
    public abstract class TextBoxSelecaoMultipla<T> : WKTextBox where T : class
    {
        public Label DescricaoLabel { get; set; }

        public bool GeneroMasculino { get; set; }

        public bool TemBotaoF4 { get; set; }

        public bool ZeroComoTodos { get; set; }

        /// <summary>The items offered; null offers all.</summary>
        public Func<T, bool> FiltroItens { get; set; }

        protected abstract IEnumerable<T> BuscaItens();

        protected abstract int Codigo(T item);

        protected abstract string Descricao(T item);

        /// <summary>The item's id, which GetIdsSelecionados returns; by default its code.</summary>
        protected virtual int IdItem(T item) => Codigo(item);

        private T[] Itens => BuscaItens().Where(i => FiltroItens == null || FiltroItens(i)).ToArray();

        private int[] Codigos => Text.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(Conversao.ParaInt).Where(c => c != 0).ToArray();

        public T[] ItensSelecionados
        {
            get
            {
                var codigos = Codigos;
                return codigos.Length == 0 ? new T[0] : Itens.Where(i => codigos.Contains(Codigo(i))).ToArray();
            }
            set
            {
                Text = string.Join(",", (value ?? new T[0]).Select(i => Codigo(i).ToString()));
                MostraDescricao();
            }
        }

        /// <summary>Whether a code typed names an item the box offers.</summary>
        public override bool Informado => ItensSelecionados.Length > 0;

        /// <summary>The ids of the items chosen.</summary>
        public List<TId> GetIdsSelecionados<TId>() => ItensSelecionados.Select(i => (TId) Convert.ChangeType(IdItem(i), typeof(TId))).ToList();

        /// <summary>Chooses the items of these ids.</summary>
        public void SetIdsSelecionados<TId>(IEnumerable<TId> ids) => SetIdsSelecionados((IEnumerable) ids);

        /// <summary>Chooses the items of these ids.</summary>
        public void SetIdsSelecionados(IEnumerable ids)
        {
            var lista = ids.Cast<object>().Select(Convert.ToInt32).ToList();
            ItensSelecionados = lista.Count == 0 ? new T[0] : Itens.Where(i => lista.Contains(IdItem(i))).ToArray();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            MostraDescricao();
        }

        private void MostraDescricao()
        {
            if (DescricaoLabel == null)
                return;
            var itens = ItensSelecionados;
            if (itens.Length == 0)
                DescricaoLabel.Text = ZeroComoTodos ? (GeneroMasculino ? "Todos" : "Todas") : string.Empty;
            else
                DescricaoLabel.Text = itens.Length == 1 ? Descricao(itens[0]) : (GeneroMasculino ? "Vários" : "Várias");
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != ',')
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (TemBotaoF4 && e.KeyCode == Keys.F4)
            {
                Seleciona();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>Opens the list of the items to check.</summary>
        public void Seleciona()
        {
            var itens = Itens;
            var codigos = Codigos;
            using (var form = new SelecaoItensForm(itens.Select(i => Codigo(i) + " - " + Descricao(i)).ToArray(), itens.Select(i => codigos.Contains(Codigo(i))).ToArray()))
                if (form.ShowDialog(FindForm()) == DialogResult.OK)
                    ItensSelecionados = itens.Where((i, n) => form.Marcados[n]).ToArray();
        }
    }
}
