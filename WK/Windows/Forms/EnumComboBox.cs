namespace WK.Windows.Forms
{
    using System;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>Lists an enum's values by their descriptions, less those named in Filtro.</summary>
    public class EnumComboBox : ComboBox
    {
        private readonly Type tipo;
        private string[] filtro = new string[0];

        protected EnumComboBox(Type tipo)
        {
            this.tipo = tipo;
            DropDownStyle = ComboBoxStyle.DropDownList;
            FormattingEnabled = true;
            Format += (s, e) => e.Value = ((Enum) e.ListItem).GetDescricao();
            Preenche();
        }

        /// <summary>The descriptions of the values left out of the list.</summary>
        public string[] Filtro
        {
            get { return filtro; }
            set
            {
                filtro = value ?? new string[0];
                Preenche();
            }
        }

        private void Preenche()
        {
            Items.Clear();
            foreach (Enum valor in Enum.GetValues(tipo).Cast<Enum>().Distinct())
                if (!filtro.Contains(valor.GetDescricao()))
                    Items.Add(valor);
        }
    }
}
