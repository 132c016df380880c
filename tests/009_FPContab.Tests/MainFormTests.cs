/*
 * Opens the accounting-posting main form as its entry point would and drives it through its
 * controls. The tests cover listing, filtering, posting, per-branch posting, file export, deletion
 * and customized menus. Abre puts the company argument /E:1 before any extra arguments, so
 * Abre("/T:SIARE") runs with {"/E:1", "/T:SIARE"}. Posta selects the first grid row, fills date,
 * number and grade, and clicks OK. Results are read back through Gravada, which rereads record 901
 * from base 1 each time, and through the messages Ambiente collects.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FPContab;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Xunit;

namespace FPContab.Tests
{
    public class MainFormTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        /// <summary>
        /// A unique folder under the temp path for each test instance, used as the export
        /// destination and removed in Dispose.
        /// </summary>
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "ctb-" + Guid.NewGuid().ToString("N"));
        private MainForm form;

        private void Abre(params string[] argumentos)
        {
            // As EntryPoint.Main starts the program, with the company given as /E.
            RadarWinApp.Argumentos = new[] { "/E:1" }.Concat(argumentos).ToArray();
            var app = new RadarWinApp { Titulo = "Contabilização", Nome = "Contabilização" };
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
        }

        public void Dispose()
        {
            form?.Dispose();
            // Argumentos is static, so leaving /T or /P in it would change how the next test's
            // form opens.
            RadarWinApp.Argumentos = new string[0];
            ambiente.Dispose();
            // Directory.Delete throws for a missing folder, so tests that never created it need
            // this check.
            if (Directory.Exists(pasta))
                Directory.Delete(pasta, true);
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private WKGrid Grid => Campo<WKGrid>("wkGrid");

        /// <summary>
        /// A property rather than a field: every read fetches the stored record again, so it shows
        /// what the form saved.
        /// </summary>
        private static Contabilizacao Gravada => Repositorio.Le<Contabilizacao>(1, 901);

        private void Seleciona() => Grid.GridControl.Rows[0].Selected = true;

        /// <summary>
        /// The defaults make a valid posting: date 10/04/2024, number 7 and grade code 1. Tests
        /// pass an empty date or an unknown grade to force a failure.
        /// </summary>
        private void Posta(string data = "10/04/2024", string grade = "1")
        {
            Seleciona();
            Campo<DataTextBox>("dataTextBox").Text = data;
            Campo<WKTextBox>("numeroTextBox").Text = "7";
            Campo<WKTextBox>("gradeContabilTextBox").Text = grade;
            Campo<Button>("okButton").PerformClick();
        }

        /// <summary>
        /// Writes customization record 1 with the given client code. The test calls it before each
        /// Abre and closes the form and company in between, so each opening sees the new code.
        /// </summary>
        private static void Personaliza(int cliente) =>
            Repositorio.Grava(1, 1, new RadarPersonalizacaoBaseInfo { Id = 1, CodigoClienteWKBanco = cliente });

        [Fact]
        public void AbrirEmpresaListaAsContabilizacoesDoPeriodoEArvoreFiltra()
        {
            Abre();
            Assert.Equal(1, Grid.RowCount);
            Assert.Equal("0324-001000", Grid.GridControl.Rows[0].Cells[0].Value);

            var arvore = Campo<RadarDataTreeView>("dataTreeView");
            // Picking the 2023 node under the first root narrows the grid to that year, which
            // holds no record.
            arvore.SelectedNode = arvore.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "2023");
            Assert.Equal(0, Grid.RowCount);
        }

        [Fact]
        public void SemEmpresaAbreEEsperaAbrirEmpresa()
        {
            // As the README starts it: no /E.
            RadarWinApp.Argumentos = new string[0];
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            form = (MainForm) new RadarWinApp { Nome = "Contabilização" }.CriaMainForm(typeof(MainForm));
            form.Show();
            Assert.False(RadarInstance.TemEmpresaAberta);

            // The handler is registered before the menu click that shows the dialog. It chooses
            // the first company and accepts.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
            Assert.Equal(1, Grid.RowCount);
        }

        [Fact]
        public void FiltraPorCodigoNumeroEDecisao()
        {
            // Record 901 is given number 7 before opening, so the number filter below has a match.
            var numerada = Gravada;
            numerada.Numero = 7;
            Repositorio.Grava(1, 901, numerada);
            Abre();
            // Each call answers one filter dialog. It sets a single field found by name anywhere
            // in the dialog, accepts, and reloads the grid through the menu.
            void Filtra(string nome, Action<Control> valor)
            {
                ambiente.Ao<WK.Windows.Filtro.FiltroForm>(f =>
                {
                    valor(f.Controls.Find(nome, true).Single());
                    ((Button) f.AcceptButton).PerformClick();
                });
                Campo<MenuItem>("exibirFiltroMenuItem").PerformClick();
            }
            Filtra("ctb_cod", c => c.Text = "0324-001000");
            Assert.Equal(1, Grid.RowCount);
            Filtra("ctb_cod", c => c.Text = "0324-000999");
            Assert.Equal(0, Grid.RowCount);
            Filtra("ctb_cod", c => c.Text = "");
            Filtra("ctb_nro", c => c.Text = "8");
            Assert.Equal(0, Grid.RowCount);
            Filtra("ctb_nro", c => c.Text = "7");
            Assert.Equal(1, Grid.RowCount);
            // On the decision combo, index 2 empties the list and index 1 keeps the record.
            Filtra("ctb_contab", c => ((ComboBox) c).SelectedIndex = 2);
            Assert.Equal(0, Grid.RowCount);
            Filtra("ctb_contab", c => ((ComboBox) c).SelectedIndex = 1);
            Assert.Equal(1, Grid.RowCount);
        }

        [Fact]
        public void ContabilizaCalculoEFicaIntegrada()
        {
            Abre();
            Posta();

            Assert.Contains("Contabilização concluída com sucesso.", ambiente.Mensagens);
            var gravada = Gravada;
            Assert.Equal(TipoSituacaoContabilizacao.Integrado, gravada.Situacao);
            Assert.Equal(new DateTime(2024, 4, 10), gravada.Data);
            // The posting produced two entries, 5500 and 300, in this order.
            Assert.Equal(new[] { 5500m, 300m }, gravada.Lancamentos.Select(l => l.Valor));
        }

        [Fact]
        public void ContabilizaPorFilialCadaUmaComSeusCampos()
        {
            Abre();
            Seleciona();
            Campo<CheckBox>("individualizadaCheckBox").Checked = true;
            // The branch grid sits inside a user control, so it is looked up by name in that
            // control rather than in the form.
            var filiais = Ambiente.Campo<DataGridView>(Campo<ContabilizacaoFilialUserControl>("contabilizacaoFilialUserControl"), "filiaisGrid");
            foreach (DataGridViewRow row in filiais.Rows)
            {
                // Columns as filled here: 1 is the date, 2 the number and 3 the grade code. Only
                // the second branch row gets number 9.
                row.Cells[1].Value = "15/04/2024";
                row.Cells[3].Value = "1";
            }
            filiais.Rows[1].Cells[2].Value = "9";
            Campo<Button>("okButton").PerformClick();

            var gravada = Gravada;
            Assert.True(gravada.Individualizada);
            Assert.Equal(TipoSituacaoContabilizacao.Integrado, gravada.Situacao);
            var sul = gravada.Contabilizacoes.Single(c => c.IdFilial == 3401);
            Assert.Equal(9, sul.Numero);
            Assert.Equal(2500m, sul.Lancamentos.Single().Valor);
            // The grade typed by its code (1) is stored by its id and shown again by its code.
            Assert.All(gravada.Contabilizacoes, c => Assert.Equal(901, c.IdGradeContabil));
            Seleciona();
            // Selecting the row again reloads the record, and every branch row shows grade code 1
            // again.
            Assert.All(filiais.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("1", r.Cells[3].Value));
        }

        [Fact]
        public void SiareGravaArquivoDepoisDeIntegrarELembraOCaminho()
        {
            Abre("/T:SIARE");
            Campo<ArquivoTextBox>("caminhoTextBox").Text = pasta;
            Posta();

            // The export file is written into the chosen folder. Its first line starts with the
            // date, two account codes and the 5500 value, separated by semicolons.
            var linhas = File.ReadAllLines(Path.Combine(pasta, "ctb0324.txt"));
            Assert.StartsWith("10/04/2024;3.1.01;2.1.01;5500", linhas[0]);
            Assert.Contains("Exportação concluída com sucesso.", ambiente.Mensagens);
            // The folder typed in the path box is kept for the company under the key CTB and is
            // found again by BuscaLocalValidadorRegistry.
            Assert.Equal(pasta, WK.Radar.Folha.Biz.ContextoDocumentosGoverno.BuscaLocalValidadorRegistry(RadarInstance.EmpresaAtual, "CTB"));
        }

        [Fact]
        public void ArquivoSoDepoisDeContabilizacaoIntegrada()
        {
            Abre("/T:SIARE");
            Campo<ArquivoTextBox>("caminhoTextBox").Text = pasta;
            var ocorrencias = new string[0];
            // The problem dialog is answered by copying the first cell of each row and then
            // closing it.
            ambiente.Ao<OcorrenciaForm>(f =>
            {
                ocorrencias = f.Grid.GridControl.Rows.Cast<DataGridViewRow>().Select(r => (string) r.Cells[0].Value).ToArray();
                f.Close();
            });
            // Grade code 77 is unknown, so the posting fails with that single problem, the record
            // stays not posted and no file is written.
            Posta(grade: "77");

            Assert.Equal(new[] { "Grade contábil não encontrada." }, ocorrencias);

            Assert.Equal(TipoSituacaoContabilizacao.NaoContabilizada, Gravada.Situacao);
            Assert.False(File.Exists(Path.Combine(pasta, "ctb0324.txt")));
        }

        [Fact]
        public void DataVaziaERecusada()
        {
            Abre();
            Posta(data: "");
            Assert.Contains("A data da contabilização deve ser informada.", ambiente.Mensagens);
            Assert.Equal(TipoSituacaoContabilizacao.NaoContabilizada, Gravada.Situacao);
        }

        [Fact]
        public void ExcluirDesfazAposConfirmacaoMasNaoNoPeriodoBloqueado()
        {
            Abre();
            Posta();
            Seleciona();
            // Exclui is called on the editor directly here, not through the menu.
            form.Editor.Exclui();
            Assert.Contains("Integração excluída com sucesso.", ambiente.Mensagens);
            Assert.Equal(TipoSituacaoContabilizacao.NaoContabilizada, Gravada.Situacao);
            Assert.Empty(Gravada.Lancamentos);

            var empresa = Repositorio.Le<Empresa>(0, 1);
            // After integration is blocked up to MesAno(3, 2024), a second delete is refused with
            // the blocked-period message.
            empresa.BloquearIntegracaoAte = new MesAno(3, 2024);
            Repositorio.Grava(0, 1, empresa);
            Seleciona();
            form.Editor.Exclui();
            Assert.Contains(ambiente.Mensagens, m => m.StartsWith("Não é possível excluir integração com o Radar Contábil"));
        }

        [Fact]
        public void ExcluirRespondidoNaoNadaDesfazNemDizExcluidoEFicaNaContabilizacao()
        {
            Abre();
            Posta();
            Seleciona();
            var barra = Campo<RadarStatusBar>("radarStatusBar");
            var mensagem = barra.TextoMensagem;
            // Answering No must leave everything as it was: still integrated, the same status bar
            // text, the editor not inserting, and the editor still on record 901.
            ambiente.Resposta = DialogResult.No;
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();

            Assert.Equal(TipoSituacaoContabilizacao.Integrado, Gravada.Situacao);
            Assert.Equal(mensagem, barra.TextoMensagem);
            Assert.False(form.Editor.EmInclusao);
            Assert.Equal(901, ((Contabilizacao) form.Editor.RegistroAtual.Editado).Id);

            // Answering Yes deletes and reports success, yet the status bar text still does not
            // change.
            ambiente.Resposta = DialogResult.Yes;
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            Assert.Equal(TipoSituacaoContabilizacao.NaoContabilizada, Gravada.Situacao);
            Assert.Contains("Integração excluída com sucesso.", ambiente.Mensagens);
            Assert.Equal(mensagem, barra.TextoMensagem);
        }

        [Fact]
        public void ItemSAPSoParaCliente35251ESimproPara50590()
        {
            // Client 35251 shows the SAP menu item and hides the export panel, and client 50590
            // shows the reverse.
            Personaliza(35251);
            Abre();
            Assert.True(Campo<MenuItem>("exportarSAPMenuItem").Visible);
            Assert.False(Campo<Panel>("exportacaoPanel").Visible);
            // The form and company are closed so that the second Abre opens afresh with the other
            // client code.
            form.Dispose();
            RadarInstance.FechaEmpresa();

            Personaliza(50590);
            Abre();
            Assert.False(Campo<MenuItem>("exportarSAPMenuItem").Visible);
            Assert.True(Campo<Panel>("exportacaoPanel").Visible);
        }

        [Theory]
        [InlineData("0324-001000")]
        [InlineData("0324-001999")]
        public void ArgumentoPSelecionaPorCodigoOuMesESequencia(string chave)
        {
            // Record 902 is a copy of 901 with sequence 2, so the /P key has to pick one record
            // out of two.
            var outra = Gravada;
            outra.Id = 902;
            outra.Sequencia = 2;
            Repositorio.Grava(1, 902, outra);

            Abre("/P:" + chave);
            Assert.Equal(1, Grid.RowCount);
            // Either key lists only the record with code 0324-001000.
            Assert.Equal("0324-001000", Grid.GridControl.Rows[0].Cells[0].Value);
        }

        [Fact]
        public void LancamentoContabilSoParaContabilizacaoFeitaEContabilizavel()
        {
            Abre();
            var comando = Campo<Command>("commandTitulos");
            // The update handler is private, so it is called by reflection with a new args object
            // whose Enabled starts false and is then read back.
            var atualiza = typeof(MainForm).GetMethod("commandTitulos_CommandUpdate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            Func<bool> habilitado = () =>
            {
                var e = new CommandUpdateEventArgs(false);
                atualiza.Invoke(form, new object[] { comando, e });
                return e.Enabled;
            };
            Seleciona();
            // The command is off before posting and on after it. Checking the not-to-be-posted box
            // and calling Recupera turns it off again.
            Assert.False(habilitado());

            Posta();
            Seleciona();
            Assert.True(habilitado());

            Campo<CheckBox>("naoContabilizaCheckBox").Checked = true;
            form.Editor.Recupera();
            Assert.False(habilitado());
        }
    }
}
