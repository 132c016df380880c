/*
 * Binds BaseEnumComboBox to TipoNacionalidade through EnumType and offers the selection as that
 * type by a cast on read.
 */
namespace WK.Radar.Windows
{
    using WK.Windows.Forms;
    using WK.Radar.Objetos;

    /// <summary>Chooses a person's nationality.</summary>
    public class NacionalidadeComboBox : BaseEnumComboBox
    {
        public NacionalidadeComboBox()
        {
            EnumType = typeof(TipoNacionalidade);
        }

        public TipoNacionalidade TipoNacionalidadeSelecionado
        {
            get { return (TipoNacionalidade) SelectedEnumValue; }
            set { SelectedEnumValue = value; }
        }
    }
}
