/*
 * Drives the schedules MainForm through its controls and private handlers. Inicia sets the static
 * command-line arguments and the module, then creates and shows the form, so each test can start
 * with or without arguments; Dispose clears those arguments again. Helpers fill the description,
 * the base day and the marking type, add shifts through TurnoUserControl, and press OK. Results
 * are read back through HorarioBiz, the Log table queried with SQLite, eSocial records and pending
 * items in Repositorio, and the messages and answers handled by Ambiente.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using ObveVex;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Biz.Comparers;
using WK.Radar.eSocial;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace ObveVex.Tests
{
    public class MainFormTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        /// <summary>
        /// Not readonly and null until Inicia runs; several tests start it through AbreEmpresa, and
        /// one assigns a new form after disposing the old one.
        /// </summary>
        private MainForm form;

        private void Inicia(params string[] argumentos)
        {
            // As EntryPoint starts the program.
            RadarWinApp.Argumentos = argumentos;
            var app = new RadarWinApp { Nome = "Horários" };
            RadarInstance.Modulo = Modulo.Horario;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
        }

        public void Dispose()
        {
            // The null check covers a test that fails before Inicia, such as the comparer checks
            // at the start of the last test.
            form?.Dispose();
            RadarWinApp.Argumentos = new string[0];
            ambiente.Dispose();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private TurnoUserControl Turnos => Campo<TurnoUserControl>("turnoUserControl");

        /// <summary>
        /// A new HorarioBiz on every read, bound to the company current at that moment.
        /// </summary>
        private HorarioBiz Biz => new HorarioBiz(RadarInstance.EmpresaAtual);

        private void AbreEmpresa()
        {
            Inicia();
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
            // Lets pending window messages run after the open, before a test reads the grid or the
            // fields.
            Application.DoEvents();
        }

        /// <summary>
        /// Whole hours turned into Hora values: (8, 12) gives a shift from 08:00 to 12:00. The
        /// flags drive the two pre-marking check boxes.
        /// </summary>
        private void AdicionaTurno(int inicio, int fim, bool preInicio = false, bool preFim = false)
        {
            Ambiente.Campo<HoraTextBox>(Turnos, "inicioTextBox").HoraValue = new Hora(TimeSpan.FromHours(inicio));
            Ambiente.Campo<HoraTextBox>(Turnos, "fimTextBox").HoraValue = new Hora(TimeSpan.FromHours(fim));
            Ambiente.Campo<CheckBox>(Turnos, "preAssinalarInicioCheckBox").Checked = preInicio;
            Ambiente.Campo<CheckBox>(Turnos, "preAssinalarFimCheckBox").Checked = preFim;
            Ambiente.Campo<Button>(Turnos, "adicionarButton").PerformClick();
        }

        private void Preenche(string descricao)
        {
            Campo<TextBox>("descricaoTextBox").Text = descricao;
            Campo<ComboBox>("diaBaseApuracaoComboBox").SelectedItem = TipoDiaBaseApuracao.Entrada;
            Campo<ComboBox>("tipoMarcacaoHorarioComboBox").SelectedItem = TipoMarcacaoHorario.Fixo;
        }

        private void Ok() => Campo<Button>("okButton").PerformClick();

        private void Chama(string metodo, params object[] argumentos) =>
            typeof(MainForm).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, argumentos);

        /// <summary>
        /// Two shifts, 8–12 and 13–17, add up to the "08:00" total asserted elsewhere; the schedule
        /// is read back as code 4 because the suggested code is never changed.
        /// </summary>
        private Horario IncluiComercial()
        {
            Preenche("Comercial");
            AdicionaTurno(8, 12);
            AdicionaTurno(13, 17);
            Ok();
            return Biz.Existe(4);
        }

        private void Seleciona(ushort codigo)
        {
            var grid = Campo<WKGrid>("wkGrid");
            // Matches on the Horario held in each row's Tag; First throws when no row has the
            // code.
            grid.GridControl.Rows.Cast<DataGridViewRow>().First(r => ((Horario) r.Tag).Codigo == codigo).Selected = true;
        }

        /// <summary>
        /// Returns the Acao column of the Log rows of type Horario, ordered by Id.
        /// </summary>
        private static List<string> Logs()
        {
            var acoes = new List<string>();
            using (var conexao = Repositorio.Abre())
            using (var comando = new SqliteCommand("SELECT Acao FROM Log WHERE Tipo = 'Horario' ORDER BY Id", conexao))
            using (var leitor = comando.ExecuteReader())
                while (leitor.Read())
                    acoes.Add(leitor.GetString(0));
            return acoes;
        }

        [Fact]
        public void AbrirEmpresaListaOsHorariosSemOsDoSistemaESugereCodigo()
        {
            AbreEmpresa();

            var codigos = Campo<WKGrid>("wkGrid").GridControl.Rows.Cast<DataGridViewRow>().Select(r => ((Horario) r.Tag).Codigo).ToList();
            // Only codes 0, 1 and 2 are listed, and 4 is suggested for the next inclusion.
            Assert.Equal(new ushort[] { 0, 1, 2 }, codigos);
            Assert.Equal("4", Campo<TextBox>("codigoTextBox").Text);
        }

        [Fact]
        public void IncluiHorarioComOPrimeiroHistoricoEOLog()
        {
            AbreEmpresa();

            var horario = IncluiComercial();

            Assert.Equal("Comercial", horario.Descricao);
            Assert.Equal("08:00", horario.TotalHorasFormatado);
            Assert.Equal(TipoDiaBaseApuracao.Entrada, horario.TipoDiaBaseApuracao);
            var historico = Assert.Single(horario.Historicos);
            Assert.Equal(2, historico.Turnos.Count);
            // The inclusion log entry names the schedule by its Id, not by its Codigo.
            Assert.Contains(Logs(), l => l.StartsWith("Inclusão: (" + horario.Id + ")"));
            Assert.Equal("5", Campo<TextBox>("codigoTextBox").Text);
        }

        [Fact]
        public void RecusaHorarioInvalidoNaOrdemDasRegras()
        {
            AbreEmpresa();
            // Each OK below breaks one more rule than the one before, giving one message per step
            // in the order asserted.
            Campo<TextBox>("codigoTextBox").Text = "0";
            Ok();
            Campo<TextBox>("codigoTextBox").Text = "4";
            Ok();
            Preenche("Noturno");
            Ok();
            AdicionaTurno(8, 12, preInicio: true);
            Ok();
            // The pre-marked shift is removed so the next check can be reached.
            Ambiente.Campo<ItensEditor>(Turnos, "itensEditor").Grid.GridControl.Rows[0].Selected = true;
            Ambiente.Campo<Button>(Turnos, "removerButton").PerformClick();
            // The pair 8–20 and then 6–10 is refused as spanning over 24 hours.
            AdicionaTurno(8, 20);
            AdicionaTurno(6, 10);
            Ok();
            // Row 1, the 6–10 shift, is removed; 21–22 with a pre-marked start, plus 23–02
            // crossing midnight, is refused by the rule on pre-marking an interval.
            Ambiente.Campo<ItensEditor>(Turnos, "itensEditor").Grid.GridControl.Rows[1].Selected = true;
            Ambiente.Campo<Button>(Turnos, "removerButton").PerformClick();
            AdicionaTurno(21, 22, preInicio: true);
            AdicionaTurno(23, 2);
            Ok();

            Assert.Equal(new[]
            {
                "Campo \"Código\" não pode ser 0 (zero).",
                "Campo \"Descrição\" deve ser informado.",
                "Ao menos 1 (um) turno deve ser informado.",
                "A primeira marcação prevista de entrada não pode ser pré-assinalada, conforme Portaria 1.510, do MTE.",
                "O horário não pode abranger mais de 24 horas.",
                "A pré-assinalação de marcação do intervalo, deverá ter inicio e fim, conforme Portaria 1.510, do MTE.",
            }, ambiente.Mensagens);
            // No step got past validation, so code 4 was never saved.
            Assert.Null(Biz.Existe(4));
        }

        [Fact]
        public void CodigoExistenteAbreOHorarioECodigoDoSistemaERecusado()
        {
            AbreEmpresa();

            Campo<TextBox>("codigoTextBox").Text = "255";
            // The private Validating handler is invoked directly with a null sender, since setting
            // Text does not raise the event.
            Chama("codigoTextBox_Validating", null, new CancelEventArgs());
            Assert.Equal("Os códigos (251, 252, 254, 255) são reservados pelo sistema", ambiente.Mensagens.Single());
            // A reserved code is rejected and the field falls back to the suggestion of 4.
            Assert.Equal("4", Campo<TextBox>("codigoTextBox").Text);

            Campo<TextBox>("codigoTextBox").Text = "1";
            Chama("codigoTextBox_Validating", null, new CancelEventArgs());
            // An existing code loads that schedule and leaves inclusion mode.
            Assert.False(form.Editor.EmInclusao);
            Assert.Equal("Diurno 07:00-19:00", Campo<TextBox>("descricaoTextBox").Text);
        }

        [Fact]
        public void CodigoDoSistemaDigitadoNaAlteracaoIncluiComOCodigoSugerido()
        {
            AbreEmpresa();
            Seleciona(1);

            // Even while schedule 1 is being edited, a reserved code switches the editor back to
            // inclusion with the suggested code.
            Campo<TextBox>("codigoTextBox").Text = "255";
            Chama("codigoTextBox_Validating", null, new CancelEventArgs());

            Assert.Equal("Os códigos (251, 252, 254, 255) são reservados pelo sistema", ambiente.Mensagens.Single());
            Assert.True(form.Editor.EmInclusao);
            Assert.Equal("4", Campo<TextBox>("codigoTextBox").Text);
        }

        [Fact]
        public void AlteraHorarioComHistoricoPerguntaELogaAntesEDepois()
        {
            // With eSocial enabled (as in the seed) the question is skipped.
            Repositorio.Exclui<Funcionalidade>(0, 3501);
            AbreEmpresa();
            IncluiComercial();

            Seleciona(4);
            Campo<TextBox>("descricaoTextBox").Text = "Comercial 2";
            // Yes saves over the only history entry: one message, one entry with the new
            // description, and log lines with the old and the new values.
            ambiente.Resposta = DialogResult.Yes;
            Ok();
            Assert.Equal("Deseja efetuar a gravação das alterações efetuadas sem a gravação de um novo histórico?", ambiente.Mensagens.Single());
            Assert.Equal("Comercial 2", Biz.Existe(4).Historicos.Single().Descricao);
            Assert.Contains(Logs(), l => l.StartsWith("Alteração (de):") && l.Contains("Comercial"));
            Assert.Contains(Logs(), l => l.StartsWith("Alteração (para):") && l.Contains("Comercial 2"));

            // No opens the list, where a new entry is included from a later date.
            Seleciona(4);
            Campo<TextBox>("descricaoTextBox").Text = "Comercial 3";
            // No opens ListaHistoricoHorarioForm, whose handler adds an entry starting one month
            // ahead.
            ambiente.Resposta = DialogResult.No;
            var inicio = DateTime.Today.AddMonths(1);
            ambiente.Ao<ListaHistoricoHorarioForm>(f =>
            {
                Ambiente.Campo<DataTextBox>(f, "inicioTextBox").Data = inicio;
                Ambiente.Campo<Button>(f, "incluirButton").PerformClick();
                Ambiente.Campo<Button>(f, "okButton").PerformClick();
            });
            Ok();
            var horario = Biz.Existe(4);
            Assert.Equal(new[] { "Comercial 2", "Comercial 3" }, horario.Historicos.Select(h => h.Descricao));
            // UltimoHistorico returns the start date of the newest entry.
            Assert.Equal(inicio, horario.UltimoHistorico);
        }

        [Fact]
        public void NovoHistoricoComOutrosTurnosGeraPendenciaDosEmpregadosDoHorario()
        {
            Repositorio.Exclui<Funcionalidade>(0, 3501);
            AbreEmpresa();
            var horario = IncluiComercial();
            // The editor loads the employees in the background when the company opens.
            var funcionario = new Funcionario { Codigo = 9001, Nome = "Joana Reis", IdHorario = horario.Id };
            // The employee is saved with the new schedule's Id before the company is initialised
            // again.
            new FuncionarioBiz(RadarInstance.EmpresaAtual).Grava(ref funcionario);
            RadarInstance.InicializaEmpresa();
            var limite = DateTime.Now.AddSeconds(20);
            // Polls every 50 ms, for up to 20 seconds, until the editor's private funcionarios
            // list holds the new employee; the null check covers a list that has not been loaded
            // yet.
            while (Ambiente.Campo<List<Funcionario>>(form.Editor, "funcionarios")?.Any(f => f.Id == funcionario.Id) != true && DateTime.Now < limite)
                System.Threading.Thread.Sleep(50);

            Seleciona(4);
            // A new shift changes the shifts, and the No answer turns the change into a second
            // history entry.
            AdicionaTurno(18, 19);
            ambiente.Resposta = DialogResult.No;
            ambiente.Ao<ListaHistoricoHorarioForm>(f =>
            {
                Ambiente.Campo<DataTextBox>(f, "inicioTextBox").Data = DateTime.Today.AddMonths(1);
                Ambiente.Campo<Button>(f, "incluirButton").PerformClick();
                Ambiente.Campo<Button>(f, "okButton").PerformClick();
            });
            Ok();

            Assert.Equal(2, Biz.Existe(4).Historicos.Count);
            // Exactly one S2200 item is pending in repository 1 for the employee of the changed
            // schedule.
            Assert.Single(Repositorio.Lista<PendenciaeSocial>(1), p => p.Tipo == TipoRegistroeSocial.S2200);
        }

        [Fact]
        public void ListaDeHistoricosExcluiEGeraPendenciaeSocial()
        {
            AbreEmpresa();
            var horario = IncluiComercial();
            Seleciona(4);

            // The dialog handler is registered first because the reflected click below opens the
            // dialog: it selects the only entry, generates its pending item, deletes the entry and
            // accepts.
            ambiente.Ao<ListaHistoricoHorarioForm>(f =>
            {
                var grid = Ambiente.Campo<WKGrid>(f, "historicosGrid");
                grid.GridControl.Rows[0].Selected = true;
                Ambiente.Campo<Button>(f, "gerarPendenciaButton").PerformClick();
                Ambiente.Campo<Button>(f, "excluirButton").PerformClick();
                Ambiente.Campo<Button>(f, "okButton").PerformClick();
            });
            Chama("historicoButton_Click", null, EventArgs.Empty);

            // The S1050 record is found by type and carries the code GetCodigoeSocial derives from
            // the schedule's Id.
            var registro = Repositorio.Lista<RegistroeSocial>(1).Single(r => r.Tipo == TipoRegistroeSocial.S1050);
            Assert.Equal(Horario.GetCodigoeSocial((uint) horario.Id), registro.CodigoeSocial);
            // After the one the inclusion's save wrote.
            Assert.Equal(TipoOperacaoEvento.Inclusao, registro.Eventos.Last().OperacaoeSocial);
            // The schedule in the editor is left with no history entries.
            Assert.Empty(((Horario) form.Editor.Selecionados[0].Editado).Historicos);
        }

        [Fact]
        public void GravarHorarioComOperacaoeSocialGeraSuaPendenciaS1050()
        {
            AbreEmpresa();
            var horario = IncluiComercial();
            Seleciona(4);
            Campo<TextBox>("descricaoTextBox").Text = "Comercial 2";
            // Saved without an answer, so no question is raised here, unlike the tests that remove
            // record 3501.
            Ok();

            // The record is located by the eSocial code computed from the schedule's Id.
            var eventos = Repositorio.Lista<RegistroeSocial>(1).Single(r => r.CodigoeSocial == Horario.GetCodigoeSocial((uint) horario.Id)).Eventos;
            Assert.Equal(2, eventos.Count);
            Assert.All(eventos, e => Assert.Equal((TipoOperacaoEvento.Alteracao, StatusEventoeSocial.Pendente), (e.OperacaoeSocial, e.Status)));
            // Sent, the entry is stored at rest, so that a later save sends it again only when altered.
            Assert.Equal(TipoOperacaoEvento.Inclusao, Biz.Existe(4).Historicos.Single().OperacaoeSocial);
        }

        [Fact]
        public void FiltraExportaEImportaOsHorariosFiltrados()
        {
            AbreEmpresa();
            ambiente.Ao<WK.Windows.Filtro.FiltroForm>(f =>
            {
                // The filter dialog's hr_desc control is found by name and set to "Diurno", which
                // leaves one row in the grid.
                f.Controls.Find("hr_desc", true).Single().Text = "Diurno";
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("exibirFiltroMenuItem").PerformClick();
            Assert.Equal(1, Campo<WKGrid>("wkGrid").RowCount);

            // A GUID-based name in the temp folder keeps each run from touching another run's
            // file.
            string arquivo = Path.Combine(Path.GetTempPath(), "horarios-" + Guid.NewGuid().ToString("N") + ".json");
            ambiente.Ao<RadarExportacaoForm>(f => { f.Arquivo = arquivo; ((Button) f.AcceptButton).PerformClick(); });
            Campo<MenuItem>("exportacaoMenuItem").PerformClick();
            // Removing schedule 5601 from repository 1 is what makes the import bring it back.
            Repositorio.Exclui<Horario>(1, 5601);
            ambiente.Ao<RadarImportacaoForm>(f => { f.Arquivo = arquivo; ((Button) f.AcceptButton).PerformClick(); });
            Campo<MenuItem>("importacaoMenuItem").PerformClick();
            File.Delete(arquivo);

            // Exactly one schedule was exported and the same one was imported.
            Assert.Equal(new[] { "1 registro(s) exportado(s).", "1 registro(s) importado(s)." }, ambiente.Mensagens);
            Assert.Equal("Diurno 07:00-19:00", Biz.Le(5601).Descricao);
        }

        [Fact]
        public void IniciadoComIAbreOHorarioEMostraSeusEventoseSocial()
        {
            // Started with the /E:1 and /I:5602 arguments, and the test expects schedule 5602 to
            // be open in the fields.
            Inicia("/E:1", "/I:5602");
            Assert.Equal("Noturno 19:00-07:00", Campo<TextBox>("descricaoTextBox").Text);
            Biz.GravaRegistroeSocial(new HistoricoHorario(Biz.Le(5602)));

            // Starts at -1, so if the dialog never opens the assertion fails.
            int eventos = -1;
            ambiente.Ao<EventoseSocialForm>(f => { eventos = f.Grid.Rows.Count; f.Close(); });
            form.VisualizaEventoseSocial();
            Assert.Equal(1, eventos);
        }

        [Fact]
        public void PermissoesDoRadarPontoBHDecidemOQueOUsuarioFaz()
        {
            // Without permission record 2001 in repository 0 the company does not open.
            Repositorio.Exclui<Permissao>(0, 2001);
            AbreEmpresa();
            Assert.False(RadarInstance.TemEmpresaAberta);

            // Grants the DEMO user only "Consultar"; messages are cleared and the old form is
            // disposed before AbreEmpresa builds a new one.
            Repositorio.Grava(0, 2002, new Permissao { Id = 2002, Usuario = "DEMO", Nome = "Consultar" });
            ambiente.Mensagens.Clear();
            form.Dispose();
            AbreEmpresa();
            Assert.True(RadarInstance.TemEmpresaAberta);
            // Read-only access blocks inclusion and hides the button for adding shifts.
            Assert.False(form.PodeIncluirRegistros());
            Assert.False(Ambiente.Campo<Button>(Turnos, "adicionarButton").Visible);
        }

        [Fact]
        public void HistoricosPosterioresTomamOTipoDoPrimeiroEInativoDispensaTurnos()
        {
            Repositorio.Exclui<Funcionalidade>(0, 3501);
            AbreEmpresa();
            IncluiComercial();
            Seleciona(4);
            ambiente.Resposta = DialogResult.No;
            ambiente.Ao<ListaHistoricoHorarioForm>(f =>
            {
                Ambiente.Campo<DataTextBox>(f, "inicioTextBox").Data = DateTime.Today.AddDays(10);
                Ambiente.Campo<Button>(f, "incluirButton").PerformClick();
                Ambiente.Campo<Button>(f, "okButton").PerformClick();
            });
            // The later entry is inactive with no shifts: the shift checks are skipped.
            Campo<CheckBox>("inativoCheckBox").Checked = true;
            // The later entry is set to Flexivel, yet both entries are saved as Fixo, the type of
            // the first.
            Campo<ComboBox>("tipoMarcacaoHorarioComboBox").SelectedItem = TipoMarcacaoHorario.Flexivel;
            Ok();
            var historicos = Biz.Existe(4).GetHistoricos().ToList();
            Assert.Equal(2, historicos.Count);
            // Index 1 is the later entry, which stays inactive.
            Assert.True(historicos[1].Inativo);
            Assert.All(historicos, h => Assert.Equal(TipoMarcacaoHorario.Fixo, h.TipoMarcacao));
        }

        [Fact]
        public void TipoDeMarcacaoDeixaSoAsSuasToleranciasEZeraAsOutras()
        {
            AbreEmpresa();
            var fixo = Campo<HoraTextBox>("toleranciaMaxExtrasFaltasFixoTextBox");
            var movel = Campo<HoraTextBox>("toleranciaExtrasESMovTextBox");
            fixo.HoraValue = movel.HoraValue = new Hora(TimeSpan.FromMinutes(10));

            // Choosing Movel disables the fixed tolerance and resets it to zero, while the movable
            // tolerance stays enabled at 10 minutes.
            Campo<ComboBox>("tipoMarcacaoHorarioComboBox").SelectedItem = TipoMarcacaoHorario.Movel;

            Assert.False(fixo.Enabled);
            Assert.Equal(TimeSpan.Zero, fixo.HoraValue.Valor);
            Assert.True(movel.Enabled);
            Assert.Equal(TimeSpan.FromMinutes(10), movel.HoraValue.Valor);
        }

        [Fact]
        public void TrocarEntreOsTiposMoveisMantemAEscolhaDeMover()
        {
            AbreEmpresa();
            var tipo = Campo<ComboBox>("tipoMarcacaoHorarioComboBox");
            var mover = Campo<CheckBox>("moverEntradaSomenteAposToleranciaCheckBox");
            // Both are movable types, so switching from Movel to MovelIntervalo keeps the choice
            // to move the entry.
            tipo.SelectedItem = TipoMarcacaoHorario.Movel;
            mover.Checked = true;

            tipo.SelectedItem = TipoMarcacaoHorario.MovelIntervalo;

            Assert.True(mover.Checked);
        }

        [Fact]
        public void AlteracaoS1050QuandoOComparadorAchaMudancaOuNaoHaHistorico()
        {
            // Built with a null first argument; only the comparison mode is given.
            var comparer = new HorarioComparer(null, HorarioComparer.CampoComparacao.HistoricosAtivacaoIncluindoAtivosInativos);
            var original = new HistoricoHorario(new Horario { Codigo = 1, Descricao = "A" });
            // A copy of the original, so the first comparison sees no change.
            var igual = new HistoricoHorario(original);
            Assert.False(comparer.GeraAlteracaoS1050(igual, original));
            igual.Inativo = true;
            // Toggling only Inativo produces no S1050 alteration, even though Equals now reports
            // the entries as different.
            Assert.False(comparer.GeraAlteracaoS1050(igual, original));
            Assert.False(comparer.Equals(igual, original));
            igual.Descricao = "B";
            // A change of description does produce the S1050 alteration.
            Assert.True(comparer.GeraAlteracaoS1050(igual, original));

            // In the form: a new schedule (no history) is always sent as an alteration.
            AbreEmpresa();
            Preenche("Comercial");
            AdicionaTurno(8, 12);
            // Recupera copies the fields into the edited schedule without pressing OK, so its
            // single history entry can be checked without a save.
            form.Editor.Recupera();
            Assert.Equal(TipoOperacaoEvento.Alteracao, ((Horario) form.Editor.Selecionados[0].Editado).Historicos.Single().OperacaoeSocial);
        }
    }
}
