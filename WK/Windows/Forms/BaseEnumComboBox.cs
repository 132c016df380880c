namespace WK.Windows.Forms
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>Lists the values of EnumType by their descriptions (less those Filtro names, by description or name); SelectedEnumValue is the one chosen.</summary>
    public class BaseEnumComboBox : ComboBox
    {
        private Type enumType;
        private string[] filtro = new string[0];

        public BaseEnumComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            FormattingEnabled = true;
            Format += (s, e) => e.Value = e.ListItem is Enum valor ? valor.GetDescricao() : e.Value;
        }

        public bool OrdenacaoAlfabetica { get; set; }

        public Type EnumType
        {
            get { return enumType; }
            set
            {
                enumType = value;
                Carrega();
            }
        }

        public string[] Filtro
        {
            get { return filtro; }
            set
            {
                filtro = value ?? new string[0];
                Carrega();
            }
        }

        public Enum SelectedEnumValue
        {
            get { return SelectedItem as Enum ?? (enumType == null ? null : (Enum) Enum.ToObject(enumType, 0)); }
            set { SelectedItem = value; }
        }

        private void Carrega()
        {
            Items.Clear();
            if (enumType == null)
                return;
            var valores = Enum.GetValues(enumType).Cast<Enum>().Distinct().Where(v => !filtro.Contains(v.GetDescricao()) && !filtro.Contains(v.ToString()))
                .Where(v => enumType.GetField(v.ToString())?.GetCustomAttributes(typeof(BrowsableAttribute), false).Cast<BrowsableAttribute>().All(b => b.Browsable) != false);
            if (OrdenacaoAlfabetica)
                valores = valores.OrderBy(v => v.GetDescricao());
            foreach (var valor in valores)
                Items.Add(valor);
        }
    }
}
