/*
 * Drives the remuneration form for third parties: a third party is picked, months with their pay
 * are typed, and OK saves them through RemuneracaoBiz. The constructor only builds and shows the
 * form; tests open the company themselves with AbreEmpresa, so one test can change users or INSS
 * tables first. Events that typing would raise (Validated, Leave) are not raised by setting
 * properties, so Chama invokes the form's private handlers through reflection. Gravadas reads back
 * what was saved, and ambiente.Mensagens holds every message shown. Dispose unhooks the form from
 * RadarInstance's static company event so a later test's company opening does not reach a disposed
 * form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FPRem;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Xunit;

namespace FPRem.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Collects shown messages and answers dialogs registered with Ao; disposed after the form.
        /// </summary>
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Remuneração", Nome = "Remuneração" };
            // Set before the form is created so the module is in place when CriaMainForm builds
            // it.
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
        }

        public void Dispose()
        {
            // MainForm and its editor never leave RadarInstance's company event (one form a program).
            var campo = typeof(RadarInstance).GetField("InicializouEmpresa", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            // Keeps every handler whose target is neither this form nor its editor and recombines
            // them starting from null, so an emptied list becomes null; a null event stays null
            // through the ?. chain.
            campo.SetValue(null, ((Delegate) campo.GetValue(null))?.GetInvocationList().Where(h => h.Target != form && h.Target != form.Editor).Aggregate((Delegate) null, Delegate.Combine));
            form.Dispose();
            ambiente.Dispose();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        /// <summary>
        /// Takes the first record of that third party and returns its months, or an empty array
        /// when none is stored.
        /// </summary>
        private Remuneracao[] Gravadas(ushort terceiro) =>
            new RemuneracaoBiz(RadarInstance.EmpresaAtual).Busca().FirstOrDefault(r => r.IdTerceiro == terceiro)?.GetRemuneracoes() ?? new Remuneracao[0];

        private void AbreEmpresa()
        {
            // Registered before the menu click so the company dialog is answered with the first
            // company as soon as it opens.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        /// <summary>
        /// Invokes a private instance handler of MainForm with the given sender or the form; an
        /// exception from the handler arrives wrapped in TargetInvocationException.
        /// </summary>
        private void Chama(string metodo, object sender = null) =>
            typeof(MainForm).GetMethod(metodo, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new[] { sender ?? form, EventArgs.Empty });

        private void Terceiro(ushort id)
        {
            var caixa = Campo<TerceiroTextBox>("terceiroTextBox");
            // Setting the id alone does not raise Validated, so the handler is called by hand to
            // load the third party.
            caixa.IdTerceiro = id;
            Chama("terceiroTextBox_Validated", caixa);
        }

        /// <summary>Types a month and its pay, leaving the pay's box, as a person would.</summary>
        private void Mes(string competencia, decimal valor)
        {
            Campo<DataTextBox>("competenciaTextBox").Text = competencia;
            Campo<WKValorTextBox>("valorRemuneracaoTextBox").Valor = valor;
            // The Leave handler is what works out contribution and amount to collect from the pay
            // and month.
            Chama("valorRemuneracaoTextBox_Leave");
        }

        private decimal Valor(string caixa) => Campo<WKValorTextBox>(caixa).Valor;

        private void SelecionaMes(int linha)
        {
            // Clearing first leaves exactly one month selected, so alter and remove act on that
            // row only.
            var grid = Campo<WKGrid>("competenciasGrid").GridControl;
            grid.ClearSelection();
            grid.Rows[linha].Selected = true;
        }

        private void AbreRegistro2701()
        {
            AbreEmpresa();
            // The company lists a single third party (2701), so row 0 selects it and loads its
            // months.
            Campo<WKGrid>("wkGrid").GridControl.Rows[0].Selected = true;
        }

        [Fact]
        public void AbrirEmpresaListaTerceirosComRemuneracao()
        {
            AbreEmpresa();
            var grid = Campo<WKGrid>("wkGrid").GridControl;
            Assert.Equal(1, grid.RowCount);
            Assert.Equal(new[] { "2701", "Ana Empregada Cedida" }, new[] { grid.Rows[0].Cells[0].FormattedValue, grid.Rows[0].Cells[1].FormattedValue });
        }

        [Fact]
        public void TerceiroSoEUmEmpregadoDigitadoPeloCodigo()
        {
            AbreEmpresa();
            var caixa = Campo<TerceiroTextBox>("terceiroTextBox");
            // Code 2 matches no employee, so the id stays 0 and the label empty; 2702 matches one.
            caixa.Text = "2";
            Assert.Equal(new object[] { (ushort) 0, "" }, new object[] { caixa.IdTerceiro, Campo<Label>("terceiroLabel").Text });
            caixa.Text = "2702";
            Assert.Equal(new object[] { (ushort) 2702, "Bruno Empregado Cedido" }, new object[] { caixa.IdTerceiro, Campo<Label>("terceiroLabel").Text });
        }

        [Fact]
        public void IncluiMesesSugerindoContribuicao()
        {
            AbreEmpresa();
            Terceiro(2702);
            Mes("05/2025", 2000m);
            // 2000 × 20 % = 400; with no deduction the amount to collect equals the contribution.
            Assert.Equal(new[] { 2000m, 400m, 400m }, new[] { Valor("salarioContribuicaoTextBox"), Valor("valorContribuicaoTextBox"), Valor("valorRecolherTextBox") });
            Campo<WKButton>("adicionarButton").PerformClick();
            Mes("06/2025", 1234.56m);
            Campo<WKButton>("adicionarButton").PerformClick();
            Campo<WKButton>("okButton").PerformClick();

            var gravadas = Gravadas(2702);
            // The second month gives 1234,56 × 20 % = 246,91, below the floor, so it is raised to
            // 303,60; month ids run 1, 2 in the order added.
            Assert.Equal(new[] { 400m, 303.60m }, gravadas.Select(r => r.ValorRecolher));
            Assert.Equal(new ushort[] { 1, 2 }, gravadas.Select(r => r.Id));
            Assert.Contains("Valor de contribuição deve ser maior ou igual a 20% sobre o salário mínimo vigente.", ambiente.Mensagens);
        }

        [Fact]
        public void AlteraERemoveMesesDoRegistro()
        {
            AbreRegistro2701();
            // The stored record starts with two months.
            Assert.Equal(2, form.Remuneracoes.Count);
            SelecionaMes(0);
            Campo<WKButton>("removerButton").PerformClick();
            // After removing the first month the remaining one is row 0 again, and it is changed
            // to another month and a pay far above the ceiling.
            SelecionaMes(0);
            Mes("04/2025", 50000m);
            Campo<WKButton>("alterarButton").PerformClick();
            Campo<WKButton>("okButton").PerformClick();

            var mes = Assert.Single(Gravadas(2701));
            Assert.Equal(new MesAno(4, 2025), mes.Competencia);
            // Held at 20 % of the 2025 ceiling (8157,41), less the month's deduction (50,00).
            Assert.Equal(new[] { 1631.48m, 1581.48m }, new[] { mes.ValorContribuicao, mes.ValorRecolher });
            Assert.Contains("Valor de contribuição deve ser menor ou igual a 20% sobre o teto previdenciário vigente.", ambiente.Mensagens);
        }

        [Fact]
        public void ExcluiRegistro()
        {
            AbreRegistro2701();
            // Deleting removes the stored record and its grid row.
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            Assert.Empty(Gravadas(2701));
            Assert.Equal(0, Campo<WKGrid>("wkGrid").GridControl.RowCount);
        }

        [Fact]
        public void MesGravadoNaMesmaExecucaoEAlteradoEExcluido()
        {
            AbreEmpresa();
            Terceiro(2702);
            Mes("09/2025", 2000m);
            Campo<WKButton>("adicionarButton").PerformClick();
            Campo<WKButton>("okButton").PerformClick();

            var grid = Campo<WKGrid>("wkGrid").GridControl;
            // The grid now lists two third parties, so the row is found by its code instead of its
            // position.
            void Seleciona2702()
            {
                grid.ClearSelection();
                grid.Rows.Cast<DataGridViewRow>().Single(l => Equals(l.Cells[0].FormattedValue, "2702")).Selected = true;
            }
            Seleciona2702();
            SelecionaMes(0);
            // Same month, new pay: the month saved earlier in this run is altered, not added
            // again.
            Mes("09/2025", 2200m);
            Campo<WKButton>("alterarButton").PerformClick();
            Campo<WKButton>("okButton").PerformClick();
            Assert.Equal(new[] { 2200m }, Gravadas(2702).Select(r => r.ValorRemuneracao));

            Seleciona2702();
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            Assert.Empty(Gravadas(2702));
        }

        [Fact]
        public void EnganosSaoRecusados()
        {
            AbreRegistro2701();
            // That month is already in the record, so it is refused and the count stays 2.
            Mes("03/2025", 2000m);
            Campo<WKButton>("adicionarButton").PerformClick();
            Assert.Equal(2, form.Remuneracoes.Count);

            Mes("05/2025", 2000m);
            Campo<WKValorTextBox>("valorDeducaoTextBox").Valor = 500m;
            Chama("valorDeducaoTextBox_Leave");
            // 2000 × 20 % = 400 contribution; a 500 deduction exceeds it and is set back to 0.
            Assert.Equal(0m, Valor("valorDeducaoTextBox"));

            // The handler throws when no INSS table covers the month, so Chama surfaces it as
            // TargetInvocationException.
            var erro = Assert.Throws<System.Reflection.TargetInvocationException>(() => Mes("01/2020", 1000m));
            Assert.StartsWith("Não existe uma tabela de INSS vigente", erro.InnerException.Message);

            Terceiro(2702);
            // 2702 has no months, so OK refuses and saves nothing; the three messages come in the
            // order the mistakes were made.
            Campo<WKButton>("okButton").PerformClick();
            Assert.Empty(Gravadas(2702));
            Assert.Equal(new[] { "Já existe uma remuneração para a competência informada.", "Valor da dedução deve ser menor ou igual ao valor da contribuição.", "Deve ser informada ao menos uma remuneração." }, ambiente.Mensagens);
        }

        [Fact]
        public void ExportaEImportaRegistros()
        {
            AbreRegistro2701();
            // The temporary file receives the export, and after one month is removed and saved the
            // import brings both months back, newest first.
            string arquivo = Path.GetTempFileName();
            ambiente.Ao<RadarExportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoExportarMenuItem").PerformClick();
            SelecionaMes(0);
            Campo<WKButton>("removerButton").PerformClick();
            Campo<WKButton>("okButton").PerformClick();
            Assert.Single(Gravadas(2701));

            ambiente.Ao<RadarImportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoImportarMenuItem").PerformClick();
            File.Delete(arquivo);
            Assert.Equal(new[] { new MesAno(4, 2025), new MesAno(3, 2025) }, Gravadas(2701).Select(r => r.Competencia));
        }

        [Fact]
        public void PermissaoDecideOAcesso()
        {
            // A user with no permission: opening the company is refused and none stays open.
            Repositorio.Grava(0, 3, new Usuario { Id = 3, Nome = "SEMACESSO" });
            Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", "SEMACESSO");
            AbreEmpresa();
            Assert.False(RadarInstance.TemEmpresaAberta);
        }

        [Fact]
        public void ContribuicaoArredondadaEPresaAosLimites()
        {
            // A table valid from 2030 with minimum wage 5000 and one limit of 1000: floor 20 % ×
            // 5000 = 1000, ceiling 20 % × 1000 = 200.
            Repositorio.Grava(0, 9, new INSS { Id = 9, Vigencia = new MesAno(1, 2030), SalarioMinimo = 5000m, Aliquotas = { new AliquotaINSS { ValorLimite = 1000m } } });
            AbreEmpresa();
            Terceiro(2702);
            Mes("05/2025", 5001.23m);
            // 5001,23 × 20 % = 1000,246: two places.
            Assert.Equal(1000.25m, Valor("valorContribuicaoTextBox"));
            // Below the floor (1000,00) and above the ceiling (200,00): the floor is checked first and wins.
            Mes("02/2030", 3000m);
            Assert.Equal(1000m, Valor("valorContribuicaoTextBox"));
            // With no month typed both bounds are 0.
            Mes("", 1000m);
            // Both bounds are 0 here, so 1000 × 20 % = 200 is held at the ceiling of 0.
            Assert.Equal(0m, Valor("valorContribuicaoTextBox"));
            Assert.Equal(new[] { "Valor de contribuição deve ser maior ou igual a 20% sobre o salário mínimo vigente.", "Valor de contribuição deve ser menor ou igual a 20% sobre o teto previdenciário vigente." }, ambiente.Mensagens);
        }
    }
}
