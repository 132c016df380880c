/*
 * Drives the benefits-calculation main form through its own UI under xUnit. The constructor gives
 * each test a fresh Ambiente and a shown MainForm, and each test then opens the first company. The
 * form is worked by clicking buttons and menu items, by setting private fields, and by invoking
 * private handlers found by name through reflection. Dialogs are handled by actions registered
 * with ambiente.Ao before the click that opens them; each action receives the form of that type.
 * ambiente.Resposta answers questions and ambiente.Mensagens records them. Results are checked
 * both on screen and in the stored calculation, read back through the business classes for a month
 * of 2024.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FPCalcBenef;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Objetos.Beneficios;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace FPCalcBenef.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of this class for every test, so each test gets its own
        /// Ambiente; Dispose releases it after the form.
        /// </summary>
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Nome = "Efetuar Cálculos de Benefícios" };
            RadarInstance.Modulo = Modulo.Beneficios;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            ambiente.Dispose();
        }

        /// <summary>
        /// Fields are found by name at run time, so renaming a private field of the form breaks
        /// these tests only when they run.
        /// </summary>
        private static T Campo<T>(object o, string nome) => Ambiente.Campo<T>(o, nome);

        /// <summary>
        /// Read afresh on every use, so after a view switch (such as the increments menu) it
        /// returns the control shown at that moment.
        /// </summary>
        private BeneficioUserControlBase Controle => Campo<BeneficioUserControlBase>(form, "controleAtual");

        private WKGrid Grid => Controle.Grid;

        /// <summary>
        /// Takes the first instance method, public or not, that has this name and as many
        /// parameters as args; overloads with the same count are not told apart. A null passed
        /// before other values becomes an element of args, so (c, "x", null, EventArgs.Empty) makes
        /// a two-argument call.
        /// </summary>
        private static void Chama(object o, string metodo, params object[] args)
            => o.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                .First(m => m.Name == metodo && m.GetParameters().Length == args.Length).Invoke(o, args);

        private void AbreEmpresa()
        {
            // The action for the company dialog is registered before the menu click that opens it;
            // it picks the first company listed and accepts.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>(form, "arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        /// <summary>Types the month, picks the employees and presses OK; the results window's rows are returned.</summary>
        private int Calcula(string mesAno, params uint[] funcionarios)
        {
            var c = Controle;
            // A null month leaves the period untouched, for recalculating a calculation already
            // opened in the editor with Seleciona.
            if (mesAno != null)
            {
                Campo<DataTextBox>(c, "mesAnoTextBox").Text = mesAno;
                // Setting Text does not raise Leave, so the handler that takes in the typed month
                // is invoked by hand.
                Chama(c, "mesAnoTextBox_Leave", null, EventArgs.Empty);
            }
            Campo<SelecaoFuncionariosControl>(c, "selecaoFuncionariosControl").Selecionados = funcionarios;
            // Stays -1 if the results window never opens during the OK click.
            int linhas = -1;
            // Any occurrences window opened by the calculation is closed without being read.
            ambiente.Ao<OcorrenciaForm>(f => f.Close());
            ambiente.Ao<ResultadoCalculoBeneficioForm>(f => { linhas = Campo<WKGrid>(f, "beneficiosGrid").RowCount; f.Close(); });
            Campo<Button>(c, "okButton").PerformClick();
            return linhas;
        }

        private void Seleciona(int linha)
        {
            // Clearing first leaves exactly one row selected, so the editor gets only that
            // calculation, which later Calcula(null, ...) calls and Exclui work on.
            Grid.GridControl.ClearSelection();
            Grid.GridControl.Rows[linha].Selected = true;
            Grid.Editor.EditaRegistros(Grid.GetSelecionados());
        }

        /// <summary>
        /// Gives null when no calculation is stored for that month of 2024;
        /// ExcluirCalculoAposConfirmacao relies on this.
        /// </summary>
        private CalculoBeneficio Calculo(int mes) => new CalculoBeneficioBiz(RadarInstance.EmpresaAtual).Existe(new MesAno(mes, 2024));

        /// <summary>
        /// Reads what was stored, not what the screen shows, so asserts on it check what the
        /// calculation saved.
        /// </summary>
        private BeneficioCalculadoValores[] Valores(int mes) => new BeneficioFuncionarioBiz(RadarInstance.EmpresaAtual).LeCalculado(Calculo(mes)).GetFuncionarios();

        [Fact]
        public void AbrirEmpresaMostraPeriodoEListaCalculos()
        {
            AbreEmpresa();
            Calcula("05/2024", 101);

            // The first form is closed and a new one is built and its company initialised, so the
            // tree and the list must come from stored data.
            form.Dispose();
            var outro = (MainForm) new RadarWinApp().CriaMainForm(typeof(MainForm));
            outro.Show();
            RadarInstance.InicializaEmpresa();
            var tree = Campo<CompetenciaTreeView>(outro, "competenciaTreeView");
            Assert.Contains("2020", string.Join(" ", tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text)));
            Assert.Equal(1, Campo<BeneficioUserControlBase>(outro, "controleAtual").Grid.RowCount);
            outro.Dispose();
        }

        [Fact]
        public void NovoCalculoGravaOsValoresEMostraOResultado()
        {
            AbreEmpresa();

            // Two employees in one month make one calculation, hence one grid row; the results
            // window shows four lines, one per calculated value, the dependant's included.
            int linhas = Calcula("05/2024", 101, 102);

            Assert.Equal(1, Grid.RowCount);
            // Holder's VA (600, credit), health plan (400 less 50%), the dependant's (250 less 20%); 102: pension (300 less 50%).
            var ana = Valores(5).Single(v => v.IdFuncionario == 101);
            // The plan's 400 at 50% gives 200, the second value. The dependant's 250 less 20% is
            // also 200, kept in Dependentes of benefit 102. Employee 102's pension of 300 at 50%
            // gives 150.
            Assert.Equal(new[] { 600m, 200m }, ana.Select(b => b.ValorCalculado));
            Assert.Equal(200m, ana.Single(b => b.IdBeneficio == 102).Dependentes.Single().ValorCalculado);
            Assert.Equal(150m, Valores(5).Single(v => v.IdFuncionario == 102).First().ValorCalculado);
            Assert.Equal(4, linhas);
        }

        [Theory]
        [InlineData(DialogResult.No, false)]
        [InlineData(DialogResult.Yes, true)]
        public void RecalcularSemUmEmpregadoPerguntaSeMantemOAnterior(DialogResult resposta, bool mantido)
        {
            AbreEmpresa();
            Calcula("05/2024", 101, 102);
            Seleciona(0);
            // Set before the recalculation, because the question about employees left out of the
            // selection is asked during the OK click.
            ambiente.Resposta = resposta;

            // Recalculating the opened May calculation with only 101 leaves 102 out. Yes keeps
            // 102's stored values and its place in FuncionariosCalculados; No removes both.
            Calcula(null, 101);

            Assert.Contains(ambiente.Mensagens, m => m.Contains("retirados da seleção"));
            Assert.Equal(mantido, Valores(5).Any(v => v.IdFuncionario == 102));
            Assert.Equal(mantido, Calculo(5).FuncionariosCalculados.Contains(102));
        }

        [Fact]
        public void ResultadoPorCtrlHFiltraPorEmpregado()
        {
            AbreEmpresa();
            Calcula("05/2024", 101, 102);
            // Only a selected row is needed here: Ctrl+H opens the results window without the
            // calculation being opened in the editor.
            Grid.GridControl.Rows[0].Selected = true;
            int todas = -1, filtradas = -1;
            ambiente.Ao<ResultadoCalculoBeneficioForm>(f =>
            {
                todas = Campo<WKGrid>(f, "beneficiosGrid").RowCount;
                // AtualizaGrid is called after the ids are set so that the filter applies; of the
                // four lines only 102's single pension line remains.
                Campo<FuncionarioTextBoxSelecaoMultipla>(f, "funcionarioTextBox").SetIdsSelecionados(new uint[] { 102 });
                Chama(f, "AtualizaGrid");
                filtradas = Campo<WKGrid>(f, "beneficiosGrid").RowCount;
                f.Close();
            });

            // Calls the grid's two-parameter OnKeyDown (sender and key event) through reflection
            // to deliver Ctrl+H.
            Chama(Grid, "OnKeyDown", null, new KeyEventArgs(Keys.H | Keys.Control));

            Assert.Equal(4, todas);
            Assert.Equal(1, filtradas);
        }

        [Fact]
        public void ResultadoComDependenteExcluidoDepoisDoCalculoMostraAsLinhas()
        {
            // Helena's son gets an id of his own, is enrolled in the health plan, and is removed after the calculation.
            var helena = Repositorio.Le<Funcionario>(1, 101);
            // Id 7 is the value the plan's Dependentes list below refers to, which enrols this
            // dependant in plan 102.
            helena.InformacaoAdicionalFolha.Dependentes[0].Id = 7;
            Repositorio.Grava(1, 101, helena);
            var plano = Repositorio.Le<BeneficioFuncionario>(1, 102);
            plano.Dependentes = new System.Collections.Generic.List<uint> { 7 };
            Repositorio.Grava(1, 102, plano);
            AbreEmpresa();
            Calcula("05/2024", 101, 102);
            // The dependant is removed after the calculation; the results window must still show
            // all four stored lines, the dependant's among them.
            helena.InformacaoAdicionalFolha.Dependentes.Clear();
            Repositorio.Grava(1, 101, helena);
            Grid.GridControl.Rows[0].Selected = true;
            int linhas = -1;
            ambiente.Ao<ResultadoCalculoBeneficioForm>(f => { linhas = Campo<WKGrid>(f, "beneficiosGrid").RowCount; f.Close(); });

            Chama(Grid, "OnKeyDown", null, new KeyEventArgs(Keys.H | Keys.Control));

            Assert.Equal(4, linhas);
        }

        [Fact]
        public void ExcluirCalculoAposConfirmacao()
        {
            AbreEmpresa();
            Calcula("05/2024", 101);
            Seleciona(0);

            // No Resposta is set, so the confirmation question gets Ambiente's default answer,
            // under which the asserts show the deletion goes ahead.
            Assert.True(Controle.Editor.Exclui());

            Assert.Contains(ambiente.Mensagens, m => m.Contains("Tem certeza"));
            Assert.Equal(0, Grid.RowCount);
            Assert.Null(Calculo(5));
        }

        [Fact]
        public void AcrescimosCalculadosNaVisaoDeAcrescimos()
        {
            AbreEmpresa();
            Calcula("05/2024", 101);
            // Switches to the increments view; from here on Controle and Grid return that view's
            // control, where deleting is disabled.
            Campo<MenuItem>(form, "exibirCalculoAcrescimoMenuItem").PerformClick();
            Assert.False(Campo<MenuItem>(form, "editarExcluirMenuItem").Enabled);
            Seleciona(0);

            // Recalculating the opened calculation in this view stores an increment of 50 on
            // benefit 101 for the only employee.
            Calcula(null, 101);

            var va = Valores(5).Single().Single(b => b.IdBeneficio == 101);
            Assert.Equal(50m, va.Acrescimos.Single().ValorCalculado);
        }

        [Theory]
        [InlineData("05/2024", "Já existe")]
        [InlineData("12/2023", "bloqueio")]
        [InlineData("01/2031", "Mês Final")]
        [InlineData("06/2024", "Nenhum empregado")]
        public void CalculoRecusado(string mesAno, string mensagem)
        {
            AbreEmpresa();
            Calcula("05/2024", 101);
            // OnInclusao starts a new calculation, so each case is a fresh inclusion refused for
            // its own reason (a month already calculated, a blocked month, a month past the final
            // one, no employee selected); the grid keeps only May's row.
            Controle.Editor.OnInclusao();

            Calcula(mesAno, mesAno == "06/2024" ? new uint[0] : new uint[] { 101 });

            Assert.Contains(ambiente.Mensagens, m => m.Contains(mensagem));
            Assert.Equal(1, Grid.RowCount);
        }

        [Fact]
        public void ExcluirRecusadoAteOMesDeBloqueio()
        {
            AbreEmpresa();
            Calcula("05/2024", 101);
            var empresa = Repositorio.Le<Empresa>(0, 1);
            // The block ends at May 2024 itself and deleting May is refused, so the block includes
            // its last month.
            empresa.BloquearAte = new MesAno(5, 2024);
            Repositorio.Grava(0, 1, empresa);
            Seleciona(0);

            Assert.False(Controle.Editor.Exclui());

            Assert.Contains(ambiente.Mensagens, m => m.Contains("Não é permitido excluir"));
            Assert.NotNull(Calculo(5));
        }

        [Fact]
        public void VisualizarTodasSoComCopiaEscritorioECalculoColetivoMostraSoAEmpresaAberta()
        {
            // A second company with one employee, 201, so that the collective calculation has
            // another company to reach.
            Repositorio.Grava(0, 2, new Empresa { Id = 2, Codigo = 2, Nome = "Filial Escritório", InicioMovimentacao = new MesAno(1, 2020), TerminoMovimentacao = new MesAno(12, 2030), BloquearAte = new MesAno(12, 2023) });
            Repositorio.Grava(2, 201, new Funcionario { Id = 201, Codigo = 201, Nome = "Outra", DataAdmissao = new DateTime(2020, 1, 1) });
            AbreEmpresa();
            var menu = new ContextMenu();
            Chama(Grid, "OnContextMenu", menu);
            Assert.DoesNotContain(menu.MenuItems.Cast<MenuItem>(), m => m.Text.StartsWith("Visualizar Todas"));
            // Each OnContextMenu call fills the menu passed to it, so a new menu shows whether the
            // office-copy setting saved here adds Visualizar Todas.
            Repositorio.Grava(1, 1, new RadarPersonalizacaoBaseInfo { CopiaEscritorio = true });
            menu = new ContextMenu();
            Chama(Grid, "OnContextMenu", menu);
            Assert.Contains(menu.MenuItems.Cast<MenuItem>(), m => m.Text.StartsWith("Visualizar Todas"));

            var selecao = Campo<SelecaoFuncionariosControl>(Controle, "selecaoFuncionariosControl");
            // With multi-company selection on and no ids passed, company 2's stored May
            // calculation holds 201, while the grid still shows only the open company's single
            // row.
            selecao.HabilitarMultiEmpresa = true;
            selecao.MultiEmpresa = true;
            Calcula("05/2024");

            Assert.Equal(1, Grid.RowCount);
            Assert.Equal(new uint[] { 201 }, new CalculoBeneficioBiz(Repositorio.Le<Empresa>(0, 2)).Existe(new MesAno(5, 2024)).GetFuncionariosCalculados());
        }

        [Fact]
        public void TelaRecusadaSemNenhumaDasPermissoes()
        {
            AbreEmpresa();
            Assert.True(form.PossuiPermissao());
            // ToList takes the matches before any deletion, so the repository is not changed while
            // Lista's result is being walked; once every FPMntCalcPerda permission is gone,
            // PossuiPermissao turns false.
            foreach (var p in Repositorio.Lista<Permissao>(0).Where(p => p.Nome.StartsWith("FPMntCalcPerda")).ToList())
                Repositorio.Exclui<Permissao>(0, p.Id);

            Assert.False(form.PossuiPermissao());
        }
    }
}
