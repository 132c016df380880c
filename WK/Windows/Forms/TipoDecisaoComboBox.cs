namespace WK.Windows.Forms
{
    using System.Windows.Forms;

    /// <summary>A choice of "Sim" or "Não", or neither (blank).</summary>
    public class TipoDecisaoComboBox : ComboBox
    {
        public TipoDecisaoComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Items.AddRange(new object[] { string.Empty, "Sim", "Não" });
        }

        public bool Informado => SelectedIndex > 0;

        public bool Sim => SelectedIndex == 1;
    }
}
