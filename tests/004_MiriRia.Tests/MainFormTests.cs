/*
 * Drives the averages module's main form end to end through its real controls. Each test starts
 * the app as its entry point would and opens the first company through the company dialog. It then
 * types into fields and clicks buttons that it finds by name. Results are checked three ways: the
 * grid rows, the averages read back through MediaEventoBiz, and the audit actions read straight
 * from the SQLite Log table. A dialog handler is queued on Ambiente with Ao before the click that
 * opens the dialog, so the handler answers it as soon as it shows. The static start-up state is
 * reset on dispose because every test starts the app again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace MiriRia.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the environment and the form are fresh per
    /// test and Dispose releases them.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Supplies the dialog hooks (Ao), the captured message boxes (Mensagens) and field lookup
        /// by name, and is disposed last.
        /// </summary>
        private readonly Ambiente ambiente = new Ambiente();
        /// <summary>
        /// Not readonly because Inicia assigns it, and the first test calls Inicia twice.
        /// </summary>
        private MainForm form;

        public void Dispose()
        {
            // Argumentos is static, so without clearing it the /S switch from one test would reach
            // the next test's start.
            RadarWinApp.Argumentos = new string[0];
            // Null-conditional because a test can fail before Inicia creates the form.
            form?.Dispose();
            ambiente.Dispose();
        }

        /// <summary>As EntryPoint starts the program, with the arguments given; the demo company is opened.</summary>
        private void Inicia(params string[] argumentos)
        {
            // Set before CriaMainForm so the switches are in place while the form is built.
            RadarWinApp.Argumentos = argumentos;
            var app = new RadarWinApp { Nome = "Médias" };
            // Modulo is static state as well, and it is set before the form is created.
            RadarInstance.Modulo = Modulo.CACMedias;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            // The handler is queued before the menu click, so the modal company dialog picks the
            // first listed company and confirms as soon as it opens.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        /// <summary>
        /// Finds a member of the form by its field name, so tests reach private controls without
        /// changing the form.
        /// </summary>
        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private WKGrid Grid => Campo<WKGrid>("mediasGrid");

        /// <summary>
        /// Reads from the company opened now, so it shows what the form saved rather than what the
        /// grid displays.
        /// </summary>
        private MediaEvento[] Gravadas => new MediaEventoBiz(RadarInstance.EmpresaAtual).Busca().ToArray();

        /// <summary>
        /// Returns only actions whose Tipo is 'NaoInformado', in insert order by Id, so tests can
        /// compare the exact sequence the module writes.
        /// </summary>
        private static List<string> Logs()
        {
            using (var conexao = Repositorio.Abre())
            using (var comando = new SqliteCommand("SELECT Acao FROM Log WHERE Tipo = 'NaoInformado' ORDER BY Id", conexao))
            using (var leitor = comando.ExecuteReader())
            {
                var logs = new List<string>();
                while (leitor.Read())
                    logs.Add(leitor.GetString(0));
                return logs;
            }
        }

        /// <summary>
        /// Selecting the row is what loads that average into the edit fields; First throws when no
        /// row holds the code, and that fails the test.
        /// </summary>
        private void Edita(int codigo) => Grid.GridControl.Rows.Cast<DataGridViewRow>().First(r => ((MediaEvento) r.Tag).Codigo == codigo).Selected = true;

        private void Ok() => Campo<WKButton>("okButton").PerformClick();

        /// <summary>Opens the average's history list and hands it to the action, then confirms it.</summary>
        private void Historico(Action<ListaHistoricoMediaForm> acao)
        {
            // Queued before the history button is clicked, as Inicia does for the company dialog;
            // the action runs inside the open dialog and okButton then confirms it.
            ambiente.Ao<ListaHistoricoMediaForm>(f =>
            {
                acao(f);
                Ambiente.Campo<WKButton>(f, "okButton").PerformClick();
            });
            Campo<WKButton>("historicoButton").PerformClick();
        }

        private static void IncluiMes(ListaHistoricoMediaForm f, string mes)
        {
            // The month is typed as month/year text, and the include button adds it as a history
            // entry.
            Ambiente.Campo<DataTextBox>(f, "inicioTextBox").Text = mes;
            Ambiente.Campo<WKButton>(f, "incluirButton").PerformClick();
        }

        [Fact]
        public void AbrirEmpresaListaAsMediasEComSATabelaDoSistema()
        {
            // Without switches only the company's own average is listed.
            Inicia();
            Assert.Equal(new[] { "Média de horas extras" }, Grid.GridControl.Rows.Cast<DataGridViewRow>().Select(r => ((MediaEvento) r.Tag).Descricao));
            // The first form is disposed so the second Inicia can build a new one; the field is
            // then overwritten.
            form.Dispose();

            // With /S the same average is listed under its system-table label.
            Inicia("/S");
            Assert.Equal(new[] { "Média de horas extras (tabela do sistema)" }, Grid.GridControl.Rows.Cast<DataGridViewRow>().Select(r => ((MediaEvento) r.Tag).Descricao));
        }

        [Fact]
        public void IncluiMediaComRubricasGravaListaELogaPrincipalERubricas()
        {
            Inicia();
            // Code 2 is not in the starting data, so this is an inclusion and not an edit.
            Campo<WKTextBox>("codigoTextBox").Text = "2";
            Campo<WKTextBox>("descricaoTextBox").Text = "Média de adicionais";
            Campo<WKTextBox>("mesesMediaTextBox").Text = "12";
            Campo<CheckBox>("calcularNaProvisaoCheckBox").Checked = true;
            // Rubrics are entered on the second tab.
            Campo<TabControl>("tabControl").SelectedIndex = 1;
            Campo<EventoTextBox>("eventoTextBox").Text = "3";
            Campo<WKButton>("adicionarButton").PerformClick();
            Ok();

            var media = Gravadas.Single(m => m.Codigo == 2);
            // The typed rubric 3 is expected back as the stored id 4203.
            Assert.Equal(new ushort[] { 4203 }, media.GetEventosBase());
            Assert.Equal(2, Grid.RowCount);
            // A new average logs two lines, the main data first and then the rubrics; each rubric
            // code in the list is followed by a comma and a space.
            Assert.Equal(new[]
            {
                $"Inclusão: ({media.Id}) Principal: 2 - Média de adicionais - Tipo: Nenhum - Vlr: Média - Per: Últimos meses - Meses Per.: 0 - Meses Maior: 0 - Meses Méd.: 12 - Cons. mês calc.: N - Som. atual: N - Cons. prov.: S - Percentual Salario Hora: 0,0000",
                $"Inclusão: ({media.Id}) Rubricas: 2 - Média de adicionais - Rúbricas: 3, "
            }, Logs());
        }

        [Fact]
        public void AlterarLogaDeParaSoDaAbaQueMudou()
        {
            Inicia();
            Edita(1);
            // Only a field on the main tab changes.
            Campo<WKTextBox>("mesesPeriodoTextBox").Text = "6";
            Ok();

            var logs = Logs();
            // Only the main tab's from/to pair is logged, so no rubric lines appear.
            Assert.Equal(2, logs.Count);
            Assert.StartsWith("Alteração (de): (4201) Principal: 1 - Média de horas extras - Tipo: Horas - Vlr: Média - Per: Últimos meses - Meses Per.: 0 ", logs[0]);
            Assert.StartsWith("Alteração (para): (4201) Principal: 1 - Média de horas extras - Tipo: Horas - Vlr: Média - Per: Últimos meses - Meses Per.: 6 ", logs[1]);
            Assert.Equal(6, Gravadas.Single().MesesPeriodo);
        }

        [Fact]
        public void HistoricoIncluiMesEExcluiOutroELogaInclusaoEExclusao()
        {
            Inicia();
            Edita(1);
            // The first session adds two months, and the save writes them.
            Historico(f => { IncluiMes(f, "03/2025"); IncluiMes(f, "05/2025"); });
            Ok();
            // The average is edited again so the second history session starts from the saved
            // state.
            Edita(1);
            Historico(f =>
            {
                IncluiMes(f, "07/2025");
                // The row is chosen by its start month, not by position, so the grid's order does
                // not matter.
                Ambiente.Campo<WKGrid>(f, "historicosGrid").GridControl.Rows.Cast<DataGridViewRow>().First(r => ((HistoricoMedia) r.Tag).Inicio == new MesAno(5, 2025)).Selected = true;
                Ambiente.Campo<WKButton>(f, "excluirButton").PerformClick();
                // Checked after the click: the selected history must still report that it can be
                // deleted.
                Assert.True(f.PodeExcluirHistorico((HistoricoMedia) f.GetSelecionado()));
            });
            Ok();

            // Only the deleted month is gone, and the two others remain in order.
            Assert.Equal(new[] { new MesAno(3, 2025), new MesAno(7, 2025) }, Gravadas.Single().GetHistoricos().Select(h => h.Inicio));
            var logs = Logs();
            // The first save logs 05/2025 alone: 03/2025 starts the history.
            Assert.Equal(2, logs.Count(l => l.StartsWith("Inclusão: (4201) 05/2025 - ")));
            Assert.DoesNotContain(logs, l => l.Contains("03/2025 - Principal"));
            Assert.Contains(logs, l => l.StartsWith("Exclusão: (4201) 05/2025 -  1 - Média de horas extras - Exclusão Histórico"));
            // The month added in the second session is also logged twice, as the middle month was
            // at the first save.
            Assert.Equal(2, logs.Count(l => l.StartsWith("Inclusão: (4201) 07/2025 - ")));
        }

        [Fact]
        public void ExcluirApagaAMediaDoBancoELogaEAsOutrasFicam()
        {
            Inicia();
            // A second average is saved straight through the business class and not through the
            // form, so the list must be refreshed before it shows.
            var outra = new MediaEvento { Codigo = 5, Descricao = "Média de adicionais" };
            new MediaEventoBiz(RadarInstance.EmpresaAtual).Grava(ref outra);
            Campo<MenuItem>("exibirAtualizarMenuItem").PerformClick();
            Edita(1);
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();

            Assert.Equal(new[] { "Média de adicionais" }, Gravadas.Select(m => m.Descricao));
            // The record read straight from the repository with these keys must still exist after
            // the delete.
            Assert.NotNull(Repositorio.Le<MediaEvento>(0, 401));
            Assert.Equal(1, Grid.RowCount);
            // Deleting writes exactly one log line, with the deleted average's main data.
            Assert.StartsWith("Exclusão: (4201) Principal: 1 - Média de horas extras - Tipo: Horas", Logs().Single());
        }

        [Fact]
        public void MediaSemCodigoOuDescricaoNaoEGravada()
        {
            Inicia();
            // The first OK has a description but no code; the second has a code but no
            // description. Each is refused with its own message.
            Campo<WKTextBox>("descricaoTextBox").Text = "Sem código";
            Ok();
            Campo<WKTextBox>("codigoTextBox").Text = "3";
            Campo<WKTextBox>("descricaoTextBox").Text = string.Empty;
            Ok();

            Assert.Equal(new[] { "O código deve ser informado.", "A descrição deve ser informada." }, ambiente.Mensagens);
            // Only the starting average remains, so neither refused entry was saved.
            Assert.Single(Gravadas);
        }

        [Fact]
        public void RubricasNaoEncontradasFicamForaDoTextoENenhumaDaNenhum()
        {
            Inicia();
            // Seeded with base events 4201 and 9999; only 4201 has a rubric, so the log text must
            // leave 9999 out.
            var media = new MediaEvento { Codigo = 5, Descricao = "Média antiga", EventosBase = { 4201, 9999 } };
            new MediaEventoBiz(RadarInstance.EmpresaAtual).Grava(ref media);
            Campo<MenuItem>("exibirAtualizarMenuItem").PerformClick();
            Edita(5);
            Campo<TabControl>("tabControl").SelectedIndex = 1;
            // Row 0 is the only rubric shown, and removing it empties the list.
            Campo<WKGrid>("eventosGrid").GridControl.Rows[0].Selected = true;
            Campo<WKButton>("removerButton").PerformClick();
            Ok();

            var rubricas = Logs().Where(l => l.Contains(" Rubricas: ")).ToList();
            // The "from" line lists only the rubric that was found.
            Assert.EndsWith("Rubricas: 5 - Média antiga - Rúbricas: 1, ", rubricas[0]);
            // With no rubric left the "to" text ends after its label, and no placeholder such as
            // "(Nenhum)" is written.
            Assert.EndsWith("Rubricas: 5 - Média antiga - Rúbricas: ", rubricas[1]);
            Assert.DoesNotContain(rubricas, l => l.Contains("(Nenhum)"));
        }
    }
}
