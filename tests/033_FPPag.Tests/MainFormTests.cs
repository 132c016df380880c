/*
 * Drives the third-party payments window through a company's seeded payments: choosing the third
 * party, filling in the payment header, calculating INSS and IRRF for each kind of payee,
 * validating, copying, deleting, filtering, exporting and importing. Boxes are read and written as
 * private fields of the form. The handlers for their Leave events are called directly, since
 * setting a value in code does not move focus. Dialogs are answered by handlers passed to
 * Ambiente.Ao before the click that opens them. Seeded dates in May 2024 fall outside the LUT's
 * validity, so a save that passes every other check is rejected with ForaDoLUT, and several tests
 * use that message to tell how far validation got.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FPPag;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Xunit;

namespace FPPag.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// The message expected when a payment passes every other check, so it shows that earlier
        /// validation succeeded.
        /// </summary>
        private const string ForaDoLUT = "Período do pagamento está fora do período de vigência do LUT.";
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Pagamentos a Terceiros", Nome = "Pagamentos a Terceiros" };
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
        }

        public void Dispose()
        {
            // MainForm never leaves RadarInstance's company event (one form a program).
            var campo = typeof(RadarInstance).GetField("InicializouEmpresa", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            // Rebuilds the invocation list without this form's handlers. If the event has no
            // handlers, ?. makes the whole chain null, and the field is set back to null.
            campo.SetValue(null, ((Delegate) campo.GetValue(null))?.GetInvocationList().Where(h => h.Target != form).Aggregate((Delegate) null, Delegate.Combine));
            form.Dispose();
            ambiente.Dispose();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private WKGrid Grid => Campo<WKGrid>("wkGrid");

        private PagtoTerceiroBiz Biz => new PagtoTerceiroBiz(RadarInstance.EmpresaAtual);

        private void AbreEmpresa()
        {
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        private void Seleciona(uint id)
        {
            Grid.GridControl.ClearSelection();
            // Rows are found by the payment Id stored in Tag, not by position. First throws if no
            // row has that Id.
            Grid.GridControl.Rows.Cast<DataGridViewRow>().First(r => ((PagtoTerceiro) r.Tag).Id == id).Selected = true;
        }

        /// <summary>Types a new payment's header, as a person would, leaving the gross value's box.</summary>
        private void NovoPagamento(ushort terceiro, string emissao, string pagamento, decimal bruto)
        {
            Campo<FilialTextBox>("filialTextBox").Text = "1";
            Campo<TerceiroTextBox>("terceiroTextBox").Text = terceiro.ToString();
            Campo<DocumentoTextBox>("documentoTextBox").Text = "3302";
            Campo<WKTextBox>("numeroRPATextBox").Text = "900";
            Campo<DataTextBox>("dataEmissaoTextBox").Text = emissao;
            Campo<DataTextBox>("dataPagamentoTextBox").Text = pagamento;
            Campo<WKValorTextBox>("valorBrutoTextBox").Valor = bruto;
            // Recalculates the taxes as if focus had left the gross value box.
            Chama("valorBrutoTextBox_Leave");
        }

        private void Chama(string metodo) =>
            typeof(MainForm).GetMethod(metodo, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });

        private void Ok() => Campo<Button>("okButton").PerformClick();

        [Fact]
        public void AbrirEmpresaListaOsPagamentosGravados()
        {
            AbreEmpresa();

            // The grid lists 3304 first, so its order is not by Id.
            Assert.Equal(new uint[] { 3304, 3301, 3302, 3303 }, Grid.GridControl.Rows.Cast<DataGridViewRow>().Select(r => ((PagtoTerceiro) r.Tag).Id));
            Assert.Equal("Carlos Prestador", Grid.GridControl.Rows[1].Cells[3].Value);
        }

        [Fact]
        public void TerceiroPeloCodigoOuPelaListaDoBotaoEntreOsQueOsPagamentosAceitam()
        {
            AbreEmpresa();
            var terceiro = Campo<TerceiroTextBox>("terceiroTextBox");
            // The typed code 3 resolves to the third party with Id 1403. For this payee, the
            // days-worked box is shown.
            terceiro.Text = "3";
            Assert.Equal(new object[] { (ushort) 1403, "João Autônomo", true }, new object[] { terceiro.IdTerceiro, Campo<Control>("descTerceiroLabel").Text, Campo<Control>("diasTrabalhadosTextBox").Visible });
            // An unknown code clears the Id and the description and hides the days box.
            terceiro.Text = "39";
            Assert.Equal(new object[] { (ushort) 0, "", false }, new object[] { terceiro.IdTerceiro, Campo<Control>("descTerceiroLabel").Text, Campo<Control>("diasTrabalhadosTextBox").Visible });

            var linhas = new string[0];
            // Index 2 in the list picks "3302 - Cooperativa…", so the box takes that code and
            // shows the cooperative panel.
            ambiente.Ao<SelecaoRegistroForm>(f =>
            {
                var lista = Ambiente.Campo<ListBox>(f, "lista");
                linhas = lista.Items.Cast<string>().ToArray();
                lista.SelectedIndex = 2;
                ((Button) f.AcceptButton).PerformClick();
            });
            terceiro.BotaoEstendido.PerformClick();
            // The firms (2, 1801, 3501), the employee lent (2701, 2702) and the physician (2801) are not paid here.
            Assert.Equal(new[] { "3 - João Autônomo", "3301 - Carlos Prestador", "3302 - Cooperativa de Transportes Demonstração", "3303 - Sítio Boa Vista" }, linhas);
            Assert.Equal("3302", terceiro.Text);
            Assert.True(Campo<CooperativaUserControl>("cooperativaUserControl").Visible);
        }

        [Fact]
        public void NovoPagamentoSugereINSSEIRRFEParaNoLUT()
        {
            AbreEmpresa();
            NovoPagamento(3301, "10/05/2024", "15/05/2024", 9000m);

            var painel = Campo<ContribIndivUserControl>("contribIndivUserControl");
            Assert.True(painel.Visible && painel.Enabled);
            // INSS: 11 % of the base held at the ceiling (7.786,02); IRRF on 9.000 - 856,46 - 2 × 189,59.
            Assert.Equal(856.46m, Ambiente.Campo<WKValorTextBox>(painel, "inssValorTextBox").Valor);
            Assert.Equal(7764.36m, Ambiente.Campo<WKValorTextBox>(painel, "irrfBaseTextBox").Valor);
            Assert.Equal(1239.20m, Ambiente.Campo<WKValorTextBox>(painel, "irrfValorTextBox").Valor);

            // The values are valid, so the only rejection is the LUT period, and nothing is saved.
            Ok();
            Assert.Equal(new[] { ForaDoLUT }, ambiente.Mensagens);
            Assert.Equal(4, Biz.Busca().Length);
        }

        [Fact]
        public void CooperativaCalculaServicosEBaseINSS()
        {
            AbreEmpresa();
            NovoPagamento(3302, "10/05/2024", "15/05/2024", 1000m);
            Campo<WKValorTextBox>("valorMateriaisEquipamentosTextBox").Valor = 300m;
            Chama("valorMateriaisEquipamentosTextBox_Leave");
            Campo<WKValorTextBox>("valorDeducoesTextBox").Valor = 100m;
            Chama("valorDeducoesTextBox_Leave");

            // Services are gross minus materials: 1000 - 300 = 700. Deductions do not reduce this
            // figure.
            Assert.Equal(700m, Campo<WKValorTextBox>("valorServicosTextBox").Valor);
            var painel = Campo<CooperativaUserControl>("cooperativaUserControl");
            // The INSS base is services minus deductions, 700 - 100 = 600, and the INSS value is
            // 15 % of it, which is 90.
            Assert.Equal(600m, Ambiente.Campo<WKValorTextBox>(painel, "inssBaseTextBox").Valor);
            Assert.Equal(90m, Ambiente.Campo<WKValorTextBox>(painel, "inssValorTextBox").Valor);

            Campo<WKValorTextBox>("valorMateriaisEquipamentosTextBox").Valor = 1200m;
            Chama("valorMateriaisEquipamentosTextBox_Leave");
            // A materials value above the gross value of 1000 is rejected when the box is left.
            Assert.Contains("O valor materiais/equipamentos não pode ser superior ao valor bruto.", ambiente.Mensagens);
        }

        [Fact]
        public void ProdutorRuralTemIndicativoETributacao()
        {
            AbreEmpresa();
            NovoPagamento(3303, "10/05/2024", "15/05/2024", 2000m);

            // The eSocial indicator and the tax type are only enabled for a rural producer payee.
            Assert.True(Campo<Control>("indicativoeSocialTextBox").Enabled);
            Campo<Control>("indicativoeSocialTextBox").Text = "6";
            Assert.True(Campo<Control>("tipoTributacaoComboBox").Enabled);
            // 30 is 1.5 % of the 2000 gross value.
            Assert.Equal(30m, Ambiente.Campo<WKValorTextBox>(Campo<ProdutorRuralUserControl>("produtorRuralUserControl"), "inssValorTextBox").Valor);
        }

        [Theory]
        [InlineData(3301, "05/03/2024", "10/03/2024", 2000, "Existe outro pagamento idêntico já cadastrado.")]
        [InlineData(3301, "20/12/2023", "22/12/2023", 100, "bloqueio")]
        [InlineData(3303, "10/05/2024", "01/05/2024", 100, "A data de pagamento não pode ser inferior à data de emissão")]
        public void LancamentosInvalidosSaoRecusadosAntesDoLUT(ushort terceiro, string emissao, string pagamento, decimal bruto, string mensagem)
        {
            AbreEmpresa();
            NovoPagamento(terceiro, emissao, pagamento, bruto);
            // The rural producer case also needs an indicator before it can reach the date check.
            if (terceiro == 3303)
                Campo<Control>("indicativoeSocialTextBox").Text = "7";
            // A different RPA number than in NovoPagamento, so the duplicate case matches an
            // existing payment on this value too.
            Campo<WKTextBox>("numeroRPATextBox").Text = "10";
            Ok();

            // Exactly one message other than the LUT one, and it contains the case's text. Then no
            // LUT message at all shows that validation stopped before the LUT check.
            Assert.Contains(mensagem, Assert.Single(ambiente.Mensagens, m => m != ForaDoLUT));
            Assert.DoesNotContain(ForaDoLUT, ambiente.Mensagens);
        }

        [Fact]
        public void CopiarPagamentoCarregaComoNovoERecalcula()
        {
            AbreEmpresa();
            Seleciona(3301);
            Campo<MenuItem>("copiarPagamentoMenuItem").PerformClick();

            // The copy loads as a new payment with Id 0. Its taxes are recalculated: INSS is 11 %
            // of 2000, which is 220, and the IRRF base is 2000 - 220 - 379.18 = 1400.82.
            var copia = (PagtoTerceiroContribIndiv) form.PagtoTerceiroEditado;
            Assert.Equal(0u, copia.Id);
            Assert.Equal(2000m, copia.ValorBruto);
            Assert.Equal(220m, copia.INSSValor.Vlr);
            Assert.Equal(1400.82m, copia.IRRFBase.Vlr);
        }

        [Fact]
        public void ExcluiPagamentoMasNaoNoMesBloqueado()
        {
            AbreEmpresa();
            Seleciona(3304);
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            // Payment 3304 falls in a blocked month, so deleting it only produces a message
            // containing "bloqueio", and all four payments remain.
            Assert.Contains("bloqueio", Assert.Single(ambiente.Mensagens));
            Assert.Equal(4, Biz.Busca().Length);

            Seleciona(3302);
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            // The confirmation for 3302 is the second message, right after the blocking one above.
            Assert.Equal("Tem certeza que deseja excluir este pagamento de terceiro?", ambiente.Mensagens[1]);
            Assert.DoesNotContain(Biz.Busca(), p => p.Id == 3302);
            Assert.Equal(3, Grid.RowCount);
        }

        [Fact]
        public void FiltraExportaEImportaAteOLUT()
        {
            AbreEmpresa();
            form.GetFiltroForm().Controls.Find("pagto_terc", true)[0].Text = "3303";
            var filtroHelper = Ambiente.Campo(form, "filtroHelper");
            // FiltrarCampos is called through reflection so the filter is applied without opening
            // the filter dialog.
            filtroHelper.GetType().GetMethod("FiltrarCampos").Invoke(filtroHelper, null);
            Assert.Equal(1, Grid.RowCount);

            string arquivo = Path.GetTempFileName();
            ambiente.Ao<RadarExportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            // Only the single rural producer payment left by the filter is exported.
            Campo<MenuItem>("exportaProdutorRuralMenuItem").PerformClick();
            Assert.Equal(new uint[] { 3303 }, Newtonsoft.Json.JsonConvert.DeserializeObject<PagtoTerceiroProdutorRural[]>(File.ReadAllText(arquivo)).Select(p => p.Id));

            ambiente.Ao<RadarImportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("importaProdutorRuralMenuItem").PerformClick();
            File.Delete(arquivo);

            // Importing it again fails on the LUT period, so the count stays at four.
            Assert.Contains(ambiente.Mensagens, m => m.Contains(ForaDoLUT));
            Assert.Equal(4, Biz.Busca().Length);
        }

        [Fact]
        public void PermissaoDecideOAcesso()
        {
            Repositorio.Grava(0, 3, new Usuario { Id = 3, Nome = "SEMACESSO" });
            // The user that opens the program is chosen through this environment variable.
            // SEMACESSO exists but cannot open the company.
            Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", "SEMACESSO");
            AbreEmpresa();
            Assert.False(RadarInstance.TemEmpresaAberta);
        }

        [Fact]
        public void BaseDoIRRFNuncaENegativa()
        {
            AbreEmpresa();
            // 300 - 33 - 379.18 = -112.18, which is held at zero.
            var pagamento = new PagtoTerceiroContribIndiv { IdTerceiro = 3301, DataPagamento = new DateTime(2024, 5, 10), Dependentes = 379.18m };
            pagamento.RendimentosTributaveis.Vlr = 300m;
            pagamento.INSSValor.Vlr = 33m;

            Assert.Equal(0m, form.Editor.GetValorIRRFBase(pagamento));
        }

        [Fact]
        public void DataAntesDoUltimoPagamentoDoMesERecusada()
        {
            AbreEmpresa();
            DateTime ultimo;
            // 3301 already has a payment on 10/03/2024. An earlier date in that month is refused
            // and reports that payment's date, while the same date is accepted.
            Assert.False(form.Editor.ValidaDataPagamento(3301, new DateTime(2024, 3, 8), out ultimo));
            Assert.Equal(new DateTime(2024, 3, 10), ultimo);
            Assert.True(form.Editor.ValidaDataPagamento(3301, new DateTime(2024, 3, 10), out ultimo));
        }
    }
}
