using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using WKGoogleAPI;
using Xunit;

namespace WK.Testes
{
    public class GoogleCalendarTests : IDisposable
    {
        private const string Usuario = "demo@wk.com.br";
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "wk-google-" + Guid.NewGuid().ToString("N"));
        private readonly DateTime inicio = new DateTime(2025, 3, 10, 10, 0, 0);
        private string retorno = "";

        public GoogleCalendarTests()
        {
            Assert.Equal("", GoogleCalendar.HabilitaAgenda(Usuario, pasta).Result);
        }

        public void Dispose() => Directory.Delete(pasta, true);

        /// <summary>The event as the calendar holds it.</summary>
        private Event Evento(string id)
        {
            var credencial = GoogleWebAuthorizationBroker.AuthorizeAsync(new ClientSecrets(), new string[0], Usuario, CancellationToken.None, new FileDataStore(pasta, true)).Result;
            return new CalendarService(new BaseClientService.Initializer { HttpClientInitializer = credencial }).Events.Get(Usuario, id).Execute();
        }

        private string Adiciona(string assunto, DateTime lembrete)
        {
            Assert.True(GoogleCalendar.AdicionaEvento(Usuario, pasta, Usuario, assunto, inicio, inicio.AddHours(1), lembrete, ref retorno));
            return retorno;
        }

        [Fact]
        public void HabilitaAgendaGravaOTokenELogoutOApaga()
        {
            string token = Path.Combine(pasta, "Google.Apis.Auth.OAuth2.Responses.TokenResponse-" + Usuario);
            Assert.True(File.Exists(token));
            Assert.True(GoogleCalendar.EstaLogadoAgenda(Usuario, pasta));

            GoogleCalendar.LogoutAgenda(Usuario, pasta);

            Assert.False(File.Exists(token));
            Assert.False(GoogleCalendar.EstaLogadoAgenda(Usuario, pasta));
        }

        [Fact]
        public void LogoutSoApagaComUmUnicoToken()
        {
            File.WriteAllText(Path.Combine(pasta, "Outro.TokenResponse-" + Usuario), "");

            GoogleCalendar.LogoutAgenda(Usuario, pasta);

            Assert.Equal(2, Directory.GetFiles(pasta).Length);
            Assert.False(GoogleCalendar.EstaLogadoAgenda(Usuario, pasta));
        }

        [Fact]
        public void GetAgendasDisponiveisAcrescentaAsAgendasGravaveis()
        {
            var agendas = new List<Tuple<string, string>> { Tuple.Create("anterior", "x") };

            GoogleCalendar.GetAgendasDisponiveis(Usuario, pasta, ref agendas);

            Assert.Equal(new[] { Tuple.Create("anterior", "x"), Tuple.Create(Usuario, Usuario) }, agendas);
        }

        [Theory]
        [InlineData(30 * 60, 30)]
        [InlineData(29 * 60 + 59, 29)]
        public void AdicionaEventoGravaLembretesDeEmailEPopup(int segundosAntes, int minutos)
        {
            var evento = Evento(Adiciona("Exame", inicio.AddSeconds(-segundosAntes)));

            Assert.Equal("Exame", evento.Summary);
            Assert.False(evento.Reminders.UseDefault);
            Assert.Equal(new[] { "email " + minutos, "popup " + minutos }, evento.Reminders.Overrides.Select(r => r.Method + " " + r.Minutes));
        }

        [Fact]
        public void AdicionaEventoSemLembreteUsaOsPadroes()
        {
            var evento = Evento(Adiciona("Exame", DateTime.MinValue));

            Assert.True(evento.Reminders.UseDefault);
            Assert.Null(evento.Reminders.Overrides);
        }

        [Fact]
        public void AtualizaEventoAlteraOMesmoEventoSoQuandoMuda()
        {
            string id = Adiciona("Exame", DateTime.MinValue);

            // Unchanged subject and times: the new reminder alone is written.
            Assert.True(GoogleCalendar.AtualizaEvento(Usuario, pasta, id, Usuario, "Exame", inicio, inicio.AddHours(1), inicio.AddMinutes(-10), ref retorno));
            Assert.Equal(id, retorno);
            Assert.Equal(new[] { "email 10", "popup 10" }, Evento(id).Reminders.Overrides.Select(r => r.Method + " " + r.Minutes));

            Assert.True(GoogleCalendar.AtualizaEvento(Usuario, pasta, id, Usuario, "Exame admissional", inicio.AddHours(2), inicio.AddHours(3), inicio.AddMinutes(-10), ref retorno));
            Assert.Equal(id, retorno);
            var evento = Evento(id);
            Assert.Equal("Exame admissional", evento.Summary);
            Assert.Equal(inicio.AddHours(2), evento.Start.DateTime);
            Assert.False(evento.Reminders.UseDefault);
        }

        [Fact]
        public void AtualizaEventoCanceladoOuDesconhecidoORecria()
        {
            string id = Adiciona("Exame", DateTime.MinValue);
            Assert.Equal("", GoogleCalendar.DeletaEvento(Usuario, id, Usuario, pasta));

            Assert.True(GoogleCalendar.AtualizaEvento(Usuario, pasta, id, Usuario, "Exame", inicio, inicio.AddHours(1), DateTime.MinValue, ref retorno));
            Assert.NotEqual(id, retorno);
            Assert.Equal("cancelled", Evento(id).Status);
            Assert.Equal("confirmed", Evento(retorno).Status);

            Assert.True(GoogleCalendar.AtualizaEvento(Usuario, pasta, "desconhecido", Usuario, "Exame", inicio, inicio.AddHours(1), DateTime.MinValue, ref retorno));
            Assert.Equal("Exame", Evento(retorno).Summary);
        }

        [Fact]
        public void DeletaEventoCancelaPelosDoisCaminhos()
        {
            string naAgenda = Adiciona("Exame", DateTime.MinValue), procurado = Adiciona("Férias", DateTime.MinValue);

            Assert.Equal("", GoogleCalendar.DeletaEvento(Usuario, naAgenda, Usuario, pasta));
            Assert.Equal("", GoogleCalendar.DeletaEvento(Usuario, pasta, procurado));

            Assert.Equal("cancelled", Evento(naAgenda).Status);
            Assert.Equal("cancelled", Evento(procurado).Status);
        }

        [Fact]
        public void ChecaDisponibilidadeDizOcupadoSoDentroDeUmEvento()
        {
            Adiciona("Exame", DateTime.MinValue);

            Assert.False(GoogleCalendar.ChecaDisponibilidade(Usuario, pasta, Usuario, inicio.AddMinutes(30), inicio.AddMinutes(45)));
            Assert.True(GoogleCalendar.ChecaDisponibilidade(Usuario, pasta, Usuario, inicio.AddHours(1), inicio.AddHours(2)));
        }

        [Fact]
        public void SateliteDeSystemNetHttpAusenteSegueComoNaoEncontrado()
        {
            Assert.Throws<FileNotFoundException>(() => System.Reflection.Assembly.Load("System.Net.Http.resources, Version=4.0.0.0, Culture=de, PublicKeyToken=b03f5f7f11d50a3a"));
        }

        [Theory]
        [InlineData(Usuario, "agenda-desconhecida", "Not Found")]
        [InlineData("", Usuario, "Login Required")]
        public void AdicionaEventoComErroDevolveAMensagem(string usuario, string agenda, string erro)
        {
            Assert.False(GoogleCalendar.AdicionaEvento(usuario, pasta, agenda, "Exame", inicio, inicio.AddHours(1), DateTime.MinValue, ref retorno));
            Assert.Equal("Algum erro impediu o agendamento. Mensagem:" + erro, retorno);
        }
    }
}
