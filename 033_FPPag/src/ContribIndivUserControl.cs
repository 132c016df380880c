/*
 * Shows and collects the tax values of the edited third-party payment, and fills in suggested
 * amounts through Editor. The host shows a record with OnMostraRegistros, recomputes and
 * redisplays suggestions with SetaSugestaoPagtoTerceiroContribIndiv, and copies the boxes back
 * with OnRecuperaRegistros. A suggested amount is a ValorSugerido, and once its Alterado flag is
 * set, later suggestions leave it alone.
 */
namespace FPPag
{
    using System;
    using WK;
    using System.Windows.Forms;
    using WK.Radar.Folha.Objetos;
    using WK.Windows.Forms;

    /// <summary>
    /// The values of a payment to an individual contributor (or to another company, or for a sports
    /// event): taxable income, INSS, the month's IRRF deductions, IRRF and ISS. A value typed over a
    /// suggestion stays as typed.
    /// </summary>
    public partial class ContribIndivUserControl : UserControl
    {
        public ContribIndivUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before a suggestion is asked for, or before F4 is pressed with a payment
        /// shown, since both use it without a null check.
        /// </summary>
        internal PagtoTerceiroRegistroEditor Editor { get; set; }

        public PagtoTerceiro PagtoTerceiroEditado { get; set; }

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
            Recupera(pagamento.IRRFBase, irrfBaseTextBox);
            Recupera(pagamento.IRRFValor, irrfValorTextBox);
            // ISS is a plain value, not a suggestion, so it is copied as typed and no flag is set.
            pagamento.ISSValor = issValorTextBox.Valor;
            if (pagamento is PagtoTerceiroContribIndiv contribuinte)
            {
                Recupera(contribuinte.RendimentosTributaveis, rendimentosTextBox);
                contribuinte.Dependentes = dependentesTextBox.Valor;
                // The pension box holds formatted text rather than a value box, so its text is
                // parsed here.
                contribuinte.PensaoAlimenticia = Conversao.ParaDecimal(pensaoAlimenticiaTextBox.Text);
            }
        }

        /// <summary>Shows the suggestion and completes it with the IRRF of the month (deductions, base and tax).</summary>
        public void SetaSugestaoPagtoTerceiroContribIndiv(PagtoTerceiro pagamento)
        {
            var contribuinte = pagamento as PagtoTerceiroContribIndiv;
            if (contribuinte != null)
            {
                var tabela = Editor.IRRFBiz.BuscaTabelaVigente(new WK.MesAno(pagamento.DataPagamento));
                var dependentes = Editor.GetNomesDependentesContribuinteIndividual(pagamento.IdTerceiro);
                // The count of dependents times the table's per-dependent deduction: 2 names and a
                // deduction of 100 give 200. No table or no names gives 0. This value is replaced
                // even if it was typed.
                contribuinte.Dependentes = (dependentes?.Length ?? 0) * (tabela?.DeducaoDependente ?? 0);
                // The alimony is deducted once in the month.
                pensaoAlimenticiaTextBox.Enabled = !Editor.ExisteDeducaoPensaoAlimenticiaNaCompetencia(pagamento.IdTerceiro, pagamento.Id, pagamento.DataPagamento);
                if (!pensaoAlimenticiaTextBox.Enabled)
                    contribuinte.PensaoAlimenticia = 0;
                // Dependentes and PensaoAlimenticia are set above, before contribuinte is passed
                // to GetValorIRRFBase.
                if (!pagamento.IRRFBase.Alterado)
                    pagamento.IRRFBase.Vlr = Editor.GetValorIRRFBase(contribuinte);
            }
            else if (!pagamento.IRRFBase.Alterado)
                pagamento.IRRFBase.Vlr = Math.Max(pagamento.ValorBruto - pagamento.INSSValor.Vlr, 0);

            // This must run after the base is settled, since the tax comes from IRRFBase.Vlr. For
            // other payments the base is gross less INSS, floored at zero, so 1000 gross with 1100
            // INSS gives 0.
            if (!pagamento.IRRFValor.Alterado)
                pagamento.IRRFValor.Vlr = Editor.IRRFBiz.Calcula(pagamento.IRRFBase.Vlr, pagamento.DataPagamento);
            Mostra(pagamento);
        }

        private void Mostra(PagtoTerceiro pagamento)
        {
            var contribuinte = pagamento as PagtoTerceiroContribIndiv;
            // Other payments show the gross value here, but only a contributor's taxable income is
            // written back.
            rendimentosTextBox.Valor = contribuinte?.RendimentosTributaveis.Vlr ?? pagamento.ValorBruto;
            inssBaseTextBox.Valor = pagamento.INSSBase.Vlr;
            inssValorTextBox.Valor = pagamento.INSSValor.Vlr;
            dependentesTextBox.Valor = contribuinte?.Dependentes ?? 0;
            pensaoAlimenticiaTextBox.Text = (contribuinte?.PensaoAlimenticia ?? 0).ToString("N2");
            irrfBaseTextBox.Valor = pagamento.IRRFBase.Vlr;
            irrfValorTextBox.Valor = pagamento.IRRFValor.Vlr;
            issValorTextBox.Valor = pagamento.ISSValor;
        }

        private static void Recupera(ValorSugerido valor, WKValorTextBox textBox)
        {
            // An unchanged value keeps its flag, so a suggestion that is only shown can still be
            // recomputed later.
            if (valor.Vlr == textBox.Valor)
                return;
            valor.Vlr = textBox.Valor;
            valor.Alterado = true;
        }

        private void pensaoAlimenticiaTextBox_F4Pensao(object sender, EventArgs e)
        {
            var nomes = PagtoTerceiroEditado == null ? null : Editor.GetNomesDependentesContribuinteIndividual(PagtoTerceiroEditado.IdTerceiro);
            MessageBox.Show(nomes == null || nomes.Length == 0 ? "O contribuinte não tem dependentes." : "Dependentes:\n" + string.Join("\n", nomes), "Pensão alimentícia");
        }
    }
}
