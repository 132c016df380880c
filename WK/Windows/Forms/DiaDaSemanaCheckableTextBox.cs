namespace WK.Windows.Forms
{
    using System;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// The weekdays chosen, by their numbers (1: Sunday ... 7: Saturday) separated by commas; a click
    /// opens a list to check them. DescricaoLabel shows their names.
    /// </summary>
    public class DiaDaSemanaCheckableTextBox : WKTextBox
    {
        public Label DescricaoLabel { get; set; }

        public string[] Filtro { get; set; } = new string[0];

        public bool OrdenacaoAlfabetica { get; set; }

        public int RazaoTamanho { get; set; }

        public DayOfWeek[] Selecionados
        {
            get
            {
                return Text.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(Conversao.ParaInt)
                    .Where(n => n >= 1 && n <= 7).Distinct().OrderBy(n => n).Select(n => (DayOfWeek) (n - 1)).ToArray();
            }
            set { Text = string.Join(",", (value ?? new DayOfWeek[0]).Select(d => ((int) d + 1).ToString())); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (DescricaoLabel != null)
                DescricaoLabel.Text = string.Join(", ", Selecionados.Select(d => d.GetDescricao()));
        }

        protected override void OnClick(EventArgs e)
        {
            var menu = new ContextMenu();
            var selecionados = Selecionados;
            foreach (DayOfWeek dia in Enum.GetValues(typeof(DayOfWeek)))
            {
                var d = dia;
                menu.MenuItems.Add(new MenuItem(d.GetDescricao(), (s, a) => Selecionados = selecionados.Contains(d) ? selecionados.Where(x => x != d).ToArray() : selecionados.Concat(new[] { d }).ToArray()) { Checked = selecionados.Contains(d) });
            }
            menu.Show(this, new System.Drawing.Point(0, Height));
            base.OnClick(e);
        }
    }
}
