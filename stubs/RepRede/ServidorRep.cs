// Stand-in for a networked time clock (REP). It hands over the punches it is given, as lines
// "M;yyyy-MM-ddTHH:mm;employee code", and its event log, lines "E;yyyy-MM-ddTHH:mm:ss;text",
// adding a "Coleta de marcações" event at each collection:
//   GET /marcacoes?inicio=yyyy-MM-dd&fim=yyyy-MM-dd  -> "yyyy-MM-ddTHH:mm;code" per punch of those days
//   GET /eventos                                     -> "yyyy-MM-ddTHH:mm:ss;text" per event
// It also serves an AFD file, lines "A;<AFD record>" of the file given, and keeps what it is sent
// (employer, time, employees, cards and fingerprints), handing it back, with an event each:
//   GET /afd                                         -> the AFD's records
//   POST /empregador, /hora, /funcionarios, /biometrias -> kept; GET hands back the text kept
//   GET /status                                      -> "item;value" lines
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace RepRede
{
    public class ServidorRep : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly List<string> marcacoes;
        private readonly List<string> eventos;
        private readonly List<string> afd;
        private readonly Dictionary<string, string> guardados = new Dictionary<string, string>();

        private static readonly Dictionary<string, string> EventosGravacao = new Dictionary<string, string>
        {
            { "/empregador", "Dados do empregador gravados" },
            { "/hora", "Data e hora ajustadas" },
            { "/funcionarios", "Empregados gravados" },
            { "/biometrias", "Cartões e biometrias gravados" },
        };

        public ServidorRep(int porta, IEnumerable<string> linhas)
        {
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", porta));
            marcacoes = linhas.Where(l => l.StartsWith("M;")).Select(l => l.Substring(2)).ToList();
            eventos = linhas.Where(l => l.StartsWith("E;")).Select(l => l.Substring(2)).ToList();
            afd = linhas.Where(l => l.StartsWith("A;")).Select(l => l.Substring(2)).ToList();
        }

        public void Inicia()
        {
            listener.Start();
            listener.BeginGetContext(Atende, null);
        }

        private void Atende(IAsyncResult resultado)
        {
            HttpListenerContext contexto;
            try
            {
                contexto = listener.EndGetContext(resultado);
                listener.BeginGetContext(Atende, null);
            }
            catch (Exception)
            {
                return;
            }
            string resposta;
            lock (eventos)
            {
                string caminho = contexto.Request.Url.AbsolutePath;
                string agora = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                if (contexto.Request.HttpMethod == "POST" && EventosGravacao.ContainsKey(caminho))
                {
                    using (var leitor = new System.IO.StreamReader(contexto.Request.InputStream, Encoding.UTF8))
                        guardados[caminho] = leitor.ReadToEnd();
                    eventos.Add(agora + ";" + EventosGravacao[caminho]);
                    resposta = string.Empty;
                }
                else if (EventosGravacao.ContainsKey(caminho))
                {
                    resposta = guardados.ContainsKey(caminho) ? guardados[caminho] : string.Empty;
                }
                else if (caminho == "/afd")
                {
                    resposta = string.Join("\n", afd);
                    eventos.Add(agora + ";Coleta de marcações");
                }
                else if (caminho == "/status")
                {
                    string funcionarios = guardados.ContainsKey("/funcionarios") ? guardados["/funcionarios"] : string.Empty;
                    resposta = string.Join("\n", new[]
                    {
                        "Data e hora;" + (guardados.ContainsKey("/hora") ? guardados["/hora"] : agora),
                        "Empregador;" + (guardados.ContainsKey("/empregador") ? guardados["/empregador"] : string.Empty),
                        "Empregados;" + funcionarios.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length,
                        "Registros no AFD;" + afd.Count,
                        "Bobina;80%",
                    });
                }
                else if (caminho == "/marcacoes")
                {
                    string inicio = contexto.Request.QueryString["inicio"], fim = contexto.Request.QueryString["fim"];
                    resposta = string.Join("\n", marcacoes.Where(m => string.CompareOrdinal(m.Substring(0, 10), inicio) >= 0 && string.CompareOrdinal(m.Substring(0, 10), fim) <= 0));
                    eventos.Add(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + ";Coleta de marcações");
                }
                else
                {
                    resposta = string.Join("\n", eventos);
                }
            }
            byte[] dados = Encoding.UTF8.GetBytes(resposta);
            contexto.Response.ContentType = "text/plain; charset=utf-8";
            contexto.Response.OutputStream.Write(dados, 0, dados.Length);
            contexto.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
