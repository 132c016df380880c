/*
 * Runs the payroll-notice service end to end and checks its processors one at a time. The
 * constructor turns off the seed's eSocial switch, inserts raw JSON records due in two or three
 * days, sends event-log output to a private temporary folder and empties the mail pickup folder.
 * Executa then calls the program's entry point with a command-line switch, and the tests read back
 * mail files, event-log files and stored records through Repositorio. The later tests build single
 * processors directly from the first demo company and a one-entry notice setting. A stub
 * IProcessadorLote records what each batch executor hands it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using FPService.Dominio.Ocorrencias;
using FPService.Factories;
using FPService.Interfaces;
using FPService.Servicos.Processadores;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.eSocial;
using WK.Radar.Folha.eSocial.Objetos;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Objetos.Avisos;
using WK.Testes;
using Xunit;

namespace FPService.Tests
{
    public class FPServiceTests : IDisposable
    {
        /// <summary>
        /// Created once per test, because xUnit builds a new class instance for every test; it is
        /// disposed last in Dispose.
        /// </summary>
        private readonly Ambiente ambiente = new Ambiente();
        /// <summary>
        /// A folder name unique to each instance, so one test's event-log files never mix with
        /// another's; the company-failure test expects exactly one .log file beneath it.
        /// </summary>
        private readonly string eventos = Path.Combine(Path.GetTempPath(), "fp-eventos-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Pickup folder the mail files are read from, resolved against the current directory.
        /// </summary>
        private readonly string emails = Path.GetFullPath("emails-teste");

        public FPServiceTests()
        {
            // Sends event-log writes to files under the eventos folder, which is where the
            // company-failure test looks for the exception entry.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + eventos);
            // Points the eSocial client at local port 8781, the port the ServidoreSocial test
            // server listens on; in tests that start no server, every call to it fails.
            Environment.SetEnvironmentVariable("WK_ESOCIAL_ENDERECO", "http://127.0.0.1:8781/");
            // The seed's eSocial records are in production: the "eSocial" switch (on in the seed) would send to restricted production.
            Repositorio.Grava(0, 3501, new Funcionalidade { Id = 3501, Nome = "eSocial", Habilitada = false });
            // 011's own demo records due within their days: an exam and two eSocial records.
            Insere("Exame", 1, 1101, @"{""Id"":1101,""Descricao"":""Audiometria"",""TipoAtestado"":""ExamePeriodico""}");
            // The due date is computed from today (three days ahead here, two in the next record)
            // so the record falls inside a notice window whatever day the suite runs; it is
            // written into the JSON as yyyy-MM-ddT00:00:00.
            Insere("RegistroeSocial", 1, 1101, @"{""Id"":1101,""Empresa"":1,""IdFilial"":1,""Tipo"":""S1010"",""Ambiente"":""Producao"",""Eventos"":[{""Id"":1,""IDEvento"":""ID1112223330000002024010100000000000001"",""Status"":""Confirmado"",""DataPrazo"":""" + DateTime.Today.AddDays(3).ToString("yyyy-MM-dd") + @"T00:00:00""}]}");
            Insere("RegistroeSocial", 1, 1102, @"{""Id"":1102,""Empresa"":1,""IdFilial"":1,""Tipo"":""S2200"",""Ambiente"":""Producao"",""Eventos"":[{""Id"":1,""IDEvento"":""ID1112223330000002024010100000000000002"",""Status"":""Validado"",""DataPrazo"":""" + DateTime.Today.AddDays(2).ToString("yyyy-MM-dd") + @"T00:00:00""}]}");
            // Removes mail left by earlier runs, so the message count and the Single lookups see
            // only this test's output.
            if (Directory.Exists(emails))
                Directory.Delete(emails, true);
        }

        /// <summary>
        /// Writes a raw row into the Registro table instead of going through Repositorio's typed
        /// writes, so the JSON is stored exactly as given; parameters carry the values, so the
        /// quotes inside the JSON need no escaping, and the using blocks dispose the command and
        /// connection even if the insert throws.
        /// </summary>
        private static void Insere(string tipo, int empresa, int id, string dados)
        {
            using (var conexao = Repositorio.Abre())
            using (var comando = new Mono.Data.Sqlite.SqliteCommand("INSERT INTO Registro (Tipo, Empresa, Id, Dados) VALUES (@tipo, @empresa, @id, @dados)", conexao))
            {
                comando.Parameters.AddWithValue("@tipo", tipo);
                comando.Parameters.AddWithValue("@empresa", empresa);
                comando.Parameters.AddWithValue("@id", id);
                comando.Parameters.AddWithValue("@dados", dados);
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Clears both variables so later test classes in the same process do not inherit the
        /// private log folder or the local eSocial port; only then is the environment disposed.
        /// </summary>
        public void Dispose()
        {
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
            Environment.SetEnvironmentVariable("WK_ESOCIAL_ENDERECO", null);
            ambiente.Dispose();
        }

        // As 030_RadarRemotoService starts it.
        private static void Executa(string argumento)
        {
            // Finds the non-public static Main of FPService.Program by reflection and calls it
            // with a one-element argument array; anything Main throws reaches the test wrapped in
            // a TargetInvocationException.
            typeof(ProcessadorFerias).Assembly.GetType("FPService.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new[] { argumento } });
        }

        /// <summary>
        /// Returns the one decoded body that contains the given text; Single throws when no message
        /// or more than one matches, so the text must identify a single notice type.
        /// </summary>
        private string Email(string cabecalho) => Directory.GetFiles(emails).Select(Corpo).Single(c => c.Contains(cabecalho));

        /// <summary>The HTML body of a pickup-folder message.</summary>
        private static string Corpo(string arquivo)
        {
            string texto = File.ReadAllText(arquivo);
            // Skips the headers: the body starts four characters after the first blank line (CRLF
            // CRLF).
            string corpo = texto.Substring(texto.IndexOf("\r\n\r\n", StringComparison.Ordinal) + 4);
            // A "base64" marker anywhere in the file selects base64 decoding as UTF-8; otherwise
            // soft line breaks ending in '=' are removed and HTML entities are decoded, so the
            // assertions can match accented text and tags directly.
            return texto.Contains("base64") ? System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(corpo.Trim())) : System.Net.WebUtility.HtmlDecode(corpo.Replace("=\r\n", ""));
        }

        [Fact]
        public void Rrs_manda_um_email_por_tipo_de_aviso_com_as_linhas_em_tabela()
        {
            Executa("-rrs");

            var corpos = Directory.GetFiles(emails).Select(Corpo).ToList();
            // 12 processors: two contract notices, two closings and two eSocial groups; the family
            // allowance documents (two notices) fall due only up to 30 November.
            Assert.Equal(DateTime.Today.Month == 12 ? 15 : 17, corpos.Count);
            // Each snippet must appear in at least one message: table cells from the exam,
            // contract and eSocial notices, plus two fixed phrases.
            foreach (var linha in new[] { "<td>Audiometria</td>", "<td>Gestante</td>", "<td>Dispensa sem justa causa</td>", "<td>Pedro Alves</td>", "<td>S1010</td>", "<td>S2200</td>", "<td>Gustavo Pereira</td>", "até o dia 7", "expediente bancário" })
                Assert.Contains(corpos, c => c.Contains(linha));
            // Every message is addressed to the same two recipients.
            Assert.All(Directory.GetFiles(emails), f => Assert.Contains("To: rh@demo.local, gestor@demo.local", File.ReadAllText(f)));
        }

        [Fact]
        public void Certificado_vencido_ou_fora_dos_dias_nao_e_avisado()
        {
            Executa("-rrs");

            // The certificate notice is the only message with this column header; one listed
            // employee must appear and the one whose certificate is expired or outside the days
            // must not.
            string atestados = Email("Data Realizada");
            Assert.Contains("<td>Fernanda Alves</td>", atestados);
            Assert.DoesNotContain("Gustavo Pereira", atestados);
        }

        [Fact]
        public void Ltps_cria_envia_e_consulta_os_lotes_e_grava_os_logs()
        {
            // The test server runs on port 8781 only inside this using block, so the program's
            // eSocial calls reach it and the server is stopped afterwards.
            using (var servidor = new eSocial.ServidoreSocial(8781))
            {
                Executa("-ltps");

                var lotes = Repositorio.Lista<LoteEnvioeSocial>(1);
                // Batches are expected in this order, the table group before the non-periodic PENP
                // group, with one batch per group.
                Assert.Equal(new[] { TipoGrupoRegistroeSocial.Eventos_Periodicos_Tabelas, TipoGrupoRegistroeSocial.Eventos_Nao_Periodicos_PENP }, lotes.Select(l => l.Grupo).ToArray());
                Assert.All(lotes, l => Assert.Equal(StatusLoteConsulta.Finalizado, l.StatusConsulta));
                // The server saw each batch sent once and queried once.
                Assert.Equal(2, servidor.Lotes.Count);
                Assert.Equal(2, servidor.Consultas);
                // Every event of every record received a receipt number from the server.
                Assert.All(Repositorio.Lista<RegistroeSocial>(1).SelectMany(r => r.Eventos), e => Assert.StartsWith("1.1.", e.NroRecibo));
                var logs = Repositorio.Lista<LogLoteProgramado>(1);
                // Two log entries per batch, with the send logged before the processing.
                Assert.Equal(new[] { "Enviado", "Processado", "Enviado", "Processado" }, logs.Select(l => l.StatusOperacao));
            }
        }

        [Fact]
        public void Ltps_leva_o_S1050_no_lote_de_tabelas_e_grava_o_recibo()
        {
            // A third record, an S1050 due tomorrow, joins the seeded ones; it is expected inside
            // the table batch rather than in a batch of its own.
            Insere("RegistroeSocial", 1, 1103, @"{""Id"":1103,""Empresa"":1,""IdFilial"":1,""Tipo"":""S1050"",""Ambiente"":""Producao"",""Eventos"":[{""Id"":1,""IDEvento"":""ID1112223330000002024010100000000000003"",""Status"":""Validado"",""DataPrazo"":""" + DateTime.Today.AddDays(1).ToString("yyyy-MM-dd") + @"T00:00:00""}]}");
            using (var servidor = new eSocial.ServidoreSocial(8781))
            {
                Executa("-ltps");

                var lote = Repositorio.Lista<LoteEnvioeSocial>(1).Single(l => l.Grupo == TipoGrupoRegistroeSocial.Eventos_Periodicos_Tabelas);
                Assert.Contains(lote.Eventos, e => e.Tipo == TipoRegistroeSocial.S1050);
                Assert.StartsWith("1.1.", Repositorio.Le<RegistroeSocial>(1, 1103).Eventos.Single().NroRecibo);
            }
        }

        [Fact]
        public void Sem_o_eSocial_as_falhas_vao_aos_logs_e_a_excecao_de_uma_empresa_ao_log_de_eventos()
        {
            // The second company gets the first one's batch setting and a table event; the first
            // one's setting is broken.
            Repositorio.Grava(2501, 1, new PropriedadesRH { Id = 1, VersaoRH = 31 });
            // Copies of company 1's branch, payroll settings and table record give company 2501
            // everything it needs to build a batch of its own.
            Repositorio.Grava(2501, 1, Repositorio.Le<Filial>(1, 1));
            Repositorio.Grava(2501, 1101, Repositorio.Le<PropriedadesFolha>(1, 1101));
            Repositorio.Grava(2501, 1101, Repositorio.Le<RegistroeSocial>(1, 1101));
            // Automatic sending switched on with no configuration makes company 1's run throw;
            // that exception is expected in the event log, while company 2501 still runs.
            Repositorio.Grava(1, 1101, new PropriedadesFolha { Id = 1101, EnvioAutomaticoLote = true, ConfiguracaoEnvioAutomaticoLote = null });

            // No test server is started here, so company 2501's send cannot connect.
            Executa("-ltps");

            // Exactly one .log file is expected under the private event-log folder, and its entry
            // names the first company.
            string entrada = File.ReadAllText(Directory.GetFiles(eventos, "*.log", SearchOption.AllDirectories).Single());
            Assert.Contains("Empresa: Empresa Demonstração Ltda", entrada);
            // Company 2501 keeps a single log marked as set aside because of occurrences, and its
            // batch stays unsent.
            var log = Assert.Single(Repositorio.Lista<LogLoteProgramado>(2501));
            Assert.Equal("Desconsiderado devido ocorrências", log.StatusOperacao);
            Assert.Contains("Falha na comunicação com o eSocial", log.Ocorrencias);
            Assert.Equal(StatusLoteEnvio.NaoEnviado, Assert.Single(Repositorio.Lista<LoteEnvioeSocial>(2501)).StatusEnvio);
        }

        /// <summary>
        /// Builds a new AbreEmpresaResult on every access, from the first company and the payroll
        /// module.
        /// </summary>
        private static AbreEmpresaResult Empresa => new AbreEmpresaResult(RadarInstance.GetEmpresas().First(), Modulo.FolhaPagamento);

        /// <summary>
        /// Wraps a single notice setting in the list the processors take; opcoes defaults to none.
        /// </summary>
        private static List<ComunicacaoVencimento> Comunicacao(TipoVencimento tipo, ushort dias, TipoOpcaoVencimento opcoes = TipoOpcaoVencimento.Nenhum) =>
            new List<ComunicacaoVencimento> { new ComunicacaoVencimento { Modulo = Modulo.FolhaPagamento, TipoVencimento = tipo, Dias = dias, TipoOpcaoVencimentos = opcoes } };

        /// <summary>
        /// With 5 days, the notice window runs from the end date minus 5 up to the end date. At 5
        /// days ahead the window starts today and warns, and at 0 it warns on the date itself. At 6
        /// it only starts tomorrow, and at -1 the date has already passed.
        /// </summary>
        [Theory]
        [InlineData(0, true)]
        [InlineData(5, true)]
        [InlineData(6, false)]
        [InlineData(-1, false)]
        public void Avisa_da_data_menos_os_dias_ate_a_data(int diasAteVencimento, bool avisa)
        {
            // Stores a notice for employee 1102 whose end date is today plus the case's days; the
            // employee is then read back for the processor.
            Repositorio.Grava(1, 1101, new AvisoPrevio { Id = 1101, IdFuncionario = 1102, TipoAvisoPrevio = TipoAvisoPrevio.Indenizado, TerminoAvisoPrevio = DateTime.Today.AddDays(diasAteVencimento) });
            var funcionario = Repositorio.Le<Funcionario>(1, 1102);

            var ocorrencias = new ProcessadorAvisoPrevio(Empresa, Comunicacao(TipoVencimento.AvisoPrevio, 5)).Processar(new[] { funcionario });

            Assert.Equal(avisa, ocorrencias.Any());
        }

        [Fact]
        public void Fechamentos_no_dia_7_e_15_ou_no_mes_seguinte_antecipados_ao_menor_dia_util_das_filiais()
        {
            var hoje = DateTime.Today;
            // The deadline falls on the given day of this month, or of next month once today is
            // past it. For example, on the 10th prazo(7) is the 7th of next month and prazo(15) is
            // the 15th of this month.
            Func<int, DateTime> prazo = dia => hoje.Day <= dia ? new DateTime(hoje.Year, hoje.Month, dia) : new DateTime(hoje.Year, hoje.Month, dia).AddMonths(1);
            // Steps back one day at a time over weekends, so a Sunday becomes the Friday before.
            Func<DateTime, DateTime> diaUtil = d => { while (d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday) d = d.AddDays(-1); return d; };
            // A holiday of branch 2 on the payroll closing moves it back for all branches.
            var fechamentoFolha = diaUtil(prazo(7));
            // The holiday is recorded only when the closing lies after today, in company 1 for
            // branch 2; the expected date then moves to the working day before it.
            if (fechamentoFolha > hoje)
            {
                Repositorio.Grava(1, 1, new Feriado { Id = 1, IdFilial = 2, Data = fechamentoFolha });
                fechamentoFolha = diaUtil(fechamentoFolha.AddDays(-1));
            }
            // One employee in branch 1 and one in branch 2, so both branches' calendars count.
            var funcionarios = new[] { new Funcionario { Id = 1, IdFilial = 1 }, new Funcionario { Id = 2, IdFilial = 2 } };

            // Prazo never lands more than about a month ahead, so 31 days always reaches both
            // deadlines; the two options switch on the payroll and withholding closings.
            var ocorrencias = new ProcessadoreSocial(Empresa, Comunicacao(TipoVencimento.EsocialEleitronico, 31, TipoOpcaoVencimento.FechamentoFolha | TipoOpcaoVencimento.FechamentoRetencao)).Processar(funcionarios).ToList();

            Assert.Equal(fechamentoFolha, ocorrencias.OfType<OcorrenciaFechamentoFolha>().Single().Vencimento);
            // No holiday is set for the withholding closing, so it moves back only over a weekend.
            Assert.Equal(diaUtil(prazo(15)), ocorrencias.OfType<OcorrenciaFechamentoDCTFWeb>().Single().Vencimento);
        }

        /// <summary>
        /// Either school-attendance or vaccination alone switches the processor on; with no option
        /// it stays off.
        /// </summary>
        [Theory]
        [InlineData(TipoOpcaoVencimento.VacinacaoSalarioFamilia, true)]
        [InlineData(TipoOpcaoVencimento.FrequenciaEscolarSalarioFamilia, true)]
        [InlineData(TipoOpcaoVencimento.Nenhum, false)]
        public void Documentos_do_salario_familia_ativam_com_a_vacinacao_ou_so_a_frequencia_escolar(TipoOpcaoVencimento opcoes, bool ativado)
        {
            var processador = new ProcessadorDocumentosSalarioFamilia(Empresa, Comunicacao(TipoVencimento.DependenteSalarioFamilia, 30, opcoes));

            Assert.Equal(ativado, processador.ProcessamentoAtivado());
        }

        /// <summary>
        /// FiltraLotes passes every batch or none, depending on Aceita. Processar records the
        /// length of each array it is handed and returns no logs.
        /// </summary>
        private class ProcessadorLote : IProcessadorLote
        {
            public readonly List<int> Processados = new List<int>();

            public bool Aceita;

            public LoteEnvioeSocial[] FiltraLotes(IEnumerable<LoteEnvioeSocial> lotes, ushort diasEnvioAntecipado) => Aceita ? lotes.ToArray() : new LoteEnvioeSocial[0];

            public IEnumerable<LogLoteProgramado> Processar(ref LoteEnvioeSocial[] lotes, AbreEmpresaResult empresa, TipoIdentificacaoAmbiente ambiente)
            {
                Processados.Add(lotes.Length);
                return new LogLoteProgramado[0];
            }
        }

        [Fact]
        public void Executor_por_lote_pula_quem_recusa_o_lote_e_o_de_PENP_processa_ate_conjunto_vazio()
        {
            var lotes = new[] { new LoteEnvioeSocial { Id = 1 }, new LoteEnvioeSocial { Id = 2 } };
            var aceita = new ProcessadorLote { Aceita = true };
            var recusa = new ProcessadorLote();

            // The table-group executor is expected to call Processar once per accepted batch with
            // a one-element array, hence two entries of 1 for two batches; the refusing processor
            // filters everything out and is never called.
            ExecutorProcessadoreLoteFactory.GetExecutorProcessadoresLote(TipoGrupoRegistroeSocial.Eventos_Periodicos_Tabelas).ExecutaProcessadores(Empresa, TipoIdentificacaoAmbiente.Producao, lotes, new IProcessadorLote[] { recusa, aceita }, new EnvioAutomaticoGrupo());
            Assert.Equal(new[] { 1, 1 }, aceita.Processados);
            Assert.Empty(recusa.Processados);

            // The PENP executor is expected to call even a processor that accepts nothing, once,
            // with an empty array.
            ExecutorProcessadoreLoteFactory.GetExecutorProcessadoresLote(TipoGrupoRegistroeSocial.Eventos_Nao_Periodicos_PENP).ExecutaProcessadores(Empresa, TipoIdentificacaoAmbiente.Producao, lotes, new IProcessadorLote[] { recusa }, new EnvioAutomaticoGrupo());
            Assert.Equal(new[] { 0 }, recusa.Processados);
        }
    }
}
