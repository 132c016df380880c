/*
 * Drives the shift-schedule main form end to end. Each test builds the app as the entry point
 * does, opens the first company through its dialog, and then fills fields, clicks buttons and
 * clicks menu items, reaching each control by its member name. Results are checked three ways: the
 * grid on screen, the records read back through EscalaBiz, and the audit rows read straight from
 * the Log table with SQLite. Printing writes an HTML report into a temporary folder set up for
 * each test, whose path is passed through an environment variable. The report's table rows are
 * then pulled out with a regular expression. Handlers given to ambiente.Ao fill in and accept
 * dialogs, and ambiente also collects the messages shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DFEscala;
using Mono.Data.Sqlite;
using WK.Dados;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace DFEscala.Tests
{
    public class MainFormTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        /// <summary>
        /// A new folder name for each instance. xUnit builds a new instance for every test, so each
        /// test's reports land apart and Imprime's Single sees only that test's file.
        /// </summary>
        private readonly string relatorios = Path.Combine(Path.GetTempPath(), "wk-relatorios-" + Guid.NewGuid().ToString("N"));
        private readonly MainForm form;

        public MainFormTests()
        {
            // Set before the app and form are created, so report output goes under this test's
            // folder.
            Environment.SetEnvironmentVariable("WK_RADAR_RELATORIOS", relatorios);
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Nome = "Escalas" };
            RadarInstance.Modulo = Modulo.DFEscala;
            // CriaMainForm is given MainForm's type, so the cast to MainForm holds.
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
        }

        public void Dispose()
        {
            // The form is disposed before ambiente, then the variable is cleared and the folder is
            // removed with its contents.
            form.Dispose();
            ambiente.Dispose();
            Environment.SetEnvironmentVariable("WK_RADAR_RELATORIOS", null);
            if (Directory.Exists(relatorios))
                Directory.Delete(relatorios, true);
        }

        /// <summary>
        /// Looks up a member of the form by its name, so tests can reach controls the form does not
        /// expose.
        /// </summary>
        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private WKGrid Grid => Campo<WKGrid>("wkGrid");

        /// <summary>
        /// Built on each access for the company that is open now, so it only makes sense after
        /// AbreEmpresa; before that, tests write through Demo.
        /// </summary>
        private EscalaBiz Biz => new EscalaBiz(RadarInstance.EmpresaAtual);

        /// <summary>
        /// Company with Id 1 and Codigo 1, used to write records before any company is opened in
        /// the form.
        /// </summary>
        private static readonly Empresa Demo = new Empresa { Id = 1, Codigo = 1 };

        private void AbreEmpresa()
        {
            // The handler is registered before the menu click that shows the dialog; it picks the
            // first listed company and accepts.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        private static List<string> Log()
        {
            // Only audit rows of the schedule type are read, in Id order, so the list keeps the
            // order in which the actions were logged.
            var acoes = new List<string>();
            using (var conexao = Repositorio.Abre())
            using (var comando = new SqliteCommand("SELECT Acao FROM Log WHERE Tipo = 'ESCALA_CONSULTA_ESCALA' ORDER BY Id", conexao))
            using (var leitor = comando.ExecuteReader())
                while (leitor.Read())
                    acoes.Add(leitor.GetString(0));
            return acoes;
        }

        private void Ok() => Campo<WKButton>("okButton").PerformClick();

        /// <summary>Prints through the menu and the dialog; the rows of the file's table, cells as HTML.</summary>
        private string Imprime(int idEscala, string inicio, string termino)
        {
            ambiente.Ao<RelatorioSimulacaoEscalaForm>(f =>
            {
                // The dialog's single combo box lists the schedules; the first date box is the
                // start and the second is the end.
                f.Escala = f.Controls.OfType<ComboBox>().Single().Items.Cast<Escala>().Single(e => e.Id == idEscala);
                var datas = f.Controls.OfType<DataTextBox>().ToList();
                datas[0].Text = inicio;
                datas[1].Text = termino;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoImprimirMenuItem").PerformClick();
            // Single fails if the folder holds no HTML file or more than one, so each test prints
            // at most once.
            return File.ReadAllText(Directory.GetFiles(relatorios, "*.html", SearchOption.AllDirectories).Single());
        }

        /// <summary>
        /// Only data rows start with &lt;tr&gt;&lt;td&gt;, so header rows with &lt;th&gt; are
        /// skipped. The lazy match stops at each row's own &lt;/tr&gt;, and a row must sit on one
        /// line because . does not cross newlines.
        /// </summary>
        private static string[] Linhas(string html) => Regex.Matches(html, "<tr><td>.*?</tr>").Cast<Match>().Select(m => m.Value).ToArray();

        [Fact]
        public void AbrirEmpresaListaAsEscalas()
        {
            AbreEmpresa();

            // Only the seeded schedule exists, and column 1 holds its description.
            Assert.Equal(1, Grid.RowCount);
            Assert.Equal("Revezamento 12x36", Grid.GridControl.Rows[0].Cells[1].Value);
        }

        [Fact]
        public void IncluiEscalaComTurmaEAnotaInclusao()
        {
            AbreEmpresa();
            Campo<WKTextBox>("codigoTextBox").Text = "2";
            Campo<WKTextBox>("descricaoTextBox").Text = "Administrativo";
            Campo<DataTextBox>("dataInicialTextBox").Text = "01/03/2024";
            Campo<ComboBox>("turmaComboBox").SelectedItem = TipoTurma.A;
            // Horário codes 1 and 3 are added to the class A turma by adicionarButton, and then OK
            // saves the whole schedule.
            Campo<WKTextBox>("horariosTextBox").Text = "1, 3";
            Campo<WKButton>("adicionarButton").PerformClick();
            Ok();

            Assert.Empty(ambiente.Mensagens);
            var escala = Biz.Busca().Single(e => e.CodEscala == 2);
            Assert.Equal(new DateTime(2024, 3, 1), escala.DataInicial);
            var turma = Assert.Single(escala.GetTurmasEscala());
            // The typed codes 1 and 3 are expected back as horário ids 5601 and 5603.
            Assert.Equal(new[] { 5601, 5603 }, turma.Horarios.Select(h => h.IdHorario));
            Assert.Equal(2, Grid.RowCount);
            var log = Assert.Single(Log());
            // The inclusion is logged once, and the entry starts with the new record's Id in
            // parentheses.
            Assert.StartsWith("Inclusão: (" + escala.Id + ") ", log);
        }

        [Fact]
        public void TurmaAlteradaFicaSoComOsHorariosDigitados()
        {
            AbreEmpresa();
            Grid.GridControl.Rows[0].Selected = true;
            Campo<WKGrid>("turmasGrid").GridControl.Rows[0].Selected = true;
            // The seeded turma's horários are replaced, not added to: after typing 2, 3 only 5602
            // and 5603 remain.
            Campo<WKTextBox>("horariosTextBox").Text = "2, 3";
            Campo<WKButton>("alterarButton").PerformClick();
            Ok();

            Assert.Equal(new[] { 5602, 5603 }, Biz.Le(1).GetTurmasEscala()[0].Horarios.Select(h => h.IdHorario));
        }

        [Fact]
        public void AlteraDescricaoAnotaDeParaSoSeMudouEExcluiDaLista()
        {
            AbreEmpresa();
            Grid.GridControl.Rows[0].Selected = true;
            // OK with nothing changed writes no audit row.
            Ok();
            Assert.Empty(Log());

            Grid.GridControl.Rows[0].Selected = true;
            Campo<WKTextBox>("descricaoTextBox").Text = "Revezamento 12x36 noturno";
            Ok();

            Assert.Equal("Revezamento 12x36 noturno", Biz.Le(1).Descricao);
            // An alteration logs a pair of rows, before and after, and each lists only the changed
            // field.
            Assert.Equal(new[] { "Alteração (de): (1) Descricao: Revezamento 12x36", "Alteração (para): (1) Descricao: Revezamento 12x36 noturno" }, Log());

            // The selection is cleared first, so exactly one row is selected when deleting from
            // the menu.
            Grid.GridControl.ClearSelection();
            Grid.GridControl.Rows[0].Selected = true;
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            Assert.Equal(0, Grid.RowCount);
        }

        [Fact]
        public void ExcluiEscalaDoBancoComLogEAsOutrasFicam()
        {
            var outra = new Escala { CodEscala = 2, Descricao = "Escala 2" };
            // Written through Demo before the form loads, so the grid shows it as the second row;
            // it gets Id 2, which the exclusion log shows.
            new EscalaBiz(Demo).Grava(ref outra);
            AbreEmpresa();
            Grid.GridControl.Rows[1].Selected = true;
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();

            // Only the selected schedule leaves the database, and the exclusion log lists every
            // field of the removed record.
            Assert.Equal(new[] { "Revezamento 12x36" }, Biz.Busca().Select(e => e.Descricao));
            Assert.Equal(1, Grid.RowCount);
            Assert.StartsWith("Exclusão: (2) Id: 2; CodEscala: 2; Descricao: Escala 2;", Log().Single());
        }

        [Fact]
        public void FiltroMostraSoAsEscalasQueContemOTexto()
        {
            var escala = new Escala { CodEscala = 7, Descricao = "Administrativo" };
            new EscalaBiz(Demo).Grava(ref escala);
            AbreEmpresa();
            Assert.Equal(2, Grid.RowCount);

            ambiente.Ao<FiltroTextoForm>(f =>
            {
                // Lower-case "admin" still has to match "Administrativo", so the filter is
                // expected to ignore case.
                f.Texto = "admin";
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("filtroMenuItem").PerformClick();

            Assert.Equal(1, Grid.RowCount);
            Assert.Equal("Administrativo", Grid.GridControl.Rows[0].Cells[1].Value);
        }

        [Fact]
        public void ImprimeASimulacaoDaEscalaSemeada()
        {
            AbreEmpresa();
            string html = Imprime(1, "01/03/2024", "07/03/2024");

            Assert.Contains("<h1>Simulação de Escala</h1>", html);
            Assert.Contains("<p>Período: 01/03/2024 a 07/03/2024</p>", html);
            Assert.Contains("<p>Escala: 1 - Revezamento 12x36</p>", html);
            // There is one column per turma after the date and weekday. A's cycle runs Diurno,
            // Noturno, Descanso, Descanso over four days, and B's is the same cycle two days
            // later. The 60 days are 15 whole cycles, so 01/03 is day 1 again.
            Assert.Contains("<th>Data Simulada</th><th>Dia Semana</th><th>Turma A</th><th>Turma B</th>", html);
            // The cycle began on 01/01/2024, 60 days before: day 1 of A's cycle (Diurno), of B's (Descanso).
            Assert.Equal(new[]
            {
                "<tr><td>01/03/2024</td><td>Sexta-feira</td><td>1 - Diurno 07:00-19:00</td><td><b>3 - Descanso</b></td></tr>",
                "<tr><td>02/03/2024</td><td>Sábado</td><td>2 - Noturno 19:00-07:00</td><td><b>3 - Descanso</b></td></tr>",
                "<tr><td>03/03/2024</td><td>Domingo</td><td><b>3 - Descanso</b></td><td>1 - Diurno 07:00-19:00</td></tr>",
                "<tr><td>04/03/2024</td><td>Segunda-feira</td><td><b>3 - Descanso</b></td><td>2 - Noturno 19:00-07:00</td></tr>",
                "<tr><td>05/03/2024</td><td>Terça-feira</td><td>1 - Diurno 07:00-19:00</td><td><b>3 - Descanso</b></td></tr>",
                "<tr><td>06/03/2024</td><td>Quarta-feira</td><td>2 - Noturno 19:00-07:00</td><td><b>3 - Descanso</b></td></tr>",
                "<tr><td>07/03/2024</td><td>Quinta-feira</td><td><b>3 - Descanso</b></td><td>1 - Diurno 07:00-19:00</td></tr>",
            }, Linhas(html));
        }

        [Fact]
        public void CodigoVazioERecusadoPeloValidador()
        {
            AbreEmpresa();
            Campo<WKTextBox>("descricaoTextBox").Text = "Sem código";
            Ok();

            // The refusal stops the save, so only the seeded schedule remains.
            Assert.Equal(new[] { "O código deve ser informado." }, ambiente.Mensagens);
            Assert.Single(Biz.Busca());
        }

        [Fact]
        public void ColunasSeguemAsTurmasMesmoSemHorariosECjdEmNegrito()
        {
            // A horário of the CJD system type, which the report is expected to print in bold,
            // like Descanso.
            Repositorio.Grava(1, 5690, new Horario { Id = 5690, Codigo = 9, Descricao = "Compensado", TipoHorarioSistema = TipoHorarioSistema.CJD });
            var escala = new Escala { CodEscala = 8, Descricao = "Três turmas", DataInicial = new DateTime(2024, 3, 1) };
            // Turma C is added first and has no horários; A's cycle is two days long, Compensado
            // then Diurno.
            escala.Turmas.Add(new Escala.TurmaEscala { TipoTurma = TipoTurma.C });
            escala.Turmas.Add(new Escala.TurmaEscala { TipoTurma = TipoTurma.A, Horarios = { new Escala.HorarioEscala { IdHorario = 5690 }, new Escala.HorarioEscala { IdHorario = 5601 } } });
            new EscalaBiz(Demo).Grava(ref escala);
            AbreEmpresa();

            // From a start of 01/03, 02/03 is day 2 (Diurno) and 03/03 wraps to day 1
            // (Compensado). Columns keep insertion order, C then A, and C's cells stay empty.
            string html = Imprime(escala.Id, "02/03/2024", "03/03/2024");

            Assert.Contains("<th>Turma C</th><th>Turma A</th>", html);
            Assert.Equal(new[]
            {
                "<tr><td>02/03/2024</td><td>Sábado</td><td></td><td>1 - Diurno 07:00-19:00</td></tr>",
                "<tr><td>03/03/2024</td><td>Domingo</td><td></td><td><b>9 - Compensado</b></td></tr>",
            }, Linhas(html));
        }

        [Fact]
        public void PeriodoComInicioDepoisDoTerminoNaoTemLinhas()
        {
            AbreEmpresa();
            // A start after the end gives a report with no data rows.
            Assert.Empty(Linhas(Imprime(1, "07/03/2024", "01/03/2024")));
        }

        [Fact]
        public void BuscaHorariosDaUmPorDiaComAsDuasPontas()
        {
            var biz = new EscalaBiz(Demo);
            // Read through Demo, so no company needs to be open in the form.
            var escala = biz.Le(1);

            // Days before the cycle's start fall back into it: 31/12/2023 is the cycle's last day.
            var horarios = biz.BuscaHorarios(escala, TipoTurma.A, new DateTime(2023, 12, 31, 10, 0, 0), new DateTime(2024, 1, 2));
            // There is one id per day, both ends included, and the 10:00 start still counts its
            // whole day: 31/12 is day 4 (Descanso), followed by days 1 and 2 of A.
            Assert.Equal(new[] { 5603, 5601, 5602 }, horarios.Select(h => h.IdHorario));
            // The result is empty when the start is after the end, and for a turma the schedule
            // does not have.
            Assert.Empty(biz.BuscaHorarios(escala, TipoTurma.A, new DateTime(2024, 1, 2), new DateTime(2024, 1, 1)));
            Assert.Empty(biz.BuscaHorarios(escala, TipoTurma.C, new DateTime(2024, 1, 1), new DateTime(2024, 1, 2)));
        }
    }
}
