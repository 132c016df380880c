namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Windows.Forms;

    /// <summary>Lists how a rural producer's sale is taxed.</summary>
    public class TipoTributacaoPgtoTerceiroComboBox : BaseEnumComboBox
    {
        public TipoTributacaoPgtoTerceiroComboBox()
        {
            EnumType = typeof(TipoTributacaoPgtoTerceiro);
        }
    }
}
