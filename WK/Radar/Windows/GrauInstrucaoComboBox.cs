/*
 * Binds BaseEnumComboBox to TipoGrauInstrucao by setting EnumType, and exposes the selection typed
 * through a cast of SelectedEnumValue.
 */
namespace WK.Radar.Windows
{
    using WK.Windows.Forms;
    using WK.Radar.Objetos;

    /// <summary>Chooses a person's schooling.</summary>
    public class GrauInstrucaoComboBox : BaseEnumComboBox
    {
        public GrauInstrucaoComboBox()
        {
            EnumType = typeof(TipoGrauInstrucao);
        }

        public TipoGrauInstrucao TipoGrauInstrucaoSelecionado
        {
            get { return (TipoGrauInstrucao) SelectedEnumValue; }
            set { SelectedEnumValue = value; }
        }
    }
}
