/*
 * Drives the FGTS index window the way a user would, through its named controls, and checks the
 * tree, the grid and the store behind them. The constructor builds and shows the main form as the
 * program's entry point does. Most tests then store indices through IndiceFGTSBiz and open the
 * first company through the company dialog. They pick a tree node and read the grid rows back as
 * "competência value" strings. Ambiente supplies the store, the captured messages and the handlers
 * that answer modal dialogs.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FPIndiceFGTS;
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

namespace FPIndiceFGTS.Tests
{
    public class MainFormTests : System.IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Índices FGTS", Nome = "Índices FGTS" };
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            // The form is shown so that the Visible and Enabled checks below read the live state
            // of its controls.
            form.Show();
        }

        public void Dispose()
        {
            // The form is disposed before the environment it draws its data from.
            form.Dispose();
            ambiente.Dispose();
        }

        /// <summary>
        /// Reads a non-public control of the form by its field name.
        /// </summary>
        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private WKGrid Grid => Campo<WKGrid>("indiceGrid");

        private TreeView Arvore => Campo<TreeView>("competenciaTreeView");

        /// <summary>
        /// A new Biz on every access, for company 1 read from store 0, so writes through it and the
        /// form's reads share the same data.
        /// </summary>
        private IndiceFGTSBiz Biz => new IndiceFGTSBiz(Repositorio.Le<Empresa>(0, 1));

        private void AbreEmpresa()
        {
            // The handler is registered before the menu click, so when the company dialog opens it
            // picks the first company and presses the accept button.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        private void Grava(int mes, int ano, decimal valor)
        {
            // Stores an index straight through the business layer, bypassing the form.
            var indice = new IndiceFGTS { Competencia = new MesAno(mes, ano), Valor = valor };
            Biz.Grava(ref indice);
        }

        /// <summary>
        /// Types both editor fields and presses OK; an empty string leaves that field blank, so the
        /// validation messages can be checked.
        /// </summary>
        private void Informa(string competencia, string valor)
        {
            Campo<DataTextBox>("competenciaTextBox").Text = competencia;
            Campo<WKValorTextBox>("valorTextBox").Text = valor;
            Campo<Button>("okButton").PerformClick();
        }

        /// <summary>
        /// Joins each row's first two cells with a space, so month 3 of 2024 with value 0.002466m
        /// reads "03/2024 0,002466"; values are shown with six decimals and a comma.
        /// </summary>
        private string[] Linhas => Grid.GridControl.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value).ToArray();

        [Fact]
        public void AbrirEmpresaMontaArvoreEListaPorRaizAnoEMes()
        {
            Grava(3, 2024, 0.002466m);
            Grava(1, 2025, 1.5m);
            AbreEmpresa();

            var raiz = Arvore.Nodes[0];
            // The root holds one node per year from 2020 through 2030, 11 in all, and each year's
            // first child is its January.
            Assert.Equal(Enumerable.Range(2020, 11).Select(a => a.ToString()), raiz.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("01/2020", raiz.Nodes[0].Nodes[0].Text);
            // Nothing is listed until a node is chosen.
            Assert.Equal(0, Grid.RowCount);

            // Choosing the root lists every index in date order.
            Arvore.SelectedNode = raiz;
            Assert.Equal(new[] { "03/2024 0,002466", "01/2025 1,500000" }, Linhas);
            // Node 5 is 2025 and lists only that year's index; node 4, child 1 is February 2024,
            // which has none.
            Arvore.SelectedNode = raiz.Nodes[5];
            Assert.Equal(new[] { "01/2025 1,500000" }, Linhas);
            Arvore.SelectedNode = raiz.Nodes[4].Nodes[1];
            Assert.Empty(Linhas);
            // Opening the company is expected to leave exactly one government table in company 1.
            Assert.Single(Repositorio.Lista<TabelaGoverno>(1));
        }

        [Fact]
        public void IncluiIndiceERecusaSemValorOuSemCompetencia()
        {
            AbreEmpresa();
            Arvore.SelectedNode = Arvore.Nodes[0];

            // A valid entry saves with no message, appears in the grid and resets the editor to a
            // new blank record, with the competência mask reading 00/0000.
            Informa("03/2024", "0,002466");
            Assert.Empty(ambiente.Mensagens);
            Assert.Equal(0.002466m, Biz.Existe(new MesAno(3, 2024)).Valor);
            Assert.Equal(new[] { "03/2024 0,002466" }, Linhas);
            Assert.True(form.Editor.EmInclusao);
            Assert.Equal("00/0000", Campo<DataTextBox>("competenciaTextBox").Text);

            // Each missing field gives its own message, in the order of the attempts, and nothing
            // more is saved.
            Informa("04/2024", "");
            Informa("", "1,0");
            Assert.Equal(new[] { "Campo 'Valor' deve ser informado.", "Campo 'Competência' deve ser informado." }, ambiente.Mensagens);
            Assert.Single(Biz.Busca());
        }

        [Fact]
        public void AlteraOValorDoIndiceEscolhido()
        {
            Grava(3, 2024, 0.002466m);
            Grava(4, 2024, 0.002500m);
            AbreEmpresa();
            // Node 4 is 2024, which lists two rows; selecting row 1 loads the second index into
            // the editor in edit mode rather than inclusion mode.
            Arvore.SelectedNode = Arvore.Nodes[0].Nodes[4];

            Grid.GridControl.Rows[1].Selected = true;
            Assert.False(form.Editor.EmInclusao);
            Assert.Equal("04/2024", Campo<DataTextBox>("competenciaTextBox").Text);
            // Saving the same competência with a new value changes that record, so the count stays
            // at two.
            Informa("04/2024", "0,003");

            Assert.Equal(0.003m, Biz.Existe(new MesAno(4, 2024)).Valor);
            Assert.Equal(2, Biz.Busca().Length);
            Assert.Equal(new[] { "03/2024 0,002466", "04/2024 0,003000" }, Linhas);
        }

        [Fact]
        public void ExcluiOIndiceEscolhidoPeloComando()
        {
            Grava(3, 2024, 0.002466m);
            Grava(4, 2024, 0.002500m);
            AbreEmpresa();
            Arvore.SelectedNode = Arvore.Nodes[0];
            // The delete command stays hidden while no row is chosen.
            Assert.False(Campo<MenuItem>("editarExcluirMenuItem").Visible);

            Grid.GridControl.Rows[0].Selected = true;
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();

            Assert.Null(Biz.Existe(new MesAno(3, 2024)));
            Assert.Equal(new[] { "04/2024 0,002500" }, Linhas);
        }

        [Fact]
        public void ImportaIndicesDeArquivo()
        {
            Grava(4, 2024, 0.002500m);
            AbreEmpresa();
            Arvore.SelectedNode = Arvore.Nodes[0].Nodes[4];
            Assert.False(Campo<MenuItem>("arquivoExportarMenuItem").Enabled);

            string arquivo = Path.GetTempFileName();
            // The file adds a new month and repeats an existing month with a new value. Two stored
            // records afterwards show the existing one was replaced, not duplicated, and the
            // message counts both entries.
            File.WriteAllText(arquivo, "[{\"Competencia\":{\"Mes\":5,\"Ano\":2024},\"Valor\":0.0025},{\"Competencia\":{\"Mes\":4,\"Ano\":2024},\"Valor\":3.0}]");
            ambiente.Ao<RadarImportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoImportarMenuItem").PerformClick();
            File.Delete(arquivo);

            Assert.Equal(new[] { "2 registro(s) importado(s)." }, ambiente.Mensagens);
            Assert.Equal(2, Biz.Busca().Length);
            Assert.Equal(new[] { "04/2024 3,000000", "05/2024 0,002500" }, Linhas);
        }

        [Fact]
        public void SemPermissaoDeParametrosAEmpresaNaoAbre()
        {
            // A user stored without rights is made current through the environment variable, so
            // opening the company fails with a single message.
            Repositorio.Grava(0, 2, new Usuario { Id = 2, Nome = "SEMACESSO" });
            System.Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", "SEMACESSO");
            AbreEmpresa();

            Assert.False(RadarInstance.TemEmpresaAberta);
            Assert.Single(ambiente.Mensagens);
        }

        [Fact]
        public void AnoEscolhidoECortadoNoPeriodoDeVisualizacao()
        {
            var empresa = Repositorio.Le<Empresa>(0, 1);
            // The company's movement period starts at month 3 of 2020 and ends at month 8 of 2021.
            empresa.InicioMovimentacao = new MesAno(3, 2020);
            empresa.TerminoMovimentacao = new MesAno(8, 2021);
            Repositorio.Grava(0, 1, empresa);
            AbreEmpresa();
            // Each index's value equals its month, so the listed values show which months survive.
            // For 2020, month 2 falls before the start and drops, leaving 3 and 12; for 2021,
            // month 9 falls after the end, leaving 8.
            foreach (var mes in new[] { 2, 3, 12 })
                Grava(mes, 2020, mes);
            foreach (var mes in new[] { 8, 9 })
                Grava(mes, 2021, mes);

            var editor = (IndiceFGTSRegistroEditor) form.Editor;
            editor.MostraIndicesFGTS(2020);
            Assert.Equal(new[] { 3m, 12m }, ((System.Collections.IEnumerable) editor.DataSource).Cast<IndiceFGTS>().Select(i => i.Valor));
            editor.MostraIndicesFGTS(2021);
            Assert.Equal(new[] { 8m }, ((System.Collections.IEnumerable) editor.DataSource).Cast<IndiceFGTS>().Select(i => i.Valor));
        }

        [Fact]
        public void NovoGravadoEAcrescentadoEAlteradoSubstituiSuaCopia()
        {
            Grava(4, 2024, 0.0025m);
            AbreEmpresa();
            Arvore.SelectedNode = Arvore.Nodes[0].Nodes[4];

            // A new index outside the chosen year still joins the list.
            Informa("01/2030", "1,0");
            Assert.Equal(new[] { "04/2024 0,002500", "01/2030 1,000000" }, Linhas);

            // Editing the first row into a new competência replaces that row in place instead of
            // adding a third.
            Grid.GridControl.Rows[0].Selected = true;
            Informa("02/2024", "2,0");
            Assert.Equal(new[] { "02/2024 2,000000", "01/2030 1,000000" }, Linhas);
        }
    }
}
