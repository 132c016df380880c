namespace WK.Radar.Windows
{
    using System;
    using System.Windows.Forms;
    using WK.Radar.Objetos;

    /// <summary>Lists the kinds of registration number, in their order; its items are the TipoInscricao values.</summary>
    public class TipoInscricaoComboBox : ComboBox
    {
        public TipoInscricaoComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (TipoInscricao tipo in Enum.GetValues(typeof(TipoInscricao)))
                Items.Add(tipo);
        }

        public TipoInscricao TipoInscricaoSelecionada
        {
            get { return SelectedItem is TipoInscricao ? (TipoInscricao) SelectedItem : TipoInscricao.Nenhum; }
            set { SelectedItem = value; }
        }

        public System.Enum SelectedEnumValue
        {
            get { return TipoInscricaoSelecionada; }
            set { SelectedItem = value; }
        }
    }
}
