namespace WK.Radar.Windows
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Windows.Forms;

    /// <summary>A box for several employees' ids, separated by commas.</summary>
    public class FuncionarioTextBoxSelecaoMultipla : WKTextBox
    {
        public Label DescricaoLabel { get; set; }

        public TextBox FilialTextBox { get; set; }

        public object Filtro { get; set; }

        public bool GeneroMasculino { get; set; }

        public bool TemBotaoF4 { get; set; }

        public bool ZeroComoTodos { get; set; }

        public List<T> GetIdsSelecionados<T>()
        {
            return Text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(id => (T) Convert.ChangeType(id.Trim(), typeof(T))).ToList();
        }

        public void SetIdsSelecionados(IEnumerable ids)
        {
            Text = string.Join(", ", ids.Cast<object>());
        }
    }
}
