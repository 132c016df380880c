/*
 * Drives the revenue-by-branch main form end to end. The constructor builds the application and
 * shows the form. Each test then opens the first company by preparing the open-company dialog's
 * answer before clicking the menu. It types into the branch box and the revenue user control,
 * raising Validated by reflection where the form reacts to a finished edit, and clicks the
 * control's buttons. Results are checked both on screen and through ReceitaBrutaBiz, which reads
 * what was actually stored. Messages the form shows are collected in ambiente.Mensagens, so
 * refusals are asserted by their text and their order.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace FPRecBruta.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// The test harness: its Mensagens list records the messages shown during a test, and
        /// disposing it ends the test's environment.
        /// </summary>
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Nome = "Simples Nacional - Receita Bruta Atividades Anexo IV" };
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            // The module is assigned before the form is created. Show raises the form's Load, so
            // its controls and grids are filled before a test reads them.
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
        }

        public void Dispose()
        {
            // The form is disposed before the harness it was created in.
            form.Dispose();
            ambiente.Dispose();
        }

        /// <summary>
        /// Looks up a named control of the main form. Uc does the same inside the revenue user
        /// control, whose fields belong to that control rather than to the form.
        /// </summary>
        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private ReceitaBrutaUserControl Receitas => Campo<ReceitaBrutaUserControl>("receitaBrutaUserControl");

        private T Uc<T>(string nome) => Ambiente.Campo<T>(Receitas, nome);

        private WKGrid Grid => Campo<WKGrid>("receitasGrid");

        /// <summary>
        /// OnValidated is protected, so reflection raises Validated on a control without moving
        /// focus. The form's reactions to a finished edit, such as loading a branch or recomputing
        /// the factor, run from that event.
        /// </summary>
        private static void Validado(Control control) =>
            typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });

        private void AbreEmpresa()
        {
            // The dialog's handling is set up before the menu click that opens it. It picks the
            // first listed company and accepts, so opening needs no user input.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        private void Filial(ushort id)
        {
            var filial = Campo<FilialTextBox>("filialTextBox");
            filial.IdFilial = id;
            // Setting IdFilial alone does not load anything. Raising Validated makes the form load
            // or clear the branch's months, as Filial(0) does in the clearing test.
            Validado(filial);
        }

        /// <summary>Types a month into the fields (the factor follows the total) and presses the button.</summary>
        private void Mes(string mesAno, string anexoIV, string total, string botao = "adicionarButton")
        {
            Uc<DataTextBox>("mesAnoTextBox").Text = mesAno;
            Uc<WKValorTextBox>("receitaBrutaTextBox").Text = anexoIV;
            Uc<WKValorTextBox>("receitaBrutaTotalTextBox").Text = total;
            // Validating the total is what recomputes the factor from the two values. It happens
            // after both are typed and before the button reads the fields.
            Validado(Uc<WKValorTextBox>("receitaBrutaTotalTextBox"));
            Uc<Button>(botao).PerformClick();
        }

        private void SelecionaMes(int linha) => Uc<WKGrid>("receitasBrutasGrid").GridControl.Rows[linha].Selected = true;

        private void Ok() => Campo<Button>("okButton").PerformClick();

        /// <summary>
        /// Reads the stored data rather than the form. It finds the branch among those with revenue
        /// and returns its months. When the branch has none it returns an empty array, so
        /// Assert.Empty works after a refused save or a delete.
        /// </summary>
        private static ReceitaBruta[] Gravadas(ushort filial) =>
            new ReceitaBrutaBiz(RadarInstance.EmpresaAtual).BuscaFilial().FirstOrDefault(f => f.Id == filial)?.GetReceitasBrutas() ?? new ReceitaBruta[0];

        [Fact]
        public void AbrirEmpresaListaAsFiliaisComReceita()
        {
            AbreEmpresa();

            // Only one branch has stored revenue when the company opens, so the grid shows just
            // that branch, with its code in column 0 and its name in column 1.
            Assert.Equal(1, Grid.RowCount);
            Assert.Equal("3401", Grid.GridControl.Rows[0].Cells[0].Value);
            Assert.Equal("Filial Centro", Grid.GridControl.Rows[0].Cells[1].Value);
        }

        [Fact]
        public void FilialSemRegistroIncluiMesesComOFator()
        {
            AbreEmpresa();
            // The test expects the control to be disabled for this branch and enabled for the next
            // one, which has no months yet.
            Filial(3403);
            Assert.False(Receitas.Enabled);

            Filial(3402);
            Assert.True(Receitas.Enabled);
            Mes("03/2024", "2.000,00", "8.000,00");
            Mes("04/2024", "1.000,00", "3.000,00");
            Ok();

            Assert.Empty(ambiente.Mensagens);
            var gravadas = Gravadas(3402);
            Assert.Equal(new[] { new MesAno(3, 2024), new MesAno(4, 2024) }, gravadas.Select(r => r.MesAno));
            // The factor is the Anexo IV share of the total, in percent. 2.000/8.000 gives 25, and
            // 1.000/3.000 gives 33.33, rounded to two decimals.
            Assert.Equal(new[] { 25m, 33.33m }, gravadas.Select(r => r.Fator));
            Assert.Equal(2000m, gravadas[0].ReceitaBrutaAnexoIV);
            Assert.Equal(2, Grid.RowCount);
        }

        [Fact]
        public void FatorFicaComoEstaSemTotalOuComAnexoIVMaior()
        {
            AbreEmpresa();
            Filial(3402);
            var fator = Uc<WKValorTextBox>("fatorTextBox");
            fator.Text = "10,00";
            // The remove button is pressed only so the helper runs its validation step; the
            // asserts look at the factor field alone. With a total of zero, and with Anexo IV
            // 5.000 above a total of 4.000, the typed 10 stays. 1.000 over 4.000 replaces it with
            // 25.
            Mes("03/2024", "5.000,00", "0,00", "removerButton");
            Assert.Equal(10m, fator.Valor);
            Mes("03/2024", "5.000,00", "4.000,00", "removerButton");
            Assert.Equal(10m, fator.Valor);
            Mes("03/2024", "1.000,00", "4.000,00", "removerButton");
            Assert.Equal(25m, fator.Valor);
        }

        [Fact]
        public void FilialComRegistroAlteraERemoveMeses()
        {
            AbreEmpresa();
            // Selecting the branch row loads it into the editor: the branch box shows it and its
            // two stored months appear.
            Grid.GridControl.Rows[0].Selected = true;
            Assert.Equal(3401, Campo<FilialTextBox>("filialTextBox").IdFilial);
            Assert.Equal(2, Uc<WKGrid>("receitasBrutasGrid").RowCount);

            SelecionaMes(0);
            // 3.000 of 10.000 makes the altered first month's factor 30. Removing the second month
            // leaves one month to save.
            Mes("01/2024", "3.000,00", "10.000,00", "alterarButton");
            SelecionaMes(1);
            Uc<Button>("removerButton").PerformClick();
            Ok();

            Assert.Empty(ambiente.Mensagens);
            var gravada = Assert.Single(Gravadas(3401));
            Assert.Equal(new MesAno(1, 2024), gravada.MesAno);
            Assert.Equal(30m, gravada.Fator);
        }

        [Fact]
        public void AlteracaoRecusadaDeixaOMesComoEstava()
        {
            AbreEmpresa();
            Filial(3402);
            Mes("06/2024", "6.000,00", "15.000,00");
            SelecionaMes(0);
            // Raising the total recomputes the factor, and the factor is then cleared to zero. The
            // change is refused with the tax-rate message. The listed month keeps its 15.000
            // total, and the save stores it as first entered, with 6.000/15.000 giving 40.
            Uc<WKValorTextBox>("receitaBrutaTotalTextBox").Text = "20.000,00";
            Validado(Uc<WKValorTextBox>("receitaBrutaTotalTextBox"));
            Uc<WKValorTextBox>("fatorTextBox").Text = "0,00";
            Uc<Button>("alterarButton").PerformClick();
            Assert.Equal(15000m, Receitas.ReceitasBrutas[0].ReceitaBrutaTotal);
            Ok();

            Assert.Equal(new[] { "Alíquota do Imposto deve ser informada." }, ambiente.Mensagens);
            var gravada = Assert.Single(Gravadas(3402));
            Assert.Equal(15000m, gravada.ReceitaBrutaTotal);
            Assert.Equal(40m, gravada.Fator);
        }

        [Fact]
        public void LimparAFilialLimpaTambemAGradeDosMeses()
        {
            AbreEmpresa();
            Filial(3402);
            Mes("03/2024", "2.000,00", "8.000,00");
            // Clearing the branch and choosing it again must not bring back the unsaved month. The
            // month grid starts empty and holds only the next month added.
            Filial(0);
            Filial(3402);

            Assert.Equal(0, Uc<WKGrid>("receitasBrutasGrid").RowCount);
            Mes("04/2024", "1.000,00", "3.000,00");
            Assert.Equal(1, Uc<WKGrid>("receitasBrutasGrid").RowCount);
        }

        [Fact]
        public void MesForaDoPeriodoOuBloqueadoERecusado()
        {
            AbreEmpresa();
            Filial(3402);
            // Each month is refused for a different reason, and the messages keep that order.
            // 12/2023 falls in a locked period, 01/2031 lies after the final month and 12/2019
            // before the initial month.
            Mes("12/2023", "1,00", "2,00");
            Mes("01/2031", "1,00", "2,00");
            Mes("12/2019", "1,00", "2,00");
            Assert.Equal(3, ambiente.Mensagens.Count);
            Assert.Contains("bloqueio", ambiente.Mensagens[0]);
            Assert.Contains("Mês Final", ambiente.Mensagens[1]);
            Assert.Contains("Mês Inicial", ambiente.Mensagens[2]);
            Assert.Equal(0, Uc<WKGrid>("receitasBrutasGrid").RowCount);
        }

        [Fact]
        public void AlteracaoERemocaoOlhamOMesGravado()
        {
            // The locked month 12/2023 is written through the business layer, past the form's
            // checks, next to the branch's two stored months.
            var mes = new ReceitaBruta { MesAno = new MesAno(12, 2023), ReceitaBrutaAnexoIV = 1, ReceitaBrutaTotal = 4, Fator = 25 };
            AbreEmpresa();
            new ReceitaBrutaBiz(RadarInstance.EmpresaAtual).Grava(3401, ref mes);
            // The editor call and the refresh let the form show the month written outside it
            // before the branch is loaded again.
            form.Editor.OnInclusao();
            Campo<MenuItem>("exibirAtualizarMenuItem").PerformClick();
            Filial(3401);

            SelecionaMes(0);
            // Row 0 is the stored 12/2023 month. Altering it to 03/2024 and removing it are both
            // refused because the check looks at the month as stored, so all three months stay.
            Mes("03/2024", "1,00", "4,00", "alterarButton");
            SelecionaMes(0);
            Uc<Button>("removerButton").PerformClick();

            Assert.Equal(2, ambiente.Mensagens.Count);
            Assert.All(ambiente.Mensagens, m => Assert.Contains("bloqueio", m));
            Assert.Equal(3, Receitas.GetReceitasBrutas().Length);
        }

        [Fact]
        public void OkEAdicionarRecusados()
        {
            AbreEmpresa();
            // Each step triggers one refusal, in the order asserted below. They are: no branch, no
            // months, zero revenue, a total of zero that leaves no factor, and a month added
            // straight to the list. That last month bypasses the buttons' checks, so its missing
            // revenue is caught only when saving.
            Ok();
            Filial(3402);
            Ok();
            Mes("03/2024", "0,00", "0,00");
            Mes("03/2024", "1.000,00", "0,00");
            Receitas.ReceitasBrutas.Add(new ReceitaBruta { MesAno = new MesAno(5, 2024), ReceitaBrutaTotal = 1 });
            Ok();

            Assert.Equal(new[]
            {
                "A filial deve ser informada.",
                "Valores de receita bruta devem ser informados.",
                "Receita Bruta deve ser informada.",
                "Alíquota do Imposto deve ser informada.",
                "A receita bruta da competência 05/2024 deve ser informada."
            }, ambiente.Mensagens);
            // Every refusal stops the save, so nothing is stored for the branch.
            Assert.Empty(Gravadas(3402));
        }

        [Fact]
        public void ExcluiAReceitaDaFilial()
        {
            AbreEmpresa();
            Grid.GridControl.Rows[0].Selected = true;
            // Deleting through the menu asks for confirmation, which is recorded among the
            // messages. All months of the selected branch are then removed, along with its grid
            // row.
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();

            Assert.Contains("Tem certeza que deseja excluir os lançamentos de receita bruta efetuados para a filial?", ambiente.Mensagens);
            Assert.Empty(Gravadas(3401));
            Assert.Equal(0, Grid.RowCount);
        }

        [Fact]
        public void ExclusaoOlhaOMesMaisAntigo()
        {
            var mes = new ReceitaBruta { MesAno = new MesAno(12, 2023), ReceitaBrutaAnexoIV = 1, ReceitaBrutaTotal = 4, Fator = 25 };
            AbreEmpresa();
            // With a locked month stored for the branch, the whole deletion is refused, so all
            // three months remain.
            new ReceitaBrutaBiz(RadarInstance.EmpresaAtual).Grava(3401, ref mes);
            Campo<MenuItem>("exibirAtualizarMenuItem").PerformClick();
            Grid.GridControl.Rows[0].Selected = true;
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();

            Assert.Contains(ambiente.Mensagens, m => m.StartsWith("Não é permitido excluir receitas brutas"));
            Assert.Equal(3, Gravadas(3401).Length);
        }

        [Fact]
        public void ExportaEImportaAsReceitas()
        {
            AbreEmpresa();
            string arquivo = Path.GetTempFileName();
            ambiente.Ao<RadarExportacaoForm>(f =>
            {
                // Export writes the branches' months to a temporary file. The stored months are
                // then removed through the business layer, and importing the file must restore the
                // two months of the first branch with their values and branch id.
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoExportacaoMenuItem").PerformClick();

            var biz = new ReceitaBrutaBiz(RadarInstance.EmpresaAtual);
            biz.Exclui(3401, 3402);
            ambiente.Ao<RadarImportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoImportacaoMenuItem").PerformClick();
            File.Delete(arquivo);

            var gravadas = Gravadas(3401);
            Assert.Equal(new[] { new MesAno(1, 2024), new MesAno(2, 2024) }, gravadas.Select(r => r.MesAno));
            Assert.Equal(3401u, gravadas[0].Id);
            Assert.Equal(3000m, gravadas[1].ReceitaBrutaAnexoIV);
        }

        [Fact]
        public void PermissoesDecidemOAcesso()
        {
            // Seeds one user holding only the consult permission and one user with no permission.
            Repositorio.Grava(0, 2, new Usuario { Id = 2, Nome = "CONSULTA" });
            Repositorio.Grava(0, 1, new Permissao { Id = 1, Usuario = "CONSULTA", Nome = "ConsultarReceitaBrutaFilial" });
            Repositorio.Grava(0, 3, new Usuario { Id = 3, Nome = "SEMACESSO" });

            // The current user is picked through this process variable before each opening. The
            // user without permission gets one message and no company opens. The consult user
            // opens the company and sees the grid but cannot include.
            Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", "SEMACESSO");
            AbreEmpresa();
            Assert.False(RadarInstance.TemEmpresaAberta);
            Assert.Single(ambiente.Mensagens);

            Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", "CONSULTA");
            AbreEmpresa();
            Assert.True(RadarInstance.TemEmpresaAberta);
            Assert.Equal(1, Grid.RowCount);
            Assert.False(Campo<MenuItem>("editarIncluirMenuItem").Enabled);
        }
    }
}
