namespace WK.Radar.Ponto.Biz.IntegRep
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Objetos;
    using WK.Radar.Ponto.Objetos.REPs;

    /// <summary>
    /// Talks to the time clocks over the network (HTTP at the clock's Ip and Porta): "marcacoes"
    /// answers one "yyyy-MM-ddTHH:mm;code" line per punch of the days asked, "eventos" one
    /// "yyyy-MM-ddTHH:mm:ss;description" line per event of the clock's log.
    /// </summary>
    public class GerenciadorReps : RadarBiz
    {
        public GerenciadorReps(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>
        /// Stores the clock's punches of the days from inicio to fim as the employees' (by code);
        /// one already stored, or of a code no employee has, is ignored. Returns the counts and
        /// the clock's log.
        /// </summary>
        public ResultadoImportacaoAfd ColetaMarcacoesRep(AbreEmpresaResult empresa, Rep rep, DateTime inicio, DateTime fim, bool coletaAutomatica, out IList<LogRep> logs)
        {
            var resultado = new ResultadoImportacaoAfd();
            var funcionarios = Lista<Funcionario>();
            var gravadas = Lista<Marcacao>();
            var nomes = new List<string>();
            foreach (string[] campos in Le(rep, string.Format("marcacoes?inicio={0:yyyy-MM-dd}&fim={1:yyyy-MM-dd}", inicio, fim)))
            {
                DateTime data = DateTime.ParseExact(campos[0], "yyyy-MM-ddTHH:mm", CultureInfo.InvariantCulture);
                var funcionario = funcionarios.FirstOrDefault(f => f.Codigo.ToString() == campos[1]);
                if (!DateTimeHelper.DataNoPeriodo(data, inicio, fim))
                    continue;
                if (funcionario == null)
                {
                    resultado.QtdMarcacoesIgnoradas++;
                    resultado.Ocorrencias.Add(new OcorrenciaAfdException("Empregado não cadastrado", "Código " + campos[1] + " em " + campos[0], true));
                }
                else if (gravadas.Any(m => m.IdFuncionario == funcionario.Id && m.Data == data))
                {
                    resultado.QtdMarcacoesIgnoradas++;
                }
                else
                {
                    var marcacao = new Marcacao { IdFuncionario = funcionario.Id, Data = data };
                    Grava(NovoId<Marcacao>(), marcacao);
                    gravadas.Add(marcacao);
                    resultado.QtdMarcacoesImportadas++;
                    if (!nomes.Contains(funcionario.Nome))
                        nomes.Add(funcionario.Nome);
                }
            }
            resultado.OcorreuImportacao = resultado.QtdMarcacoesImportadas > 0;
            var eventos = Le(rep, "eventos").Select(c => new EventoRep { Data = DateTime.ParseExact(c[0], "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture), Descricao = c[1] }).ToList();
            logs = new List<LogRep> { new LogRep(rep.Id, eventos, nomes) };
            return resultado;
        }

        private static IEnumerable<string[]> Le(Rep rep, string recurso)
        {
            using (var cliente = new WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                string texto = cliente.DownloadString(string.Format("http://{0}:{1}/{2}", rep.Ip, rep.Porta, recurso));
                return texto.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r').Split(new[] { ';' }, 2)).Where(c => c.Length == 2).ToList();
            }
        }
    }
}
