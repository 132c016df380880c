namespace WK.Windows.Forms
{
    using System;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// A box where several values of the enumeration T are chosen by their numbers, separated by
    /// commas, or checked in the list that F4 opens; Filtro names the values offered (null: all).
    /// </summary>
    public class CheckableTextBox<T> : WKTextBox where T : struct
    {
        public CheckableTextBox(int digitos, string[] filtro)
        {
            Digitos = digitos;
            Filtro = filtro;
        }

        /// <summary>The digits of each value's number.</summary>
        public int Digitos { get; }

        public string[] Filtro { get; set; }

        private T[] Itens => Enum.GetValues(typeof(T)).Cast<T>().Where(v => Filtro == null || Filtro.Contains(v.ToString())).ToArray();

        private int[] Numeros => Text.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(Conversao.ParaInt).ToArray();

        public T[] ItensSelecionados
        {
            get
            {
                var numeros = Numeros;
                return Itens.Where(v => numeros.Contains(Convert.ToInt32(v))).ToArray();
            }
            set { Text = string.Join(",", value.Select(v => Convert.ToInt32(v).ToString())); }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != ',')
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4)
            {
                Seleciona();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>Opens the list of the values to check.</summary>
        public void Seleciona()
        {
            var itens = Itens;
            var numeros = Numeros;
            using (var form = new SelecaoItensForm(itens.Select(v => Convert.ToInt32(v) + " - " + EnumHelper.GetDescricao((Enum) (object) v)).ToArray(), itens.Select(v => numeros.Contains(Convert.ToInt32(v))).ToArray()))
                if (form.ShowDialog(FindForm()) == DialogResult.OK)
                    ItensSelecionados = itens.Where((v, n) => form.Marcados[n]).ToArray();
        }
    }
}
