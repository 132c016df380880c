namespace WK.Radar.Windows
{
    using WK.Windows.Forms;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;

    /// <summary>An income-tax withholding code; RetencaoSelecionada is the code's record, or null where none has it.</summary>
    public class RetencaoIRTextBox : WKTextBox
    {
        public RetencaoIRRF RetencaoSelecionada
        {
            get { return new RetencaoIRRFBiz(RadarInstance.EmpresaAtual).Le(Conversao.ParaUshort(Text)); }
            set { Text = value == null ? string.Empty : value.Codigo.ToString(); }
        }
    }
}
