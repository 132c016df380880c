/*
 * UI tests for the salary-adjustment main form. The constructor moves focus away from the
 * departments box and then opens the first company. Controle is read from the form's controleAtual
 * field on every access. The employee list comes from the editor's DataSource. Tests select an
 * employee row, add or change a salary in its salary grid, and press the control's accept button.
 * They then check the salary movement through FuncionarioBiz, the ReajusteSalarial records, and
 * the 'Advertencia' rows read directly from the Log table.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FPReaSal;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace FPReaSal.Tests
{
    public class MainFormTests : System.IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Reajustes Salariais", Nome = "Reajustes Salariais" };
            RadarInstance.Modulo = Modulo.ModuleReaSal;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            // As a click on the toolbar does, the focus leaves the departments box before a company is open.
            Ambiente.Campo<Control>(form, "departamentoTextBox").Select();
            // Selecting the grid is what takes the focus from the departments box.
            Grid.Select();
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

        /// <summary>
        /// A property, so the field is read again on every use.
        /// </summary>
        private IndividualUserControl Controle => Ambiente.Campo<IndividualUserControl>(form, "controleAtual");

        private WKGrid Grid => Controle.Grid;

        /// <summary>
        /// The non-generic DataSource is cast item by item to the simplified employee type.
        /// </summary>
        private List<FuncionarioSimplificado> Lista => ((System.Collections.IEnumerable) Controle.Editor.DataSource).Cast<FuncionarioSimplificado>().ToList();

        private void Seleciona(uint id)
        {
            // FindIndex returns -1 for an id that is not listed, and Rows[-1] then throws.
            int linha = Lista.FindIndex(f => f.Id == id);
            Grid.GridControl.Rows[linha].Selected = true;
        }

        /// <summary>
        /// Opens its own connection and returns the Acao of every Advertencia log row, in Id order.
        /// </summary>
        private static List<string> Logs()
        {
            var acoes = new List<string>();
            using (var conexao = Repositorio.Abre())
            using (var comando = new Mono.Data.Sqlite.SqliteCommand("SELECT Acao FROM Log WHERE Tipo = 'Advertencia' ORDER BY Id", conexao))
            using (var leitor = comando.ExecuteReader())
                while (leitor.Read())
                    acoes.Add(leitor.GetString(0));
            return acoes;
        }

        private void AdicionaSalario(decimal valor)
        {
            // Branch 1, dated 1 March 2025, with the given value.
            Ambiente.Campo<WK.Windows.Forms.NumericTextBox<ushort>>(Controle, "filialTextBox").Valor = 1;
            Ambiente.Campo<DataTextBox>(Controle, "dataTextBox").Data = new System.DateTime(2025, 3, 1);
            Ambiente.Campo<WKValorTextBox>(Controle, "valorTextBox").Valor = valor;
            Ambiente.Campo<WKButton>(Controle, "adicionarButton").PerformClick();
        }

        private void Ok() => Controle.AcceptButton.PerformClick();

        [Fact]
        public void AbrirEmpresaListaOsEmpregados()
        {
            Assert.Contains(Lista, f => f.Nome == "Gustavo Pereira");
            Assert.Equal(Lista.Count, Grid.RowCount);
        }

        [Fact]
        public void EscolherEmpregadoMostraSeusSalarios()
        {
            Seleciona(5501);

            // Once an employee is selected, the editor's current record is the full Funcionario.
            Assert.IsType<Funcionario>(Controle.Editor.RegistroAtual.Editado);
            var salarios = Ambiente.Campo<WKGrid>(Controle, "salariosGrid");
            Assert.Equal(1, salarios.RowCount);
            Assert.Equal("55 - Gustavo Pereira", Ambiente.Campo<Label>(Controle, "funcionarioLabel").Text);
        }

        [Fact]
        public void NovoSalarioGravaMovimentoLogEReajuste()
        {
            Seleciona(5501);
            AdicionaSalario(3300m);
            Ok();

            var biz = new FuncionarioBiz(RadarInstance.EmpresaAtual);
            var movimento = biz.LeMovimento(biz.Le(5501u));
            // The new salary follows the existing 3000 and gets a real reajuste code, not
            // MinValue.
            Assert.Equal(new[] { 3000m, 3300m }, movimento.GetSalarios().Select(s => s.Valor));
            Assert.NotEqual(ChaveComposta.MinValue, movimento.GetSalarios()[1].CodigoReajusteSalarial);
            Assert.Single(Repositorio.Lista<ReajusteSalarial>(RadarInstance.EmpresaAtual.Id));
            // One save writes two warning log rows.
            Assert.Equal(2, Logs().Count);
            // The listed entry is replaced by one equal to the employee as now saved.
            Assert.Contains(new FuncionarioSimplificado(biz.Le(5501u)), Lista);
        }

        [Fact]
        public void SalarioAlteradoGravaNovoReajusteELog()
        {
            Seleciona(5502);
            AdicionaSalario(4620m);
            Ok();
            Grid.GridControl.ClearSelection();
            Seleciona(5502);
            Ambiente.Campo<WKGrid>(Controle, "salariosGrid").GridControl.Rows[1].Selected = true;
            Ambiente.Campo<WKValorTextBox>(Controle, "valorTextBox").Valor = 4700m;
            // The second salary, added and saved above, is changed again.
            Ambiente.Campo<WKButton>(Controle, "alterarButton").PerformClick();
            Ok();

            var biz = new FuncionarioBiz(RadarInstance.EmpresaAtual);
            var salario = biz.LeMovimento(biz.Le(5502u)).GetSalarios()[1];
            var reajustes = Repositorio.Lista<ReajusteSalarial>(RadarInstance.EmpresaAtual.Id);
            Assert.Equal(4700m, salario.Valor);
            Assert.Equal(2, reajustes.Count);
            // The changed salary points at the newest reajuste.
            Assert.Equal(reajustes.Max(r => r.Codigo), salario.CodigoReajusteSalarial);
            // Two saves give four log rows.
            Assert.Equal(4, Logs().Count);
        }

        [Fact]
        public void PrimeiroSalarioAlteradoGravaReajuste()
        {
            Seleciona(5501);
            Ambiente.Campo<WKGrid>(Controle, "salariosGrid").GridControl.Rows[0].Selected = true;
            Ambiente.Campo<WKValorTextBox>(Controle, "valorTextBox").Valor = 3100m;
            // Changing the first, pre-existing salary also creates a reajuste and links it.
            Ambiente.Campo<WKButton>(Controle, "alterarButton").PerformClick();
            Ok();

            var biz = new FuncionarioBiz(RadarInstance.EmpresaAtual);
            var reajuste = Assert.Single(Repositorio.Lista<ReajusteSalarial>(RadarInstance.EmpresaAtual.Id));
            Assert.Equal(reajuste.Codigo, biz.LeMovimento(biz.Le(5501u)).GetSalarios()[0].CodigoReajusteSalarial);
        }

        [Fact]
        public void SegundoOkSemAlteracaoNaoGravaOutroReajuste()
        {
            Seleciona(5501);
            AdicionaSalario(3300m);
            Ok();
            // A second OK with nothing changed creates no new reajuste.
            Ok();

            var biz = new FuncionarioBiz(RadarInstance.EmpresaAtual);
            var reajuste = Assert.Single(Repositorio.Lista<ReajusteSalarial>(RadarInstance.EmpresaAtual.Id));
            Assert.Equal(reajuste.Codigo, biz.LeMovimento(biz.Le(5501u)).GetSalarios()[1].CodigoReajusteSalarial);
            // Grid column 3 shows the reajuste code as text.
            Assert.Equal(reajuste.Codigo.ToString(), Ambiente.Campo<WKGrid>(Controle, "salariosGrid").GridControl.Rows[1].Cells[3].Value);
        }

        [Fact]
        public void GravarSemAlteracaoNaoEscreveLog()
        {
            Seleciona(5502);
            // OK with nothing changed writes neither a log row nor a reajuste.
            Ok();

            Assert.Empty(Logs());
            Assert.Empty(Repositorio.Lista<ReajusteSalarial>(RadarInstance.EmpresaAtual.Id));
        }

        [Fact]
        public void DepartamentosListamSoSeusEmpregadosComDemitidos()
        {
            var departamentos = Ambiente.Campo<DepartamentoTextBoxSelecaoMultipla>(form, "departamentoTextBox");
            departamentos.Text = "4601";
            // The Validated handler is invoked by reflection because setting Text raises no focus
            // change in the test.
            typeof(MainForm).GetMethod("departamentoTextBox_Validated", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { departamentos, System.EventArgs.Empty });

            // After filtering by department 4601, employee 5503 is listed and 5502 is not.
            Assert.Contains(Lista, f => f.Id == 5503);
            Assert.DoesNotContain(Lista, f => f.Id == 5502);
            Assert.Equal(Lista.Count, Grid.RowCount);
        }
    }
}
