/*
 * Drives the Desoneração MainForm through its private controls, which are reached by name with
 * Ambiente.Campo. The constructor builds the form the way the program's entry point does,
 * registers an AbrirEmpresaForm handler that accepts the first company, and then clicks the open
 * menu, so every test starts with a company open. Pagina switches to a tab and returns its user
 * control, Filial selects a branch row, and Item fills the month and reduction fields before
 * clicking a button. Tests check the outcome through DesoneracaoBiz, DesoneracaoObraBiz and the
 * Log table rather than through the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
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

namespace FPDeson.Tests
{
    public class MainFormTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Nome = "Desoneração" };
            // The module is set before CriaMainForm builds the form.
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            // The handler is registered before the click that shows the dialog; it picks the first
            // company and accepts it.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>(form, "arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        public void Dispose()
        {
            form.Dispose();
            ambiente.Dispose();
        }

        private static T Campo<T>(object dono, string nome) => Ambiente.Campo<T>(dono, nome);

        private Control Pagina(bool obra)
        {
            var tab = Campo<TabControl>(form, "desoneracaoTabControl");
            // Index 0 is the branch page and index 1 the obra page. The tab is selected before the
            // page's user control is returned.
            tab.SelectedIndex = obra ? 1 : 0;
            return Campo<Control>(form, obra ? "desoneracaoObraUserControl" : "desoneracaoFilialUserControl");
        }

        /// <summary>
        /// The row is an index into the grid. In these tests row 1 is branch 3401 and row 2 is
        /// branch 3402.
        /// </summary>
        private void Filial(bool obra, int linha) => Campo<WKGrid>(form, obra ? "obraGrid" : "filialGrid").GridControl.Rows[linha].Selected = true;

        /// <summary>
        /// A linha of -1 and null mes or reducao leave the selection and the fields as they are.
        /// The month field is inicioVigenciaTextBox on the obra control and mesAnoTextBox on the
        /// branch control.
        /// </summary>
        private static void Item(Control uc, string botao, int linha = -1, string mes = null, string reducao = null)
        {
            if (linha >= 0)
                Campo<WKGrid>(uc, "desoneracoesGrid").GridControl.Rows[linha].Selected = true;
            if (mes != null)
                Campo<DataTextBox>(uc, uc is DesoneracaoObraUserControl ? "inicioVigenciaTextBox" : "mesAnoTextBox").Text = mes;
            if (reducao != null)
                Campo<WKValorTextBox>(uc, "reducaoTextBox").Text = reducao;
            Campo<Button>(uc, botao).PerformClick();
        }

        /// <summary>
        /// Reads the saved entries straight from the business layer, so the check does not depend
        /// on what the form displays.
        /// </summary>
        private static Desoneracao[] Meses(ushort filial) =>
            new DesoneracaoBiz(RadarInstance.EmpresaAtual).BuscaFilial().First(f => f.Id == filial).GetDesoneracoes();

        private static DesoneracaoObra[] Obras(ushort filial) =>
            new DesoneracaoObraBiz(RadarInstance.EmpresaAtual).BuscaFilial().First(f => f.Id == filial).GetDesoneracoes();

        /// <summary>
        /// Months are given as yyyymm. For example, 202312 becomes MesAno(12, 2023) through % 100
        /// and / 100. Atualizar is clicked at the end so the form shows rows that were written
        /// outside it.
        /// </summary>
        private void GravaMeses(ushort filial, params int[] meses)
        {
            var biz = new DesoneracaoBiz(RadarInstance.EmpresaAtual);
            foreach (var mes in meses)
            {
                var d = new Desoneracao { MesAno = new MesAno(mes % 100, mes / 100) };
                biz.Grava(filial, ref d);
            }
            Campo<MenuItem>(form, "exibirAtualizarMenuItem").PerformClick();
        }

        /// <summary>
        /// Returns the Acao text of each desoneração log row in insertion order. Tests match on its
        /// prefix and on JSON fragments such as "Mes":2.
        /// </summary>
        private static List<string> Log()
        {
            var acoes = new List<string>();
            using (var conexao = Repositorio.Abre())
            using (var comando = new SqliteCommand("SELECT Acao FROM Log WHERE Tipo = 'SqlAlteracaoDeDesoneracao' ORDER BY Id", conexao))
            using (var leitor = comando.ExecuteReader())
                while (leitor.Read())
                    acoes.Add(leitor.GetString(0));
            return acoes;
        }

        [Fact]
        public void AbrirEmpresaListaAsFiliaisNasDuasPaginas()
        {
            foreach (var grid in new[] { "filialGrid", "obraGrid" })
            {
                var linhas = Campo<WKGrid>(form, grid).GridControl.Rows;
                // Both grids list four branches, and row 2 is 3402, "Filial Norte". The branch
                // page stays disabled until a branch is chosen.
                Assert.Equal(4, linhas.Count);
                Assert.Equal("3402", linhas[2].Cells[0].Value);
                Assert.Equal("Filial Norte", linhas[2].Cells[1].Value);
            }
            Assert.False(Pagina(false).Enabled);
        }

        [Fact]
        public void FilialIncluiDoisMesesGravaELoga()
        {
            var uc = Pagina(false);
            Filial(false, 2);
            Item(uc, "adicionarButton", mes: "01/2024");
            Item(uc, "adicionarButton", mes: "02/2024");
            Item(uc, "okButton");

            Assert.Equal(new[] { new MesAno(1, 2024), new MesAno(2, 2024) }, Meses(3402).Select(d => d.MesAno));
            Assert.Equal(2, Log().Count(l => l.StartsWith("Inclusão: Filial: 3402 - Filial Norte, ")));
            // The fields are cleared and the branch is selected again, so the two grid rows must
            // come back from storage.
            form.LimpaCampos();
            Filial(false, 2);
            Assert.Equal(2, Campo<WKGrid>(uc, "desoneracoesGrid").RowCount);
        }

        [Fact]
        public void AlterarUmMesERemoverOOutroLogaEExclui()
        {
            GravaMeses(3401, 202401, 202402);
            var ids = Meses(3401).Select(d => d.Id).ToArray();
            var uc = Pagina(false);
            Filial(false, 1);
            // Row 0 is changed to 05/2024 and row 1 is removed. The edited entry keeps its Id, and
            // the log gets an Exclusão for month 2 plus an Alteração (de) and (para) pair.
            Item(uc, "alterarButton", 0, "05/2024");
            Item(uc, "removerButton", 1);
            Item(uc, "okButton");

            var gravado = Assert.Single(Meses(3401));
            Assert.Equal(ids[0], gravado.Id);
            Assert.Equal(new MesAno(5, 2024), gravado.MesAno);
            var log = Log();
            Assert.Contains(log, l => l.StartsWith("Exclusão: Filial: 3401") && l.Contains("\"Mes\":2"));
            Assert.Contains(log, l => l.StartsWith("Alteração (de):") && l.Contains("\"Mes\":1"));
            Assert.Contains(log, l => l.StartsWith("Alteração (para):") && l.Contains("\"Mes\":5"));
        }

        [Fact]
        public void SoMesNovoOuAlteradoDeFatoEGravadoELogado()
        {
            GravaMeses(3401, 202401, 202402);
            var uc = Pagina(false);
            Filial(false, 1);
            // Setting row 0 to the month it already has is not a real change. Only the new month
            // is saved and logged, as a single Inclusão.
            Item(uc, "alterarButton", 0, "01/2024");
            Item(uc, "adicionarButton", mes: "03/2024");
            Item(uc, "okButton");

            Assert.Equal(3, Meses(3401).Length);
            Assert.Equal(new[] { "Inclusão" }, Log().Select(l => l.Split(':')[0]));
        }

        [Fact]
        public void ObraIncluiEntradaESemEntradasGravaAPadrao()
        {
            var uc = Pagina(true);
            Filial(true, 1);
            // The reduction is typed with a decimal comma, so "10,00" is stored as 10m.
            Item(uc, "adicionarButton", mes: "03/2024", reducao: "10,00");
            Item(uc, "okButton");
            // Confirming branch 3402 with no entries still saves one default entry, with a Reducao
            // of 0 and Tipo Tempo.
            Filial(true, 2);
            Item(uc, "okButton");

            var obra = Assert.Single(Obras(3401));
            Assert.Equal(new MesAno(3, 2024), obra.InicioVigencia);
            Assert.Equal(10m, obra.Reducao);
            var padrao = Assert.Single(Obras(3402));
            Assert.Equal(0m, padrao.Reducao);
            Assert.Equal(TipoDesoneracao.Tempo, padrao.Tipo);
        }

        [Fact]
        public void ExcluirApagaTodasAsEntradasDaFilial()
        {
            GravaMeses(3401, 202401, 202402);
            Pagina(false);
            Filial(false, 2);
            // Branch 3402 has no entries, so excluding it shows no message at all. Branch 3401
            // asks for confirmation and logs one Exclusão for each month removed.
            Campo<MenuItem>(form, "editarExcluirMenuItem").PerformClick();
            Assert.Empty(ambiente.Mensagens);

            Filial(false, 1);
            Campo<MenuItem>(form, "editarExcluirMenuItem").PerformClick();
            Assert.Contains("Tem certeza que deseja excluir os lançamentos de desoneração efetuados para a filial?", ambiente.Mensagens);
            Assert.Empty(Meses(3401));
            Assert.Equal(2, Log().Count(l => l.StartsWith("Exclusão:")));
        }

        [Fact]
        public void ExclusaoRecusadaComOMaisAntigoAteOMesDeBloqueio()
        {
            // The branch entries and the obra entry all have 12/2023 as their oldest month. Each
            // exclusion is refused with a message naming that month, and nothing is deleted.
            GravaMeses(3401, 202403, 202312);
            var obra = new DesoneracaoObra { InicioVigencia = new MesAno(12, 2023) };
            new DesoneracaoObraBiz(RadarInstance.EmpresaAtual).Grava(3402, ref obra);
            Campo<MenuItem>(form, "exibirAtualizarMenuItem").PerformClick();

            Pagina(false);
            Filial(false, 1);
            Campo<MenuItem>(form, "editarExcluirMenuItem").PerformClick();
            Pagina(true);
            Filial(true, 2);
            Campo<MenuItem>(form, "editarExcluirMenuItem").PerformClick();

            Assert.Equal(2, ambiente.Mensagens.Count(m => m.StartsWith("Não é permitido excluir desonerações") && m.Contains("(12/2023)")));
            Assert.Equal(2, Meses(3401).Length);
            Assert.Single(Obras(3402));
        }
    }
}
