namespace WK.Radar.Folha.Windows
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Windows.Forms;

    /// <summary>
    /// Shows the checked values of the flags enumeration T; F4 or a double click opens the list to
    /// check them. Filtro names (by description) the values left out.
    /// </summary>
    public class CheckableComboBox<T> : WKTextBox where T : struct
    {
        private T itensSelecionados;

        public CheckableComboBox()
        {
            ReadOnly = true;
        }

        public Label DescricaoLabel { get; set; }

        public string[] Filtro { get; set; } = new string[0];

        public bool OrdenacaoAlfabetica { get; set; }

        public int RazaoTamanho { get; set; }

        private IEnumerable<T> Itens
        {
            get
            {
                var itens = Enum.GetValues(typeof(T)).Cast<T>().Where(v => Convert.ToInt64(v) != 0 && !(Filtro ?? new string[0]).Contains(EnumHelper.GetDescricao((Enum) (object) v)));
                return OrdenacaoAlfabetica ? itens.OrderBy(v => EnumHelper.GetDescricao((Enum) (object) v)) : itens;
            }
        }

        /// <summary>The values checked, as one flags value (0: none).</summary>
        public T ItensSelecionados
        {
            get { return itensSelecionados; }
            set
            {
                itensSelecionados = value;
                Text = string.Join(", ", Selecionados.Select(v => EnumHelper.GetDescricao((Enum) (object) v)));
                if (DescricaoLabel != null)
                    DescricaoLabel.Text = Text;
            }
        }

        /// <summary>The values checked, one by one.</summary>
        public T[] Selecionados => Itens.Where(v => (Convert.ToInt64(itensSelecionados) & Convert.ToInt64(v)) != 0).ToArray();

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4)
            {
                Seleciona();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            Seleciona();
            base.OnDoubleClick(e);
        }

        /// <summary>Opens the list of the values to check.</summary>
        public void Seleciona()
        {
            var itens = Itens.ToArray();
            var marcados = Selecionados;
            using (var form = new SelecaoItensForm(itens.Select(v => EnumHelper.GetDescricao((Enum) (object) v)).ToArray(), itens.Select(v => marcados.Contains(v)).ToArray()))
                if (form.ShowDialog(FindForm()) == DialogResult.OK)
                    ItensSelecionados = (T) Enum.ToObject(typeof(T), itens.Where((v, n) => form.Marcados[n]).Aggregate(0L, (s, v) => s | Convert.ToInt64(v)));
        }
    }
}
