namespace FPPag
{
    using System.Windows.Forms;
    using WK.Radar.Folha.Objetos;
    using WK.Windows.Forms;

    /// <summary>The INSS withheld on a purchase from a rural producer; a value typed over a suggestion stays as typed.</summary>
    public partial class ProdutorRuralUserControl : UserControl
    {
        public ProdutorRuralUserControl()
        {
            InitializeComponent();
        }

        internal PagtoTerceiroRegistroEditor Editor { get; set; }

        public PagtoTerceiro PagtoTerceiroEditado { get; set; }

        public void OnMostraRegistros(RegistroEventArgs e)
        {
            PagtoTerceiroEditado = (PagtoTerceiro) e.Registros[0].Editado;
            SetaSugestaoPagtoTerceiroProdutorRural(PagtoTerceiroEditado);
        }

        public void OnRecuperaRegistros(RegistroEventArgs e)
        {
            var pagamento = (PagtoTerceiro) e.Registros[0].Editado;
            if (pagamento.INSSBase.Vlr != inssBaseTextBox.Valor)
                pagamento.INSSBase = new ValorSugerido { Vlr = inssBaseTextBox.Valor, Alterado = true };
            if (pagamento.INSSValor.Vlr != inssValorTextBox.Valor)
                pagamento.INSSValor = new ValorSugerido { Vlr = inssValorTextBox.Valor, Alterado = true };
        }

        public void SetaSugestaoPagtoTerceiroProdutorRural(PagtoTerceiro pagamento)
        {
            inssBaseTextBox.Valor = pagamento.INSSBase.Vlr;
            inssValorTextBox.Valor = pagamento.INSSValor.Vlr;
        }
    }
}
