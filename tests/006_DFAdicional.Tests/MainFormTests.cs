/*
 * Tests the additionals register form. The constructor starts the Adicionais module and opens the
 * first company; each test then edits through the form's named controls. Changes are checked
 * against AdicionalBiz, the grid's description column and the Log rows of type 'Adicionais'.
 * Filter and company dialogs are answered by handlers queued on Ambiente before the menu click
 * that opens them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DFAdicional;
using Mono.Data.Sqlite;
using WK.Dados;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Filtro;
using WK.Windows.Forms;
using Xunit;

namespace DFAdicional.Tests
{
    public class MainFormTests : System.IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        /// <summary>
        /// Readonly because the constructor builds it once per test instance.
        /// </summary>
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Nome = "Adicionais" };
            RadarInstance.Modulo = Modulo.Adicionais;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            // Every test starts with the first company open.
            AbreEmpresa(0);
        }

        public void Dispose()
        {
            form.Dispose();
            ambiente.Dispose();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private WKGrid Grid => Campo<WKGrid>("wkGrid");

        /// <summary>
        /// Column 1 of each row holds the description; the rows come out in grid order.
        /// </summary>
        private string[] Descricoes => Grid.GridControl.Rows.Cast<DataGridViewRow>().Select(r => (string) r.Cells[1].Value).ToArray();

        /// <summary>
        /// A new instance on each use, tied to whichever company is open now, so it follows
        /// AbreEmpresa.
        /// </summary>
        private AdicionalBiz Biz => new AdicionalBiz(RadarInstance.EmpresaAtual);

        private void AbreEmpresa(int indice)
        {
            // Queued before the menu click so the modal dialog picks the company at that index and
            // confirms.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[indice];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        private void Grava(string codigo, string descricao)
        {
            Campo<WKTextBox>("codigoTextBox").Text = codigo;
            Campo<WKTextBox>("descricaoTextBox").Text = descricao;
            // With a row selected this alters that row; with none it adds a new one.
            Campo<WKButton>("okButton").PerformClick();
        }

        private void Filtra(string codigo, string descricao)
        {
            ambiente.Ao<FiltroForm>(f =>
            {
                // Start and end set to the same code select that single code; an empty code leaves
                // both bounds blank.
                f.Controls["adicional_cod"].Text = codigo;
                f.Controls["adicional_cod_fim"].Text = codigo;
                f.Controls["adicional_desc"].Text = descricao;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("exibirFiltroMenuItem").PerformClick();
        }

        private static List<string> Log()
        {
            var lista = new List<string>();
            using (var conexao = Repositorio.Abre())
            using (var comando = new SqliteCommand("SELECT Acao FROM Log WHERE Tipo = 'Adicionais' ORDER BY rowid", conexao))
            using (var leitor = comando.ExecuteReader())
                while (leitor.Read())
                    lista.Add(leitor.GetString(0));
            return lista;
        }

        [Fact]
        public void AbrirEmpresaListaOsAdicionais()
        {
            // The seed data for the first company, in grid order.
            Assert.Equal(new[] { "Periculosidade", "Insalubridade", "Tempo de serviço" }, Descricoes);
        }

        [Fact]
        public void IncluiAdicionalNoFimComLogDeInclusao()
        {
            Grava("4", "Noturno");

            Assert.Empty(ambiente.Mensagens);
            var novo = Biz.Busca().Single(a => a.Codigo == 4);
            Assert.Equal("Noturno", novo.Descricao);
            // A new item is appended at the end of the grid.
            Assert.Equal("Noturno", Descricoes.Last());
            Assert.Single(Log(), l => l.StartsWith("Inclusão: ") && l.Contains("Noturno"));
        }

        [Fact]
        public void AlteraAdicionalNoLugarComDeEPara()
        {
            // Row 2 is the third item, which is altered here.
            Grid.GridControl.Rows[2].Selected = true;
            Grava("2", "Anuênio");

            Assert.Equal("Anuênio", Biz.Le(4202).Descricao);
            // The altered row keeps its place in the grid.
            Assert.Equal(new[] { "Periculosidade", "Insalubridade", "Anuênio" }, Descricoes);
            var log = Log();
            // An alteration logs a "from" line with the old description and a "to" line with the
            // new one.
            Assert.Equal(2, log.Count);
            Assert.StartsWith("Alteração (de): ", log[0]);
            Assert.Contains("Tempo de serviço", log[0]);
            Assert.Contains("Anuênio", log[1]);
        }

        [Fact]
        public void ExcluiAdicionalDoBancoComLogEOsOutrosFicam()
        {
            // Row 1 is the item that is deleted.
            Grid.GridControl.Rows[1].Selected = true;
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();

            Assert.Null(Biz.Le(4201));
            Assert.Equal(new[] { "Periculosidade", "Tempo de serviço" }, Biz.Busca().Select(a => a.Descricao));
            Assert.Equal(new[] { "Periculosidade", "Tempo de serviço" }, Descricoes);
            // The deletion log lists every field of the record in one fixed format.
            Assert.Equal("Exclusão: Id: 4201; Descricao: Insalubridade; Codigo: 1; IdPadrao: 1; Tipo: Percentual", Log().Single());
        }

        [Fact]
        public void GravarSemAlteracaoNaoRegistraDePara()
        {
            // Confirming an unchanged row must neither show a message nor log a from/to pair.
            Grid.GridControl.Rows[0].Selected = true;
            Campo<WKButton>("okButton").PerformClick();

            Assert.Empty(ambiente.Mensagens);
            Assert.Empty(Log());
        }

        [Fact]
        public void DescricaoVaziaERecusada()
        {
            Grava("5", "");

            Assert.Equal(new[] { "A descrição deve ser informada." }, ambiente.Mensagens);
            // The count stays at the three seeded items.
            Assert.Equal(3, Biz.Busca().Count);
        }

        [Fact]
        public void FiltroPorCodigoOuDescricaoEGravadoFicaNaLista()
        {
            // "peric" matches "Periculosidade", so the filter finds part of the text in any letter
            // case.
            Filtra("", "peric");
            Assert.Equal(new[] { "Periculosidade" }, Descricoes);

            Grid.GridControl.Rows[0].Selected = true;
            Grava("3", "Periculosidade 30%");
            // The edited row stays in the filtered list after saving.
            Assert.Equal(new[] { "Periculosidade 30%" }, Descricoes);

            Filtra("1", "");
            Assert.Equal(new[] { "Insalubridade" }, Descricoes);
        }

        [Fact]
        public void OutraEmpresaRecarregaALista()
        {
            // Written straight to the repository under keys 2501 and 1 before the second company
            // is opened.
            Repositorio.Grava(2501, 1, new Adicional { Id = 1, Codigo = 1, Descricao = "Quebra de caixa" });
            AbreEmpresa(1);

            Assert.Equal(new[] { "Quebra de caixa" }, Descricoes);
        }
    }
}
