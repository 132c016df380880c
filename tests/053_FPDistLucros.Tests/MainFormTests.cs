/*
 * UI tests for the profit-distribution main form. The constructor builds the form as the program's
 * entry point does and opens the first company through an automatic answer to AbrirEmpresaForm. It
 * keeps the employee user control, whose private fields are reached by name. Tests type a year and
 * an employee, then add, change or remove monthly values and press OK. They compare the grid rows,
 * rendered as text, with what DistribuicaoLucrosBiz reads back for 2024. Rows mix values entered
 * by hand ("Manual") with values from the payroll ("Folha"), and payroll rows cannot be edited.
 */
using System.Linq;
using System.Windows.Forms;
using FPDistLucros;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Xunit;

namespace FPDistLucros.Tests
{
    public class MainFormTests : System.IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;
        private readonly EmpregadoUserControl controle;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Distribuição de Lucros", Nome = "Distribuição de Lucros" };
            // The module is set before the form is created.
            RadarInstance.Modulo = Modulo.DistribuicaoLucros;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            controle = Ambiente.Campo<EmpregadoUserControl>(form, "empregadoUserControl");
            // Registered before the menu click, so when the company dialog opens it picks the
            // first company and confirms.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Ambiente.Campo<MenuItem>(form, "arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        public void Dispose()
        {
            // PeriodoDeLancamentosECriticado sets this variable, so it is cleared here to keep
            // later tests from having their periods checked.
            System.Environment.SetEnvironmentVariable("CriticarPeriodoLancamentos", null);
            form.Dispose();
            ambiente.Dispose();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(controle, nome);

        private WKGrid Grid => Campo<WKGrid>("valoresGrid");

        /// <summary>
        /// Each row as its cells joined by spaces, for example "07/2024 800,00 Manual": month,
        /// value and origin.
        /// </summary>
        private string[] Linhas => Grid.GridControl.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();

        /// <summary>
        /// The saved record for 2024, or null when there is none.
        /// </summary>
        private DistribuicaoLucros Gravada(uint funcionario) => new DistribuicaoLucrosBiz(RadarInstance.EmpresaAtual).Le(2024, funcionario);

        /// <summary>
        /// The year goes in first: the employee box stays read-only until a year is given.
        /// </summary>
        private void Escolhe(string ano, uint funcionario)
        {
            Campo<WKTextBox>("anoTextBox").Text = ano;
            Campo<FuncionarioTextBox>("funcionarioTextBox").Text = funcionario.ToString();
        }

        private void Seleciona(int linha) => Grid.GridControl.Rows[linha].Selected = true;

        private void Informa(string competencia, string valor, string botao)
        {
            Campo<DataTextBox>("competenciaTextBox").Text = competencia;
            Campo<WKValorTextBox>("valorTextBox").Text = valor;
            Campo<WKButton>(botao).PerformClick();
        }

        [Fact]
        public void EmpregadoMostraValoresManuaisEDaFolha()
        {
            Assert.True(Campo<FuncionarioTextBox>("funcionarioTextBox").ReadOnly);
            Escolhe("2024", 5301);

            Assert.Equal("Helena Duarte", Campo<Label>("labelDescricaoNome").Text);
            // The manual July row comes before the March payroll row, so manual rows are listed
            // ahead of payroll rows.
            Assert.Equal(new[] { "07/2024 800,00 Manual", "03/2024 2.500,00 Folha" }, Linhas);
        }

        [Fact]
        public void IncluiAlteraERemoveValoresEGrava()
        {
            // Added rows go to the end, giving 07, 03, 09 and 10. Row 0 (July) is changed to
            // 08/2024 at 850, and row 3 (October) is removed, so 08 and 09 are saved.
            Escolhe("2024", 5301);
            Informa("09/2024", "1.000,00", "adicionarButton");
            Informa("10/2024", "300,00", "adicionarButton");
            Seleciona(0);
            Informa("08/2024", "850,00", "alterarButton");
            // Without this, row 0 would still be selected together with row 3.
            Grid.GridControl.ClearSelection();
            Seleciona(3);
            Campo<WKButton>("removerButton").PerformClick();
            Campo<Button>("okButton").PerformClick();

            Assert.Empty(ambiente.Mensagens);
            Assert.Equal(new[] { new MesAno(8, 2024), new MesAno(9, 2024) }, Gravada(5301).GetValores().Select(v => v.MesAno));
            // After OK the form clears the year and empties the list.
            Assert.Equal("", Campo<WKTextBox>("anoTextBox").Text);
            Assert.Empty(Linhas);

            Escolhe("2024", 5301);
            // Once reloaded, the manual rows come back in month order, ahead of the payroll row.
            Assert.Equal(new[] { "08/2024 850,00 Manual", "09/2024 1.000,00 Manual", "03/2024 2.500,00 Folha" }, Linhas);
        }

        [Fact]
        public void ValorDaFolhaNaoPodeSerAlteradoNemRemovido()
        {
            Escolhe("2024", 5301);
            // Row 1 is the payroll row.
            Seleciona(1);
            Assert.False(Campo<WKButton>("alterarButton").Enabled);
            Assert.False(Campo<WKButton>("removerButton").Enabled);
            // Calling the editor's Remove directly also leaves the payroll row in place.
            Campo<ItensEditor>("valoresItensEditor").Remove();
            Assert.Equal(2, Grid.RowCount);
        }

        [Fact]
        public void ExcluiOsValoresDoAnoAposConfirmar()
        {
            Escolhe("2024", 5301);
            Ambiente.Campo<MenuItem>(form, "editarExcluirMenuItem").PerformClick();

            // Only the confirmation question is shown; after it, the saved record and the rows are
            // gone.
            Assert.Equal(new[] { "Tem certeza que deseja excluir estes valores de distribuição de lucros?" }, ambiente.Mensagens);
            Assert.Null(Gravada(5301));
            Assert.Empty(Linhas);
        }

        [Fact]
        public void EmpregadoSemDireitoEPerguntado()
        {
            Escolhe("2024", 5302);
            Informa("05/2024", "100,00", "adicionarButton");
            // Answering No leaves nothing saved; answering Yes saves anyway.
            ambiente.Resposta = DialogResult.No;
            Campo<Button>("okButton").PerformClick();

            Assert.Contains("Empregado com vínculo '10' não possui direito", ambiente.Mensagens.Single());
            Assert.Null(Gravada(5302));

            ambiente.Resposta = DialogResult.Yes;
            Campo<Button>("okButton").PerformClick();
            Assert.NotNull(Gravada(5302));

            Escolhe("2024", 5302);
            Informa("06/2024", "50,00", "adicionarButton");
            Campo<Button>("okButton").PerformClick();
            // Still two messages, so saving the employee again asks nothing new.
            Assert.Equal(2, ambiente.Mensagens.Count);
            Assert.Equal(2, Gravada(5302).GetValores().Length);
        }

        [Fact]
        public void ConfiguraAsColunasDaLista()
        {
            Escolhe("2024", 5301);
            var menu = Ambiente.Campo<MenuItem>(form, "exibirConfigurarListaMenuItem");
            menu.PerformSelect();
            Assert.Equal(new[] { "Competência", "Valor", "Origem" }, menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
            // Item 2 is Origem; clicking it drops that column, leaving 2 of the 3.
            menu.MenuItems[2].PerformClick();
            Assert.Equal(2, Grid.GridControl.Columns.Count);
        }

        [Fact]
        public void CompetenciaForaDoAnoERecusada()
        {
            Escolhe("2024", 5301);
            Informa("01/2025", "10,00", "adicionarButton");
            Assert.Equal(new[] { "Competência informada deve pertencer ao ano informado." }, ambiente.Mensagens);
            Assert.Equal(2, Grid.RowCount);
        }

        [Fact]
        public void AnoVazioERecusado()
        {
            Escolhe("2024", 5301);
            Campo<WKTextBox>("anoTextBox").Text = "";
            Informa("01/2024", "10,00", "adicionarButton");
            Assert.Contains("O campo 'Ano Calendário' deve ser informado.", ambiente.Mensagens);
            Assert.Empty(Linhas);
        }

        [Fact]
        public void PeriodoDeLancamentosECriticado()
        {
            // Period checks are turned on, with the company starting in 02/2024 and entries locked
            // up to 07/2024.
            System.Environment.SetEnvironmentVariable("CriticarPeriodoLancamentos", "true");
            var empresa = Repositorio.Le<Empresa>(0, 1);
            empresa.InicioMovimentacao = new MesAno(2, 2024);
            empresa.BloquearAte = new MesAno(7, 2024);
            Repositorio.Grava(0, 1, empresa);

            Escolhe("2024", 5301);
            // 01/2024 is before the start, 07/2024 falls in the locked range, and changing the
            // July row is refused; each gives one message, and the rows stay as they were.
            Informa("01/2024", "10,00", "adicionarButton");
            Informa("07/2024", "10,00", "adicionarButton");
            Seleciona(0);
            Informa("05/2024", "10,00", "alterarButton");

            Assert.Equal(3, ambiente.Mensagens.Count);
            Assert.Contains("Mês Inicial", ambiente.Mensagens[0]);
            Assert.Contains("maior que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais (07/2024)", ambiente.Mensagens[1]);
            Assert.StartsWith("Não é permitido alterar", ambiente.Mensagens[2]);
            Assert.Equal(new[] { "07/2024 800,00 Manual", "03/2024 2.500,00 Folha" }, Linhas);
        }

        [Fact]
        public void AnoSemRegistroMostraValoresDaFolha()
        {
            // With the saved record deleted, only the payroll value is left.
            new DistribuicaoLucrosBiz(RadarInstance.EmpresaAtual).Exclui(Gravada(5301));
            Escolhe("2024", 5301);
            Assert.Equal(new[] { "03/2024 2.500,00 Folha" }, Linhas);
        }

        [Fact]
        public void TrocarOAnoLimpaEmpregadoELista()
        {
            Escolhe("2024", 5301);
            // Any change of year, even a partial one like "202", clears the employee and the list
            // and locks the box again.
            Campo<WKTextBox>("anoTextBox").Text = "202";
            Assert.Equal("", Campo<FuncionarioTextBox>("funcionarioTextBox").Text);
            Assert.True(Campo<FuncionarioTextBox>("funcionarioTextBox").ReadOnly);
            Assert.Empty(Linhas);
        }
    }
}
