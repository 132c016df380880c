namespace WK.Windows.Filtro.Controles.SelecaoMultipla
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Windows.Forms;

    /// <summary>
    /// A box that selects several records by their codes, typed separated by commas ("1, 3"); the
    /// records are those of the open company that the subclass lists.
    /// </summary>
    public abstract class TextBoxSelecaoMultipla<T> : WKTextBox
    {
        protected abstract IEnumerable<T> Itens { get; }

        protected abstract string Chave(T item);

        public List<T> ItensSelecionados
        {
            get
            {
                var codigos = Text.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(c => c.Trim()).ToList();
                return codigos.Count == 0 ? new List<T>() : Itens.Where(i => codigos.Contains(Chave(i))).ToList();
            }
            set { Text = string.Join(", ", (value ?? new List<T>()).Select(Chave)); }
        }
    }
}
