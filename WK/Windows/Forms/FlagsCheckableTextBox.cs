namespace WK.Windows.Forms
{
    using System;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Shows the values of the flags enumeration T chosen; a click opens a list to check them. Filtro
    /// names the values (by description) left out of the list.
    /// </summary>
    public class FlagsCheckableTextBox<T> : TextBox where T : struct, Enum
    {
        private T itensSelecionados;

        public string[] Filtro { get; set; } = new string[0];

        public bool OrdenacaoAlfabetica { get; set; }

        public int RazaoTamanho { get; set; }

        public T ItensSelecionados
        {
            get { return itensSelecionados; }
            set
            {
                itensSelecionados = value;
                Text = string.Join(", ", Itens().Where(i => Contem(value, i)).Select(i => i.GetDescricao()));
            }
        }

        private static bool Contem(T valor, T item) => (Convert.ToInt64(valor) & Convert.ToInt64(item)) == Convert.ToInt64(item);

        private T[] Itens()
        {
            var itens = Enum.GetValues(typeof(T)).Cast<T>().Where(i => !Filtro.Contains(i.GetDescricao()));
            return (OrdenacaoAlfabetica ? itens.OrderBy(i => i.GetDescricao()) : itens).ToArray();
        }

        protected override void OnClick(EventArgs e)
        {
            var menu = new ContextMenu();
            foreach (var item in Itens())
            {
                var valor = item;
                menu.MenuItems.Add(new MenuItem(valor.GetDescricao(), (s, a) => ItensSelecionados = (T) Enum.ToObject(typeof(T), Convert.ToInt64(itensSelecionados) ^ Convert.ToInt64(valor))) { Checked = Contem(itensSelecionados, valor) });
            }
            menu.Show(this, new System.Drawing.Point(0, Height));
            base.OnClick(e);
        }
    }
}
