// Console example of WKGoogleAPI: drives each public method of GoogleCalendar over the stand-in
// Google Calendar and prints each result. The credential folder is the first argument (default: a
// folder in the temporary directory); the user is the second (default: demo@wk.com.br).
using System;
using System.Collections.Generic;
using System.IO;

namespace WKGoogleAPI.Exemplo
{
    static class Program
    {
        static void Main(string[] args)
        {
            string pasta = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "WKGoogleAPI");
            string usuario = args.Length > 1 ? args[1] : "demo@wk.com.br";
            string retorno = "";

            Console.WriteLine("HabilitaAgenda: \"" + GoogleCalendar.HabilitaAgenda(usuario, pasta).Result + "\"");
            Console.WriteLine("EstaLogadoAgenda: " + GoogleCalendar.EstaLogadoAgenda(usuario, pasta));
            foreach (string arquivo in Directory.GetFiles(pasta))
                Console.WriteLine("  token: " + arquivo);

            var agendas = new List<Tuple<string, string>>();
            GoogleCalendar.GetAgendasDisponiveis(usuario, pasta, ref agendas);
            foreach (var agenda in agendas)
                Console.WriteLine("GetAgendasDisponiveis: " + agenda.Item1 + " (" + agenda.Item2 + ")");
            string idAgenda = agendas[0].Item2;

            DateTime inicio = DateTime.Today.AddDays(1).AddHours(10), fim = inicio.AddHours(1);
            bool ok = GoogleCalendar.AdicionaEvento(usuario, pasta, idAgenda, "Exame periódico", inicio, fim, inicio.AddMinutes(-30), ref retorno);
            Console.WriteLine("AdicionaEvento (lembrete 30 min): " + ok + " " + retorno);
            string idEvento = retorno;
            ok = GoogleCalendar.AdicionaEvento(usuario, pasta, idAgenda, "Férias", inicio.AddDays(7), fim.AddDays(7), DateTime.MinValue, ref retorno);
            Console.WriteLine("AdicionaEvento (lembretes padrão): " + ok + " " + retorno);
            string idFerias = retorno;

            ok = GoogleCalendar.AtualizaEvento(usuario, pasta, idEvento, idAgenda, "Exame periódico", inicio, fim, inicio.AddMinutes(-30), ref retorno);
            Console.WriteLine("AtualizaEvento (sem mudança): " + ok + " " + retorno);
            ok = GoogleCalendar.AtualizaEvento(usuario, pasta, idEvento, idAgenda, "Exame admissional", inicio.AddHours(1), fim.AddHours(1), inicio, ref retorno);
            Console.WriteLine("AtualizaEvento (novo assunto e horário): " + ok + " " + retorno);

            Console.WriteLine("ChecaDisponibilidade (dentro do evento): " + GoogleCalendar.ChecaDisponibilidade(usuario, pasta, idAgenda, fim, fim.AddMinutes(30)));
            Console.WriteLine("ChecaDisponibilidade (fora do evento): " + GoogleCalendar.ChecaDisponibilidade(usuario, pasta, idAgenda, inicio, fim));

            Console.WriteLine("DeletaEvento (agenda informada): \"" + GoogleCalendar.DeletaEvento(usuario, idEvento, idAgenda, pasta) + "\"");
            ok = GoogleCalendar.AtualizaEvento(usuario, pasta, idEvento, idAgenda, "Exame admissional", inicio, fim, DateTime.MinValue, ref retorno);
            Console.WriteLine("AtualizaEvento (evento cancelado, recriado): " + ok + " " + retorno);
            Console.WriteLine("DeletaEvento (procura a agenda): \"" + GoogleCalendar.DeletaEvento(usuario, pasta, idFerias) + "\"");

            ok = GoogleCalendar.AdicionaEvento(usuario, pasta, "agenda-desconhecida", "Reunião", inicio, fim, DateTime.MinValue, ref retorno);
            Console.WriteLine("AdicionaEvento (agenda desconhecida): " + ok + " " + retorno);

            GoogleCalendar.LogoutAgenda(usuario, pasta);
            Console.WriteLine("LogoutAgenda; EstaLogadoAgenda: " + GoogleCalendar.EstaLogadoAgenda(usuario, pasta));
        }
    }
}
