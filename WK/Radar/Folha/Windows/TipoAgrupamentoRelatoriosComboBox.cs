/*
 * A combo box over TipoAgrupamentoRelatorios that exposes the choice as that enum.
 */
namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Windows.Forms;

    /// <summary>The kinds of report grouping.</summary>
    public class TipoAgrupamentoRelatoriosComboBox : BaseEnumComboBox
    {
        public TipoAgrupamentoRelatoriosComboBox()
        {
            EnumType = typeof(TipoAgrupamentoRelatorios);
        }

        /// <summary>
        /// SelectedEnumValue is cast straight to the enum type.
        /// </summary>
        public TipoAgrupamentoRelatorios TipoAgrupamentoSelecionado => (TipoAgrupamentoRelatorios) SelectedEnumValue;
    }
}
