/*
 * Checks the attendance-bonus calculation on the demo time-clock data, and its helper services on
 * hand-built punches. Calcula saves the chosen situations, builds PremioAssiduidadeService with
 * what the repository reads back, and runs every employee's days of calculation 1301 through
 * CalculaPremio. It returns each employee's fault descriptions keyed by name, and collects
 * occurrences in the shared ocorrencias field. The last tests call the absence and flexible-time
 * services directly, with one punch per day against a static Horario.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using PNPremio.Domain;
using PNPremio.Repository;
using PNPremio.Services;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Ponto.Biz;
using WK.Radar.Ponto.Objetos;
using WK.Testes;
using Xunit;

namespace PNPremio.Tests
{
    public class PremioAssiduidadeTests : IDisposable
    {
        /// <summary>
        /// Registry key under the current user; it is deleted before and after each test, so a
        /// saved choice of situations never carries over.
        /// </summary>
        private const string Chave = @"Software\WK Sistemas\PremioAssiduidade";
        private readonly Ambiente ambiente = new Ambiente();
        private readonly Empresa empresa;
        private OcorrenciaCollection ocorrencias;

        public PremioAssiduidadeTests()
        {
            // The first company stays open for the whole test.
            empresa = RadarInstance.GetEmpresas().First();
            RadarInstance.AbreEmpresa(empresa);
            // Passing false means no error when the key is absent.
            Registry.CurrentUser.DeleteSubKeyTree(Chave, false);
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(Chave, false);
            ambiente.Dispose();
        }

        /// <summary>
        /// A new repository on every access over the same company, so Save and Read use separate
        /// instances and meet only through stored data.
        /// </summary>
        private SituacaoRepository Repository => new SituacaoRepository(new SituacaoBiz(empresa));

        // As the example: the chosen situations read back, one FuncionarioApurado per employee.
        private Dictionary<string, string[]> Calcula(params int[] situacoesEscolhidas)
        {
            // With no ids nothing is saved, and the service gets whatever Read returns from the
            // cleared key.
            if (situacoesEscolhidas.Length > 0)
                Repository.Save(situacoesEscolhidas.Select(id => new SituacaoBiz(empresa).Le(id)));
            var service = new PremioAssiduidadeService(new FuncionarioBiz(empresa), new BuscaInfoApuracaoBiz(empresa), new CachedApuracoesDataSource(empresa), Repository.Read());
            var calculo = new CalculoBiz(empresa).Le(1301);
            // Reset to null before each run, so only this call's occurrences are seen;
            // CalculaPremio fills it through ref.
            ocorrencias = null;
            var faltas = new Dictionary<string, string[]>();
            // Only days of calculation 1301, grouped per employee and sorted by date before the
            // call.
            foreach (var dias in Repositorio.Lista<DiaApurado>(empresa.Id).Where(d => d.IdCalculo == calculo.Id).GroupBy(d => d.IdFuncionario))
            {
                var informacao = service.CalculaPremio(new FuncionarioApurado { IdFuncionario = dias.Key, DiasApurados = dias.OrderBy(d => d.Data).ToList() }, calculo, ref ocorrencias);
                faltas[informacao.Funcionario.Nome] = informacao.Faltas.Select(f => f.Descricao).ToArray();
            }
            return faltas;
        }

        [Fact]
        public void ZeramentoNegativoDaFaltaESemZeramentoSoAviso()
        {
            // Without chosen situations, one employee's negative bank balance counts as a fault,
            // while an employee without zeroing only produces an occurrence.
            var faltas = Calcula();

            Assert.Contains("Banco Neg.: -02:30", faltas["Bruno Lima"]);
            Assert.Empty(faltas["Carla Mendes"]);
            Assert.Empty(faltas["Ana Souza"]);
            Assert.Equal(new[] { "3 - Carla Mendes - Zeramento não apurado" }, ocorrencias.Select(o => o.Message));
        }

        [Fact]
        public void SituacaoEscolhidaDaFaltaESemEscolhaNadaEProibido()
        {
            // With no choice, no situation counts; choosing 1302 makes it a fault.
            Assert.DoesNotContain(Calcula().Values.SelectMany(f => f), f => f.StartsWith("Situação"));

            Assert.Contains("Situação: 08/03/2024 Falta injustificada", Calcula(1302)["Bruno Lima"]);
        }

        [Fact]
        public void MarcacaoNoHorarioObrigatorioDaAusencia()
        {
            Assert.Contains("Ausência: 08/03/2024 10:30", Calcula()["Bruno Lima"]);
        }

        [Fact]
        public void HorarioFlexivelEmTresDiasDaSemanaDaUmaFalta()
        {
            var faltas = Calcula();

            Assert.Equal(new[] { "Hor. Flex: 04/03/2024 08:30 05/03/2024 08:40 06/03/2024 08:10 " }, faltas["Bruno Lima"].Where(f => f.StartsWith("Hor. Flex")));
            Assert.Empty(faltas["Ana Souza"]);
        }

        [Fact]
        public void EscolhaGravadaELidaIgual()
        {
            // Saved in the order 1302, 1301 and expected back in that same order.
            Repository.Save(new[] { 1302, 1301 }.Select(id => new SituacaoBiz(empresa).Le(id)));

            Assert.Equal(new[] { "1302 Falta injustificada", "1301 Atraso" }, Repository.Read().Select(s => s.Id + " " + s.Descricao));
        }

        [Fact]
        public void SemMovimentosNoBancoAVerificacaoPorDiaContinua()
        {
            Assert.Contains("Situação: 06/03/2024 Atraso", Calcula(1301)["Carla Mendes"]);

            // Deleting bank movement 1305 must not stop the per-day situation check.
            Repositorio.Exclui<MovimentoBancoDeHoras>(empresa.Id, 1305);

            Assert.Contains("Situação: 06/03/2024 Atraso", Calcula(1301)["Carla Mendes"]);
        }

        /// <summary>
        /// A Monday; M and UsosFlexiveis count their days from it.
        /// </summary>
        private static readonly DateTime Segunda = new DateTime(2024, 3, 4);

        private static Hora H(int horas) => new Hora { Valor = TimeSpan.FromHours(horas) };

        /// <summary>
        /// A punch at Segunda plus dia days, at horas:minutos; for example, M(2, 8, 30) is the
        /// Wednesday at 08:30.
        /// </summary>
        private static Marcacao M(int dia, int horas, int minutos) => new Marcacao { Data = Segunda.AddDays(dia).AddHours(horas).AddMinutes(minutos) };

        /// <summary>
        /// Static and mutable: the theory below overwrites TipoMarcacao on it before every case.
        /// </summary>
        private static readonly Horario Horario = new Horario
        {
            ToleranciaMaxExtrasFaltasFixo = TimeSpan.FromMinutes(10),
            ToleranciaMaxExtrasFaltasFlexivel = TimeSpan.FromMinutes(5),
            ToleranciaFaltasEntradaSaidaMov = TimeSpan.FromMinutes(15),
            Turnos = { new TurnoHorario { HoraInicio = H(8), AposInicio = H(9), AntesFim = H(12) } }
        };

        // Days counted from Monday 04/03/2024, each with one punch at the time given.
        private static IEnumerable<FaltaUsoHorarioFlexivel> UsosFlexiveis(int horas, int minutos, params int[] dias)
        {
            // One service collects all the days before ApuraFaltas, so uses on different days can
            // add up to a fault.
            var service = new HorarioFlexivelService();
            foreach (var dia in dias)
                service.AdicionaDiaSeTeveUsoHorarioFlexivel(new[] { M(dia, horas, minutos) }, Horario, Segunda.AddDays(dia));
            return service.ApuraFaltas().ToList();
        }

        [Theory]
        [InlineData(TipoMarcacaoHorario.Fixo, 10)]
        [InlineData(TipoMarcacaoHorario.Flexivel, 5)]
        [InlineData(TipoMarcacaoHorario.MovimentoSaida, 15)]
        public void JanelasComecamUmMinutoAposOInicioMaisATolerancia(TipoMarcacaoHorario tipo, int tolerancia)
        {
            // With the fixed tolerance of 10, a punch at 9:10 is no absence and one at 9:11 is.
            // Likewise, three days at 8:10 are no flexible use and three at 8:11 give one fault.
            // The flexible and movement cases work the same way with 5 and 15.
            Horario.TipoMarcacao = tipo;
            var ausencia = new AusenciaHorarioObrigatorioService();

            Assert.Empty(ausencia.ApuraFaltas(new[] { M(0, 9, tolerancia) }, Horario, Segunda));
            Assert.Single(ausencia.ApuraFaltas(new[] { M(0, 9, tolerancia + 1) }, Horario, Segunda));
            Assert.Empty(UsosFlexiveis(8, tolerancia, 0, 1, 2));
            Assert.Single(UsosFlexiveis(8, tolerancia + 1, 0, 1, 2));
        }

        [Fact]
        public void SemanaVaiAteOSabadoEABuscaSegueAposAUltimaMarcacaoDaFalta()
        {
            // Thursday to Saturday gives one fault, so the week runs through Saturday. Friday,
            // Saturday and the next Monday span two weeks and give none. Six days from Monday give
            // two, because counting resumes after the last punch of the first fault.
            Assert.Single(UsosFlexiveis(8, 30, 3, 4, 5));
            Assert.Empty(UsosFlexiveis(8, 30, 4, 5, 7));
            Assert.Equal(2, UsosFlexiveis(8, 30, 0, 1, 2, 3, 4, 5).Count());
        }
    }
}
