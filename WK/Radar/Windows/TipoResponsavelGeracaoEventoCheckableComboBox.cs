namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Objetos;

    /// <summary>
    /// Shows the chosen obligations; a click opens a list to check them. Filtro names the values
    /// (by description) left out of the list.
    /// </summary>
    public class TipoResponsavelGeracaoEventoCheckableComboBox : TextBox
    {
        private TipoResponsavelGeracaoEvento itensSelecionados;

        public string[] Filtro { get; set; } = new string[0];

        public bool OrdenacaoAlfabetica { get; set; }

        public int RazaoTamanho { get; set; }

        public TipoResponsavelGeracaoEvento ItensSelecionados
        {
            get { return itensSelecionados; }
            set
            {
                itensSelecionados = value;
                Text = value.GetDescricaoFlags(false);
            }
        }

        private TipoResponsavelGeracaoEvento[] Itens()
        {
            var itens = Enum.GetValues(typeof(TipoResponsavelGeracaoEvento)).Cast<TipoResponsavelGeracaoEvento>()
                .Where(i => !Filtro.Contains(i.GetDescricao()));
            return (OrdenacaoAlfabetica ? itens.OrderBy(i => i.GetDescricao()) : itens).ToArray();
        }

        protected override void OnClick(EventArgs e)
        {
            var menu = new ContextMenu();
            foreach (var item in Itens())
            {
                var tipo = item;
                menu.MenuItems.Add(new MenuItem(tipo.GetDescricao(), (s, a) => ItensSelecionados ^= tipo) { Checked = (itensSelecionados & tipo) == tipo });
            }
            menu.Show(this, new System.Drawing.Point(0, Height));
            base.OnClick(e);
        }
    }
}
