/*
 * Drives the Piso Estadual main form through its menus, text boxes and buttons, and checks the
 * results on screen and in the records read back through PisoEstadualBiz. Each test gets a fresh
 * Ambiente and a form built in the constructor. Most tests start with AbreEmpresa, which fills the
 * grid with the two stored pisos. Dialogs are answered by handlers registered with ambiente.Ao
 * before the click that opens them, and the messages shown are collected in ambiente.Mensagens for
 * the assertions.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DFPiso;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace DFPiso.Tests
{
    public class MainFormTests : System.IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Piso Estadual", Nome = "Piso Estadual" };
            RadarInstance.Modulo = Modulo.Economico;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            ambiente.Dispose();
        }

        /// <summary>
        /// Looks a member of the main form up by name, so the tests can reach controls that the
        /// form does not expose.
        /// </summary>
        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private WKGrid Grid => Campo<WKGrid>("wkGrid");

        private void AbreEmpresa()
        {
            // The handler is registered first because the menu click below opens AbrirEmpresaForm;
            // it takes the first listed company and confirms it.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        /// <summary>
        /// A new PisoEstadualBiz is built on each use for the company open at that moment, so it
        /// only gives results after AbreEmpresa.
        /// </summary>
        private PisoEstadualBiz Biz => new PisoEstadualBiz(RadarInstance.EmpresaAtual);

        /// <summary>
        /// Adds the row to the selection without clearing the others, which is why the delete step
        /// clears the selection first.
        /// </summary>
        private void Seleciona(int linha) => Grid.GridControl.Rows[linha].Selected = true;

        [Fact]
        public void AbrirEmpresaListaOsPisos()
        {
            AbreEmpresa();

            Assert.True(RadarInstance.TemEmpresaAberta);
            // Two pisos are stored, with codes 1 and 2, and column 1 of the first row holds the
            // description.
            Assert.Equal(2, Grid.RowCount);
            Assert.Equal("Piso Estadual SP", Grid.GridControl.Rows[0].Cells[1].Value);
        }

        [Fact]
        public void IncluiPisoComCodigoSugeridoEClasse()
        {
            AbreEmpresa();
            // Codes 1 and 2 are taken, so the form suggests the next code, 3.
            Assert.Equal("3", Campo<WKTextBox>("codigoTextBox").Text);

            Campo<TextBox>("descricaoTextBox").Text = "Piso Estadual RJ";
            var classes = Campo<ClasseUserControl>("classeUserControl");
            var pisos = Ambiente.Campo<PisoUserControl>(classes, "pisoUserControl");
            // The month and value go into the piso list of the class being edited, and only then
            // is the class added with its description, so the saved class carries exactly that one
            // value.
            Ambiente.Campo<DataTextBox>(pisos, "mesAnoTextBox").Text = "01/2025";
            // Typed in Brazilian format, "1.700,50" is read back as 1700.50m.
            Ambiente.Campo<WKValorTextBox>(pisos, "valorTextBox").Text = "1.700,50";
            Ambiente.Campo<WKButton>(pisos, "adicionarButton").PerformClick();
            Ambiente.Campo<WKTextBox>(classes, "descricaoTextBox").Text = "Comerciários";
            Ambiente.Campo<WKButton>(classes, "adicionarButton").PerformClick();
            Campo<WKButton>("okButton").PerformClick();

            Assert.Empty(ambiente.Mensagens);
            var piso = Biz.Existe(3);
            Assert.Equal("Piso Estadual RJ", piso.Descricao);
            var classe = Assert.Single(piso.GetClasses());
            Assert.Equal("Comerciários", classe.Descricao);
            Assert.Equal(1700.50m, Assert.Single(classe.GetValores()).Valor);
            Assert.Equal(3, Grid.RowCount);
        }

        [Fact]
        public void CodigoAusenteERecusadoPeloValidador()
        {
            AbreEmpresa();
            Campo<WKTextBox>("codigoTextBox").Text = "";
            Campo<TextBox>("descricaoTextBox").Text = "Sem código";
            Campo<WKButton>("okButton").PerformClick();

            Assert.Equal(new[] { "O código deve ser informado." }, ambiente.Mensagens);
            Assert.Equal(2, Biz.Busca().Count);
        }

        [Fact]
        public void AlteraPisoComNovoCodigoEExclui()
        {
            AbreEmpresa();
            Seleciona(1);
            // Selecting an existing row takes the editor out of inclusion mode, so OK saves a
            // change instead of a new piso.
            Assert.False(form.Editor.EmInclusao);
            // The new code moves piso 2 to code 20: afterwards Existe(20) finds it and Existe(2)
            // returns null.
            Campo<WKTextBox>("novoCodigoTextBox").Text = "20";
            Campo<TextBox>("descricaoTextBox").Text = "Piso Estadual Paraná";
            Campo<WKButton>("okButton").PerformClick();

            var piso = Biz.Existe(20);
            Assert.Equal("Piso Estadual Paraná", piso.Descricao);
            Assert.Null(Biz.Existe(2));

            // Clearing first keeps the earlier selection from joining the new one before the
            // delete.
            Grid.GridControl.ClearSelection();
            Seleciona(1);
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();

            Assert.Contains("Tem certeza que deseja excluir este piso estadual?", ambiente.Mensagens);
            Assert.Null(Biz.Existe(20));
            Assert.Equal(1, Grid.RowCount);
        }

        [Fact]
        public void ValorDeClasseDentroDoBloqueioERecusado()
        {
            AbreEmpresa();
            Seleciona(0);
            var classes = Campo<ClasseUserControl>("classeUserControl");
            Ambiente.Campo<WKGrid>(classes, "classesGrid").GridControl.Rows[0].Selected = true;
            var pisos = Ambiente.Campo<PisoUserControl>(classes, "pisoUserControl");
            var mesAno = Ambiente.Campo<DataTextBox>(pisos, "mesAnoTextBox");
            var valor = Ambiente.Campo<WKValorTextBox>(pisos, "valorTextBox");
            var adicionar = Ambiente.Campo<WKButton>(pisos, "adicionarButton");

            // 06/2023 falls in the blocked period, so the value is refused with a single message
            // mentioning "bloqueio" and nothing is added.
            mesAno.Text = "06/2023";
            valor.Text = "100,00";
            adicionar.PerformClick();
            Assert.Single(ambiente.Mensagens);
            Assert.Contains("bloqueio", ambiente.Mensagens[0]);

            mesAno.Text = "02/2025";
            valor.Text = "1.800,00";
            adicionar.PerformClick();
            Campo<WKButton>("okButton").PerformClick();

            var valores = Biz.Existe(1).GetClasses()[0].GetValores();
            // The accepted 02/2025 value joins the stored 01/2024 one, and the values come back
            // ordered by month.
            Assert.Equal(new[] { new MesAno(1, 2024), new MesAno(2, 2025) }, valores.Select(v => v.MesAno));
        }

        [Fact]
        public void ExportaEImportaOsPisos()
        {
            AbreEmpresa();
            // The export goes to a temporary file. Both pisos are then deleted directly through
            // the Biz and restored by importing that same file, which is deleted afterwards.
            string arquivo = Path.GetTempFileName();
            ambiente.Ao<RadarExportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoExportarMenuItem").PerformClick();

            Biz.Exclui(1);
            Biz.Exclui(2);
            ambiente.Ao<RadarImportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoImportarMenuItem").PerformClick();
            File.Delete(arquivo);

            Assert.Equal(new ushort[] { 1, 2 }, Biz.Busca().Select(p => p.Codigo));
            Assert.Equal("5121-05", Biz.Existe(1).GetClasses()[0].Cbos);
            Assert.Equal(2, Grid.RowCount);
        }

        [Fact]
        public void PermissoesDecidemOAcesso()
        {
            // CONSULTA gets only the PisosEstaduais_Pesquisar permission, and SEMACESSO gets none.
            Repositorio.Grava(0, 2, new Usuario { Id = 2, Nome = "CONSULTA" });
            Repositorio.Grava(0, 1, new Permissao { Id = 1, Usuario = "CONSULTA", Nome = "PisosEstaduais_Pesquisar" });
            Repositorio.Grava(0, 3, new Usuario { Id = 3, Nome = "SEMACESSO" });

            // Setting WK_RADAR_USUARIO before each AbreEmpresa changes the user. SEMACESSO is
            // refused with one message and no company opens.
            System.Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", "SEMACESSO");
            AbreEmpresa();
            Assert.False(RadarInstance.TemEmpresaAberta);
            Assert.Single(ambiente.Mensagens);

            System.Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", "CONSULTA");
            AbreEmpresa();
            Assert.True(RadarInstance.TemEmpresaAberta);
            // A user with only the search permission can open the company but cannot include, and
            // the OK button stays disabled even on a selected row.
            Assert.False(Campo<MenuItem>("editarIncluirMenuItem").Enabled);
            Seleciona(0);
            Assert.False(Campo<WKButton>("okButton").Enabled);
        }
    }
}
