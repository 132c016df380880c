/*
 * Drives the payroll value-composition screen. The constructor builds the app as the example's
 * entry point does and opens the first company, so every test starts inside it. Calculations are
 * defined through the period dialog, then found and selected in the calculation tree. Employees
 * and rubrics are then typed into the user control, whose OK button first processes the payroll
 * and saves it on a later press. Private controls, fields and event handlers are reached by name
 * through reflection where no user action reaches them. Some tests bypass the screen and call the
 * business classes or the dialog's validators directly.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FPCompVal;
using FPCompVal.Example;
using WK;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Biz.Internal;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;
using Xunit;

namespace FPCompVal.Tests
{
    public class ComposicaoValoresTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public ComposicaoValoresTests()
        {
            // As the example's EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Composição de Valores", Nome = "Composição de Valores" };
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            // Registered before the menu click, so the company dialog is answered with its first
            // company.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Ambiente.Campo<MenuItem>(form, "arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        public void Dispose()
        {
            form.Dispose();
            ambiente.Dispose();
        }

        private ComposicaoValoresUserControl Controle => Ambiente.Campo<ComposicaoValoresUserControl>(form, "composicaoValoresUserControl");

        /// <summary>
        /// This lookup searches the user control; the static overload below searches any object,
        /// such as a dialog.
        /// </summary>
        private T Campo<T>(string nome) => Ambiente.Campo<T>(Controle, nome);

        private static T Campo<T>(object objeto, string nome) => Ambiente.Campo<T>(objeto, nome);

        /// <summary>
        /// Runs a non-public instance method by name with the given arguments, which fires event
        /// handlers that setting a value does not.
        /// </summary>
        private static void Chama(object objeto, string metodo, params object[] args) =>
            objeto.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(objeto, args);

        private CalculoFolhaBiz CalculoBiz => new CalculoFolhaBiz(RadarInstance.EmpresaAtual);

        /// <summary>Defines a calculation in the dialog; the dialog is closed if it refused it.</summary>
        private void DefineCalculo(string competencia, string inicio, string pagamento, string filiais = null)
        {
            ambiente.Ao<DefinirPeriodoCalculoForm>(f =>
            {
                Campo<CompetenciaTextBox>(f, "competenciaTextBox").Text = competencia;
                Campo<TipoFolhaComboBox>(f, "tipoFolhaComboBox").TipoFolhaSelecionado = TipoFolha.FolhaMensal;
                Campo<DataTextBox>(f, "inicioFolhaTextBox").Text = inicio;
                // No focus change happens in the test, so the leave handler is run by hand after
                // the start date is set; the first test then finds the end date on the month's
                // last day.
                Chama(f, "inicioFolhaTextBox_Leave", f, EventArgs.Empty);
                Campo<DataTextBox>(f, "pagamentoTextBox").Text = pagamento;
                if (filiais != null)
                    Campo<FilialSelecaoTextBox>(f, "filiaisTextBox").Text = filiais;
                Campo<Button>(f, "okButton").PerformClick();
                // If the dialog is still visible after OK, it refused the input; closing it lets
                // the menu action return with the message collected.
                if (f.Visible)
                    f.Close();
            });
            Ambiente.Campo<MenuItem>(form, "arquivoDefinirCalculoMenuItem").PerformClick();
        }

        private Calculo SelecionaCalculo()
        {
            var arvore = Controle.CalculoTree;
            // Walks three levels under the first root node and takes the first calculation of
            // 06/2025, so every caller must have defined that competence first.
            var no = arvore.Nodes[0].Nodes.Cast<TreeNode>().SelectMany(a => a.Nodes.Cast<TreeNode>()).SelectMany(m => m.Nodes.Cast<TreeNode>())
                .First(n => ((Calculo) n.Tag).Competencia == new Competencia(6, 2025));
            // Selecting the node loads that calculation into the control.
            arvore.SelectedNode = no;
            return (Calculo) no.Tag;
        }

        private void AdicionaRubrica(string codigo, string valor)
        {
            Campo<EventoTextBox>("eventoTextBox").Text = codigo;
            Campo<WKValorTextBox>("valorTextBox").Text = valor;
            Campo<Button>("adicionarButton").PerformClick();
        }

        /// <summary>
        /// The grid's data source, an array of calculated rubrics in row order.
        /// </summary>
        private EventoCalculado[] Rubricas => (EventoCalculado[]) Campo<WKGrid>("eventosCalculadosGrid").DataSource;

        [Fact]
        public void DefineCalculoComTerminoNoUltimoDiaEMostraNaArvore()
        {
            DefineCalculo("06/2025", "01/06/2025", "05/07/2025");

            var calculo = CalculoBiz.Busca(new CalculoFiltro()).Single(c => c.Competencia == new Competencia(6, 2025));
            // A start of 01/06/2025 gives an end of 30/06/2025.
            Assert.Equal(new DateTime(2025, 6, 30), calculo.FinalFolha);
            Assert.Equal(TipoFolhaGerada.FolhaPagamento, calculo.TipoFolhaGerada);
            Assert.Equal(calculo.Id, SelecionaCalculo().Id);
        }

        [Fact]
        public void DefinirCalculoRecusaAno2050MesForaDoPeriodoECalculoExistente()
        {
            DefineCalculo("06/2025", "01/06/2025", "05/07/2025");
            DefineCalculo("01/2050", "01/01/2050", "05/02/2050");
            DefineCalculo("01/2019", "01/01/2019", "05/02/2019");
            DefineCalculo("06/2025", "01/06/2025", "05/07/2025");

            // 2050 is above the last allowed month and 2019 below the first. Repeating 06/2025 is
            // refused because it already exists, so only one such calculation remains.
            Assert.StartsWith("Competência deve ser menor ou igual ao campo \"Mês Final\"", ambiente.Mensagens[0]);
            Assert.StartsWith("Competência deve ser maior ou igual ao campo \"Mês Inicial\"", ambiente.Mensagens[1]);
            Assert.StartsWith("O cálculo Mensal de 06/2025 já existe", ambiente.Mensagens[2]);
            Assert.Single(CalculoBiz.Busca(new CalculoFiltro()), c => c.Competencia == new Competencia(6, 2025));
        }

        [Fact]
        public void FolhaNovaRecebeAlteraERemoveRubricasERecusaSemValorOuDeCodigoInexistente()
        {
            DefineCalculo("06/2025", "01/06/2025", "05/07/2025");
            SelecionaCalculo();
            Campo<FuncionarioTextBox>("funcionarioTextBox").Text = "5901";
            // Choosing employee 5901 fills in a base salary of 3500.
            Assert.Equal(3500m, Campo<WKValorTextBox>("salarioBaseTextBox").Valor);

            AdicionaRubrica("1", "3.500,00");
            // A zero value and the unknown code 99 are each refused with their own message, and
            // neither is added.
            AdicionaRubrica("2", "0,00");
            AdicionaRubrica("99", "400,00");
            Assert.Equal(new[] { "O valor calculado da rubrica deve ser informado.", "A rubrica deve ser informada." }, ambiente.Mensagens);
            AdicionaRubrica("2", "400,00");
            // Row 1 holds code 2, and altering it to 450 replaces its value. Removing row 0 then
            // leaves only event id 4202, the id code 2 was added as.
            Campo<WKGrid>("eventosCalculadosGrid").GridControl.Rows[1].Selected = true;
            Campo<WKValorTextBox>("valorTextBox").Text = "450,00";
            Campo<Button>("alterarButton").PerformClick();
            Assert.Equal(new[] { 3500m, 450m }, Rubricas.Select(r => r.ValorCalculado));
            Campo<WKGrid>("eventosCalculadosGrid").GridControl.Rows[0].Selected = true;
            Campo<Button>("removerButton").PerformClick();

            Assert.Equal(new ushort[] { 4202 }, Rubricas.Select(r => r.IdEvento));
        }

        [Fact]
        public void OKProcessaAFolhaEOutroOKGravaComAsBasesRecusandoINSSAcimaDoTeto()
        {
            DefineCalculo("06/2025", "01/06/2025", "05/07/2025");
            var calculo = SelecionaCalculo();
            Campo<FuncionarioTextBox>("funcionarioTextBox").Text = "5901";
            AdicionaRubrica("1", "3.500,00");
            AdicionaRubrica("2", "500,00");

            // The first OK only processes the payroll. Proventos are 3500 + 500 = 4000, which is
            // also the INSS base, FGTS is 320, or 8% of 4000, and nothing is saved yet.
            Controle.OKButton.PerformClick();
            Assert.True(Controle.Gravar);
            Assert.Equal(4000m, Campo<WKValorTextBox>("proventosTextBox").Valor);
            Assert.Equal(4000m, Controle.BaseINSS);
            Assert.Equal(320m, Campo<WKValorTextBox>("fgtsMesTextBox").Valor);
            Assert.Empty(new FolhaFuncionarioBiz(RadarInstance.EmpresaAtual).Busca(calculo));

            // A typed INSS contribution salary of 9000 is refused as over the ceiling. Then 3900
            // is accepted and saved as the INSS base, while the FGTS base stays at 4000.
            Campo<WKValorTextBox>("salContINSSTextBox").Text = "9.000,00";
            Controle.OKButton.PerformClick();
            Assert.Equal("O valor do Sal. Contr. INSS está ultrapassando o teto permitido.", ambiente.Mensagens.Last());
            Campo<WKValorTextBox>("salContINSSTextBox").Text = "3.900,00";
            Controle.OKButton.PerformClick();

            var folha = new FolhaFuncionarioBiz(RadarInstance.EmpresaAtual).Busca(calculo).Single();
            Assert.Equal(5901u, folha.IdFuncionario);
            Assert.Equal(3900m, folha.GetTotalizadores().Single(t => t.TipoAcumulador == TipoAcumulador.BaseINSS).ValorBase);
            Assert.Equal(4000m, folha.GetTotalizadores().Single(t => t.TipoAcumulador == TipoAcumulador.BaseFGTS).ValorAcumulado);
        }

        [Fact]
        public void EmpregadoDemitidoAntesAdmitidoDepoisOuDeOutraFilialERecusado()
        {
            // The calculation is limited to filial 1. Each typed code is refused in turn
            // (dismissed, admitted after the competence, other filial), and the box ends with no
            // employee.
            DefineCalculo("06/2025", "01/06/2025", "05/07/2025", "1");
            SelecionaCalculo();
            var funcionario = Campo<FuncionarioTextBox>("funcionarioTextBox");
            foreach (var codigo in new[] { "5903", "5902", "5904" })
                funcionario.Text = codigo;

            Assert.Equal(3, ambiente.Mensagens.Count);
            Assert.EndsWith("encontra-se demitido.", ambiente.Mensagens[0]);
            Assert.EndsWith("admitido após a competência informada.", ambiente.Mensagens[1]);
            Assert.EndsWith("não pertence às filiais definidas no cálculo.", ambiente.Mensagens[2]);
            Assert.Equal(0u, funcionario.IdFuncionario);
        }

        [Fact]
        public void VariasFolhasSaoProcessadasEGravadasEOEmpregadoListaSeusCalculos()
        {
            DefineCalculo("05/2025", "01/05/2025", "05/06/2025");
            DefineCalculo("06/2025", "01/06/2025", "05/07/2025");
            // Ordered by month, so index 0 is 05/2025 and index 1 is 06/2025.
            var calculos = CalculoBiz.Busca(new CalculoFiltro()).Where(c => c.Competencia.Ano == 2025).OrderBy(c => c.Competencia.Mes).ToArray();
            var parametros = new ParametrosComposicaoValores(RadarInstance.EmpresaAtual, new FolhaFuncionarioCollection(), calculos[1], null, null);
            // Sheets saved straight through ComposicaoValoresFolhaBiz: two employees with rubric
            // 4201 at 9000 in June, and one employee in May.
            foreach (var id in new uint[] { 5901, 5904 })
                parametros.FolhaFuncionarioCollection.Add(new FolhaFuncionario { IdFuncionario = id, EventosCalculados = { new EventoCalculado { IdEvento = 4201, ValorCalculado = 9000 } } });
            new ComposicaoValoresFolhaBiz(RadarInstance.EmpresaAtual).Grava(ref parametros);
            parametros = new ParametrosComposicaoValores(RadarInstance.EmpresaAtual, new FolhaFuncionarioCollection { new FolhaFuncionario { IdFuncionario = 5901 } }, calculos[0], null, null);
            new ComposicaoValoresFolhaBiz(RadarInstance.EmpresaAtual).Grava(ref parametros);

            SelecionaCalculo();
            // Every row of the control's grid is selected, so a single OK processes and saves all
            // the sheets.
            foreach (DataGridViewRow linha in Controle.Grid.GridControl.Rows)
                linha.Selected = true;
            Controle.OKButton.PerformClick();

            Assert.StartsWith("As rubricas calculadas foram processadas e gravadas", ambiente.Mensagens.Single());
            var folhas = new FolhaFuncionarioBiz(RadarInstance.EmpresaAtual).Busca(calculos[1]);
            // Each INSS base of 9000 is capped at 8157.41, as in BaseINSSProcessadaFicaNoTeto.
            Assert.All(folhas, f => Assert.Equal(8157.41m, f.GetTotalizadores().Single(t => t.TipoAcumulador == TipoAcumulador.BaseINSS).ValorBase));

            // The second tab lists employees; selecting one lists its calculations newest first,
            // June before May.
            Campo<WKTabControl>("treesTabControl").SelectedIndex = 1;
            var arvore = Controle.FuncionarioTreeView;
            arvore.SelectedNode = arvore.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.Contains("Diego Ramos"));
            Assert.Equal(new[] { calculos[1].Id, calculos[0].Id }, ((Calculo[]) Campo<CalculoGrid>("calculoGrid").DataSource).Select(c => c.Id));
        }

        [Fact]
        public void BaseFGTSAlteradaSubstituiOTotalizadorDoTotalAnteriorSenaoEntraNaBaseFGTS()
        {
            // Builds a sheet with the given totalizers and places it in the control's private
            // state, with employee 5901 as the one being edited. It then types a new FGTS base and
            // returns the sheet's totalizers.
            Func<Totalizador[], decimal, Totalizador[]> ajusta = (totalizadores, baseFGTS) =>
            {
                var folha = new FolhaFuncionario { IdFuncionario = 5901 };
                folha.AdicionaTotalizador(totalizadores);
                typeof(ComposicaoValoresUserControl).GetField("parametrosComposicao", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(Controle, new ParametrosComposicaoValores(RadarInstance.EmpresaAtual, new FolhaFuncionarioCollection { folha }, null, null, null));
                typeof(ComposicaoValoresUserControl).GetField("funcionarioEditado", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Controle, new Funcionario { Id = 5901 });
                Campo<WKValorTextBox>("salContINSSTextBox").Enabled = true;
                Campo<WKValorTextBox>("baseFGTSTextBox").Valor = baseFGTS;
                return Controle.ParametrosComposicaoValores.FolhaFuncionarioCollection.Single().GetTotalizadores();
            };

            // Both cases start from a total of 1500 and type 1600. With no BaseFGTS totalizer, the
            // single totalizer ends at 1600. With one, the difference of 100 goes to BaseFGTS
            // (1000 becomes 1100) and BaseFGTS13 stays at 500.
            var substituido = ajusta(new[] { new Totalizador { TipoAcumulador = TipoAcumulador.BaseFGTS13, ValorAcumulado = 1500 } }, 1600);
            var somado = ajusta(new[] { new Totalizador { TipoAcumulador = TipoAcumulador.BaseFGTS, ValorAcumulado = 1000 }, new Totalizador { TipoAcumulador = TipoAcumulador.BaseFGTS13, ValorAcumulado = 500 } }, 1600);

            Assert.Equal(1600m, substituido.Single().ValorAcumulado);
            Assert.Equal(new[] { 1100m, 500m }, somado.Select(t => t.ValorAcumulado));
        }

        [Fact]
        public void BaseINSSProcessadaFicaNoTeto()
        {
            var calculo = new Calculo { Competencia = new Competencia(6, 2025), TipoFolha = TipoFolha.FolhaMensal };
            var folha = new FolhaFuncionario { IdFuncionario = 5904, TipoFolha = TipoFolha.FolhaMensal, EventosCalculados = { new EventoCalculado { IdEvento = 4201, ValorCalculado = 9000 } } };
            var parametros = new ParametrosComposicaoValores(RadarInstance.EmpresaAtual, new FolhaFuncionarioCollection { folha }, calculo, null, null);

            // Processing keeps the accumulated 9000 but caps the INSS base value at 8157.41.
            new InternalImportaCalculoBiz().ProcessaFolha(ref parametros);

            var inss = folha.GetTotalizadores().Single(t => t.TipoAcumulador == TipoAcumulador.BaseINSS);
            Assert.Equal(9000m, inss.ValorAcumulado);
            Assert.Equal(8157.41m, inss.ValorBase);
        }

        /// <summary>
        /// Ferias needs month 12 or 13, and for 12/2025 payment by 20/12/2025, that day itself
        /// allowed. Rescisao needs a month below 12, and for 11/2025 payment by 30/11/2025.
        /// </summary>
        [Theory]
        [InlineData(TipoFolha.Ferias, "11/2025", "10/12/2025", "deve ser '12' ou '13'")]
        [InlineData(TipoFolha.Ferias, "12/2025", "21/12/2025", "não pode ser superior a '20/12/2025'")]
        [InlineData(TipoFolha.Rescisao, "12/2025", "10/11/2025", "deve ser inferior a '12'")]
        [InlineData(TipoFolha.Rescisao, "11/2025", "01/12/2025", "não pode ser superior a '30/11/2025'")]
        [InlineData(TipoFolha.Ferias, "12/2025", "20/12/2025", null)]
        public void MesEDataDePagamentoLimitadosPorTipo(TipoFolha tipo, string competencia, string pagamento, string erro)
        {
            // The dialog is built directly with Competencia.MinValue and the business object, with
            // no menu or company dialog involved.
            using (var dialogo = new DefinirPeriodoCalculoForm(Competencia.MinValue) { CalculoBiz = CalculoBiz })
            {
                var tipos = Campo<TipoFolhaComboBox>(dialogo, "tipoFolhaComboBox");
                // An empty filter is set before Ferias or Rescisao is chosen.
                tipos.Filtro = new string[0];
                tipos.TipoFolhaSelecionado = tipo;
                Campo<CompetenciaTextBox>(dialogo, "competenciaTextBox").Text = competencia;
                Campo<DataTextBox>(dialogo, "pagamentoTextBox").Text = pagamento;
                var mes = new CustomValidationEventArgs(null);
                var data = new CustomValidationEventArgs(null);
                // Both validators run with a null sender, and the first failing one, if any,
                // supplies the message.
                Chama(dialogo, "competenciaCustomValidator_CustomValidation", null, mes);
                Chama(dialogo, "dataPagamentoCustomValidator_CustomValidation", null, data);

                var falha = new[] { mes, data }.FirstOrDefault(e => !e.IsValid);
                // Passes only when a failure exists exactly when an error is expected; in that
                // case the failure's message must contain the expected text.
                Assert.Equal(erro, falha == null ? null : erro);
                if (erro != null)
                    Assert.Contains(erro, falha.ErrorMessage);
            }
        }
    }
}
