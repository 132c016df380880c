/*
 * Shows and collects a cooperative invoice's INSS, IRRF and ISS, and fills in suggested amounts
 * from the government rates in Editor.PropGoverno. The host shows the first record with
 * OnMostraRegistros, refreshes suggestions with SetaSugestaoPagtoTerceiroCooperativa and reads the
 * boxes back with OnRecuperaRegistros. SetFormValidator must be called for the INSS-base check to
 * run with the form's other validators.
 */
namespace FPPag
{
    using System.Windows.Forms;
    using WK.Radar.Folha.Objetos;
    using WK.Windows.Forms;
    using WK.Windows.Forms.Validators;

    /// <summary>
    /// The values of a work cooperative's invoice: the INSS on its services less deductions, the
    /// IRRF on its services and the ISS. A value typed over a suggestion stays as typed.
    /// </summary>
    public partial class CooperativaUserControl : UserControl
    {
        public CooperativaUserControl()
        {
            InitializeComponent();
        }

        internal PagtoTerceiroRegistroEditor Editor { get; set; }

        public PagtoTerceiro PagtoTerceiroEditado { get; set; }

        /// <summary>The form's validator checks this panel's values too.</summary>
        public void SetFormValidator(FormValidator formValidator)
        {
            formValidator.Validators.Add(inssBaseCustomValidator);
        }

        public void OnMostraRegistros(RegistroEventArgs e)
        {
            PagtoTerceiroEditado = (PagtoTerceiro) e.Registros[0].Editado;
            Mostra(PagtoTerceiroEditado);
        }

        public void OnRecuperaRegistros(RegistroEventArgs e)
        {
            var pagamento = (PagtoTerceiro) e.Registros[0].Editado;
            Recupera(pagamento.INSSBase, inssBaseTextBox);
            Recupera(pagamento.INSSValor, inssValorTextBox);
            // The panel has no IRRF base box, so the base set by the suggestion is never
            // overwritten here.
            Recupera(pagamento.IRRFValor, irrfValorTextBox);
            pagamento.ISSValor = issValorTextBox.Valor;
        }

        /// <summary>Shows the suggestion with the INSS and IRRF at the government's cooperative rates.</summary>
        public void SetaSugestaoPagtoTerceiroCooperativa(PagtoTerceiro pagamento)
        {
            // The cast throws InvalidCastException for a payment of another kind, so only
            // cooperative payments may be passed in.
            var cooperativa = (PagtoTerceiroCooperativa) pagamento;
            if (!pagamento.INSSValor.Alterado)
                pagamento.INSSValor.Vlr = System.Math.Round(pagamento.INSSBase.Vlr * Editor.PropGoverno.AliquotaINSSCooperativa / 100, 2);
            // Set even when the user typed it, unlike the two values that check Alterado.
            pagamento.IRRFBase.Vlr = cooperativa.ValorServicos;
            if (!pagamento.IRRFValor.Alterado)
                pagamento.IRRFValor.Vlr = System.Math.Round(cooperativa.ValorServicos * Editor.PropGoverno.AliquotaIRRFCooperativa / 100, 2);
            Mostra(pagamento);
        }

        private void Mostra(PagtoTerceiro pagamento)
        {
            inssBaseTextBox.Valor = pagamento.INSSBase.Vlr;
            inssValorTextBox.Valor = pagamento.INSSValor.Vlr;
            irrfValorTextBox.Valor = pagamento.IRRFValor.Vlr;
            issValorTextBox.Valor = pagamento.ISSValor;
        }

        private static void Recupera(ValorSugerido valor, WKValorTextBox textBox)
        {
            if (valor.Vlr == textBox.Valor)
                return;
            valor.Vlr = textBox.Valor;
            valor.Alterado = true;
        }

        private void inssBaseCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Passes when the panel is hidden or the edited payment is not a cooperative, so the
            // check only applies to cooperative entries; services of 1000 with a base of 1200
            // fail.
            e.IsValid = !Visible || !(PagtoTerceiroEditado is PagtoTerceiroCooperativa cooperativa) || inssBaseTextBox.Valor <= cooperativa.ValorServicos;
        }
    }
}
