namespace WK.Windows.Forms
{
    using System;
    using System.Windows.Forms;

    /// <summary>Lists the values of EnumType by their descriptions; SelectedEnumValue is the one chosen.</summary>
    public class BaseEnumComboBox : ComboBox
    {
        private Type enumType;

        public BaseEnumComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            FormattingEnabled = true;
            Format += (s, e) => e.Value = e.ListItem is Enum valor ? valor.GetDescricao() : e.Value;
        }

        public Type EnumType
        {
            get { return enumType; }
            set
            {
                enumType = value;
                Items.Clear();
                foreach (Enum valor in Enum.GetValues(value))
                    Items.Add(valor);
            }
        }

        public Enum SelectedEnumValue
        {
            get { return SelectedItem as Enum ?? (enumType == null ? null : (Enum) Enum.ToObject(enumType, 0)); }
            set { SelectedItem = value; }
        }
    }
}
