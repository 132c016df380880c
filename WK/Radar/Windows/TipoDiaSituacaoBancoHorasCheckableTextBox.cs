namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Objetos;

    /// <summary>
    /// Shows the chosen kinds of day; a click opens a list to check them. Filtro names the values
    /// (by description) left out of the list.
    /// </summary>
    public class TipoDiaSituacaoBancoHorasCheckableTextBox : TextBox
    {
        private TipoDiaSituacaoBancoHoras itensSelecionados;

        public string[] Filtro { get; set; } = new string[0];

        public bool OrdenacaoAlfabetica { get; set; }

        public int RazaoTamanho { get; set; }

        public TipoDiaSituacaoBancoHoras ItensSelecionados
        {
            get { return itensSelecionados; }
            set
            {
                itensSelecionados = value;
                Text = string.Join(", ", Itens().Where(i => (value & i) == i).Select(i => i.GetDescricao()));
            }
        }

        private TipoDiaSituacaoBancoHoras[] Itens()
        {
            var itens = Enum.GetValues(typeof(TipoDiaSituacaoBancoHoras)).Cast<TipoDiaSituacaoBancoHoras>()
                .Where(i => !Filtro.Contains(i.GetDescricao()));
            return (OrdenacaoAlfabetica ? itens.OrderBy(i => i.GetDescricao()) : itens).ToArray();
        }

        protected override void OnClick(EventArgs e)
        {
            var menu = new ContextMenu();
            foreach (var item in Itens())
            {
                var dia = item;
                menu.MenuItems.Add(new MenuItem(dia.GetDescricao(), (s, a) => ItensSelecionados ^= dia) { Checked = (itensSelecionados & dia) == dia });
            }
            menu.Show(this, new System.Drawing.Point(0, Height));
            base.OnClick(e);
        }
    }
}
