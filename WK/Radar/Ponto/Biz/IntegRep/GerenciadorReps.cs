/*
 * Exchanges semicolon-separated text lines with the time clocks over HTTP, handling the clocks it
 * is given one after another. When a clock throws a WebException, Falha turns it into an
 * occurrence for that clock and the loop moves on to the next clock; other exceptions escape to
 * the caller. Most methods share one WebClient that is created when first needed and that Dispose
 * releases, while ColetaMarcacoesRep opens its own client for each request. Employees are matched
 * by the 12-digit PIS from FuncionarioRep.FormataPis, except in ColetaMarcacoesRep, which matches
 * by employee code. Methods that take parametros report progress for each clock and always call
 * Finaliza in a finally block.
 */
namespace WK.Radar.Ponto.Biz.IntegRep
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using WK.Dados;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Objetos;
    using WK.Radar.Ponto.Objetos.REPs;

    /// <summary>
    /// Talks to the time clocks over the network (HTTP at the clock's Ip and Porta): "marcacoes"
    /// answers one "yyyy-MM-ddTHH:mm;code" line per punch of the days asked, "eventos" one
    /// "yyyy-MM-ddTHH:mm:ss;description" line per event of the clock's log, "afd" the clock's AFD
    /// file, "status" "item;value" lines. POST "empregador" ("cnpj;name"), "hora"
    /// ("yyyy-MM-ddTHH:mm:ss"), "funcionarios" ("pis;name" lines) and "biometrias" ("pis;cards;
    /// fingerprints" lines, each list joined by ",") replace what the clock keeps; GET hands it back.
    /// </summary>
    public class GerenciadorReps : RadarBiz
    {
        /// <summary>
        /// Created on first use by Cliente and kept until Dispose; WebClient does not allow
        /// overlapping requests, so calls on one instance must not run at the same time.
        /// </summary>
        private WebClient cliente;

        public GerenciadorReps(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>
        /// Leaves the company unset; ColetaMarcacoes assigns Empresa from its own argument before
        /// it reads stored data.
        /// </summary>
        public GerenciadorReps() : base(null)
        {
        }

        /// <summary>
        /// The encoding applies to both DownloadString and UploadString, so names with accents are
        /// sent and read as UTF-8.
        /// </summary>
        private WebClient Cliente => cliente ?? (cliente = new WebClient { Encoding = System.Text.Encoding.UTF8 });

        /// <summary>
        /// Puts the resource after the port, query string included, so with Porta 8080 and "status"
        /// the path ends in ":8080/status".
        /// </summary>
        private string Url(Rep rep, string recurso) => string.Format("http://{0}:{1}/{2}", rep.Ip, rep.Porta, recurso);

        /// <summary>
        /// Splits the reply into lines, drops the empty ones and strips a trailing '\r' so CRLF
        /// replies also work. Each line is split into at most campos fields, so the last field
        /// keeps any further semicolons, and lines with fewer fields are dropped: with 3 fields,
        /// "p;1,2;a;b" gives "p", "1,2" and "a;b".
        /// </summary>
        private List<string[]> Busca(Rep rep, string recurso, int campos)
        {
            return Cliente.DownloadString(Url(rep, recurso)).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(l => l.TrimEnd('\r').Split(new[] { ';' }, campos)).Where(c => c.Length == campos).ToList();
        }

        /// <summary>
        /// UploadString posts the lines joined by '\n' with no trailing newline, and an empty
        /// sequence posts an empty body.
        /// </summary>
        private void Envia(Rep rep, string recurso, IEnumerable<string> linhas) => Cliente.UploadString(Url(rep, recurso), string.Join("\n", linhas));

        /// <summary>
        /// The occurrence names the clock by code and description and carries the exception's
        /// message as its detail.
        /// </summary>
        private static OcorrenciaException Falha(Rep rep, Exception ex) => new OcorrenciaException("Falha de comunicação com o REP " + rep.Codigo + " - " + rep.Descricao, ex.Message);

        /// <summary>
        /// Maps each 12-digit PIS to its employee and skips employees with no PIS. When two
        /// employees share a PIS, the later one in Lista order wins, and a PIS with no digits
        /// becomes the key of twelve zeros.
        /// </summary>
        private Dictionary<string, Funcionario> FuncionariosPorPis()
        {
            var funcionarios = new Dictionary<string, Funcionario>();
            foreach (var funcionario in Lista<Funcionario>().Where(f => !string.IsNullOrEmpty(f.Pis)))
                funcionarios[FuncionarioRep.FormataPis(funcionario.Pis)] = funcionario;
            return funcionarios;
        }

        /// <summary>Sends each clock the chosen data: the company, the time, its employees.</summary>
        public ResultadoSincronizacao Sincronizar(ParametrosSincronizacao parametros)
        {
            var resultado = new ResultadoSincronizacao();
            try
            {
                foreach (var rep in parametros.Reps)
                {
                    parametros.ProgressBarHandler?.Progresso("Sincronizando o REP " + rep.Codigo);
                    try
                    {
                        // Each option bit is tested on its own, and the chosen items go out in
                        // this order: company, then time, then employees.
                        if ((parametros.OpcoesSincronizacao & OpcoesSincronizacao.Empregador) != 0)
                        {
                            // Uses the instance's Empresa when the repository holds no Empresa for
                            // EmpresaId.
                            var empresa = Repositorio.Le<Empresa>(0, EmpresaId) ?? Empresa;
                            Envia(rep, "empregador", new[] { empresa.Cnpj + ";" + empresa.Nome });
                        }
                        if ((parametros.OpcoesSincronizacao & OpcoesSincronizacao.Hora) != 0)
                            Envia(rep, "hora", new[] { DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) });
                        // Only the employees listed in the clock's IdsFuncionarios are sent. If
                        // this send fails after the company was already sent, the clock keeps the
                        // new company and its result is still false.
                        if ((parametros.OpcoesSincronizacao & OpcoesSincronizacao.Funcionarios) != 0)
                            Envia(rep, "funcionarios", Lista<Funcionario>().Where(f => rep.IdsFuncionarios.Contains((uint) f.Id)).Select(f => FuncionarioRep.FormataPis(f.Pis) + ";" + f.Nome));
                        // True only when every chosen send went through, and also true when no
                        // option was chosen.
                        resultado.SetResultado(rep.Id, true);
                    }
                    catch (WebException ex)
                    {
                        resultado.SetResultado(rep.Id, false);
                        resultado.Ocorrencias.Add(Falha(rep, ex));
                    }
                }
            }
            finally
            {
                parametros.ProgressBarHandler?.Finaliza();
            }
            return resultado;
        }

        /// <summary>Sends each clock the cards and fingerprints of its employees.</summary>
        public ResultadoSincronizacao EnviaCartaoEBiometria(ParametrosSincronizacaoBiometrias parametros)
        {
            var resultado = new ResultadoSincronizacao();
            try
            {
                foreach (var rep in parametros.Reps)
                {
                    parametros.ProgressBarHandler?.Progresso("Enviando cartões e biometrias ao REP " + rep.Codigo);
                    try
                    {
                        // Cards and fingerprints are each joined with commas, so a PIS with cards
                        // 12 and 34 and no fingerprints gives "012345678901;12,34;".
                        Envia(rep, "biometrias", parametros.Funcionarios.Where(f => rep.IdsFuncionarios.Contains(f.Id))
                            .Select(f => f.PisRep + ";" + string.Join(",", f.InfoReferencias) + ";" + string.Join(",", f.InfoBiometrias)));
                        resultado.SetResultado(rep.Id, true);
                    }
                    catch (WebException ex)
                    {
                        resultado.SetResultado(rep.Id, false);
                        resultado.Ocorrencias.Add(Falha(rep, ex));
                    }
                }
            }
            finally
            {
                parametros.ProgressBarHandler?.Finaliza();
            }
            return resultado;
        }

        /// <summary>The cards and fingerprints the clocks keep for the given employees (by PIS), one entry per employee.</summary>
        public IEnumerable<FuncionarioRep> GetBiometrias(ParametrosSincronizacaoBiometrias parametros, out OcorrenciaCollection ocorrencias)
        {
            ocorrencias = new OcorrenciaCollection();
            var recebidos = new List<FuncionarioRep>();
            try
            {
                // ToList copies references, so the caller's FuncionarioRep objects are the ones
                // filled in and returned.
                var funcionarios = parametros.Funcionarios.ToList();
                foreach (var rep in parametros.Reps)
                {
                    parametros.ProgressBarHandler?.Progresso("Recebendo cartões e biometrias do REP " + rep.Codigo);
                    try
                    {
                        foreach (var campos in Busca(rep, "biometrias", 3))
                        {
                            // Takes the first employee whose PIS matches the line and who is
                            // listed for this clock.
                            var funcionario = funcionarios.FirstOrDefault(f => f.PisRep == campos[0] && rep.IdsFuncionarios.Contains(f.Id));
                            // An employee already filled from an earlier line or clock is skipped,
                            // so the first clock in Reps order wins.
                            if (funcionario == null || recebidos.Contains(funcionario))
                                continue;
                            // RemoveEmptyEntries makes an empty field give an empty list rather
                            // than a list holding one empty string.
                            funcionario.InfoReferencias = campos[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            funcionario.InfoBiometrias = campos[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            recebidos.Add(funcionario);
                        }
                    }
                    catch (WebException ex)
                    {
                        ocorrencias.Add(Falha(rep, ex));
                    }
                }
            }
            finally
            {
                parametros.ProgressBarHandler?.Finaliza();
            }
            // Employees that no clock reported are left out of the result and keep the lists they
            // had.
            return recebidos;
        }

        /// <summary>The company's employees whose PIS the clocks keep.</summary>
        public ResultadoSincronizacao GetFuncionariosRep(ParametrosSincronizacao parametros, out ICollection<FuncionarioRep> funcionarios)
        {
            var resultado = new ResultadoSincronizacao();
            funcionarios = new List<FuncionarioRep>();
            try
            {
                var porPis = FuncionariosPorPis();
                foreach (var rep in parametros.Reps)
                {
                    parametros.ProgressBarHandler?.Progresso("Recebendo empregados do REP " + rep.Codigo);
                    try
                    {
                        // The clock's second field, the name, is not used; the stored employee's
                        // data is used instead.
                        foreach (var campos in Busca(rep, "funcionarios", 2))
                        {
                            Funcionario funcionario;
                            // The clock's PIS is compared as it stands against the 12-digit keys,
                            // so it only matches when the clock sends it in that same form.
                            if (porPis.TryGetValue(campos[0], out funcionario))
                                funcionarios.Add(new FuncionarioRep(funcionario));
                        }
                        resultado.SetResultado(rep.Id, true);
                    }
                    catch (WebException ex)
                    {
                        resultado.SetResultado(rep.Id, false);
                        resultado.Ocorrencias.Add(Falha(rep, ex));
                    }
                }
            }
            finally
            {
                parametros.ProgressBarHandler?.Finaliza();
            }
            return resultado;
        }

        /// <summary>
        /// Distinct keeps each id once, in the order it was first seen.
        /// </summary>
        public uint[] GetIDsFuncionarios(ICollection<FuncionarioRep> funcionarios) => funcionarios.Select(f => f.Id).Distinct().ToArray();

        /// <summary>
        /// Reads each clock's AFD and stores its punches (type 3 records: NSR, "3", ddMMyyyy, HHmm,
        /// PIS) of the period by the employee's PIS; a record whose NSR was collected from that clock
        /// before counts as ignored. Hands back the clocks' event logs.
        /// </summary>
        public List<ResultadoImportacaoAfd> ColetaMarcacoes(AbreEmpresaResult empresa, ParametrosColetaMarcacoes parametros, out List<LogRep> log)
        {
            var resultados = new List<ResultadoImportacaoAfd>();
            log = new List<LogRep>();
            // Set before FuncionariosPorPis and Lista run below.
            Empresa = empresa;
            try
            {
                var porPis = FuncionariosPorPis();
                // Both dates left at MinValue mean no period filter. Otherwise both ends count,
                // compared with the time included, so with DataFim at 00:00 a punch at 08:00 that
                // same day is left out.
                bool todoPeriodo = parametros.DataInicio == DateTime.MinValue && parametros.DataFim == DateTime.MinValue;
                foreach (var rep in parametros.Reps)
                {
                    parametros.ProgressBarHandler?.Progresso("Coletando as marcações do REP " + rep.Codigo);
                    var resultado = new ResultadoImportacaoAfd { IdRep = rep.Id };
                    resultados.Add(resultado);
                    try
                    {
                        // The NSRs already stored for this clock, loaded once per clock; each new
                        // NSR is added after it is saved, so a repeated record later in the same
                        // file is counted as ignored.
                        var nsrs = new HashSet<int>(Lista<Marcacao>().Where(m => m.IdRep == rep.Id).Select(m => m.Nsr));
                        var nomes = new List<string>();
                        // Empty lines are kept by this split but then fail the length test below.
                        foreach (string linha in Cliente.DownloadString(Url(rep, "afd")).Split('\n').Select(l => l.TrimEnd('\r')))
                        {
                            // A type-3 record needs 34 characters: NSR in columns 0–8, the type at
                            // 9, ddMMyyyyHHmm at 10–21 and the PIS at 22–33.
                            if (linha.Length < 34 || linha[9] != '3')
                                continue;
                            // A non-numeric NSR or date throws FormatException, which is not
                            // caught here and ends the whole collection after Finaliza runs.
                            int nsr = int.Parse(linha.Substring(0, 9));
                            DateTime data = DateTime.ParseExact(linha.Substring(10, 12), "ddMMyyyyHHmm", CultureInfo.InvariantCulture);
                            // The period test comes before the NSR test, so a record outside the
                            // period counts as neither imported nor ignored.
                            if (!todoPeriodo && (data < parametros.DataInicio || data > parametros.DataFim))
                                continue;
                            Funcionario funcionario;
                            if (nsrs.Contains(nsr))
                                resultado.QtdMarcacoesIgnoradas++;
                            else if (!porPis.TryGetValue(linha.Substring(22, 12), out funcionario))
                                resultado.Ocorrencias.Add(new OcorrenciaAfdException("Empregado não cadastrado", "PIS " + linha.Substring(22, 12) + " - NSR " + nsr, true));
                            else
                            {
                                Grava(NovoId<Marcacao>(), new Marcacao { IdFuncionario = funcionario.Id, Data = data, IdRep = rep.Id, Nsr = nsr });
                                nsrs.Add(nsr);
                                resultado.QtdMarcacoesImportadas++;
                                if (!nomes.Contains(funcionario.Nome))
                                    nomes.Add(funcionario.Nome);
                            }
                        }
                        // True when anything was read, even if every record was ignored.
                        resultado.OcorreuImportacao = resultado.QtdMarcacoesImportadas > 0 || resultado.QtdMarcacoesIgnoradas > 0;
                        // A malformed event date throws FormatException, which is not caught here.
                        var eventos = Busca(rep, "eventos", 2).Select(c => new EventoRep { Data = DateTime.ParseExact(c[0], "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture), Descricao = c[1], Identificador = LogMessage.GetIdentificador(c[1]) }).ToList();
                        // A clock gets a log entry only when it finished without error; punches
                        // saved before a failure while reading its events stay saved.
                        log.Add(new LogRep(rep.Id, eventos, nomes));
                    }
                    catch (WebException ex)
                    {
                        resultado.Ocorrencias.Add(Falha(rep, ex));
                    }
                }
            }
            finally
            {
                parametros.ProgressBarHandler?.Finaliza();
            }
            return resultados;
        }

        /// <summary>What the clock answers about itself; a Digicon clock's status also tells its paper.</summary>
        public StatusRep BuscaStatusReps(ParametrosBuscaStatus parametros)
        {
            var rep = parametros.Rep;
            // Only a Digicon clock gets StatusRepDigicon, which has room for the paper reading.
            var status = rep.TipoIntegracao == TipoIntegracaoRep.Digicon ? new Digicon.StatusRepDigicon() : new StatusRep();
            status.TipoIntegracaoRep = rep.TipoIntegracao;
            try
            {
                foreach (var campos in Busca(rep, "status", 2))
                {
                    // The "Bobina" line goes to its own property instead of Informacoes, so the
                    // item list does not show it and the Digicon control shows it in its label.
                    if (status is Digicon.StatusRepDigicon && campos[0] == "Bobina")
                        ((Digicon.StatusRepDigicon) status).Bobina = campos[1];
                    else
                        status.Informacoes.Add(new KeyValuePair<string, string>(campos[0], campos[1]));
                }
            }
            catch (WebException ex)
            {
                // Busca fails before any line is read, so the status comes back with no items and
                // with the occurrence set.
                status.Ocorrencia = Falha(rep, ex);
            }
            finally
            {
                parametros.ProgressBarHandler?.Finaliza();
            }
            return status;
        }

        /// <summary>Closes the connection to the clocks; the next call opens another.</summary>
        public override void Dispose()
        {
            // Once it is cleared, Cliente makes a new client, so the instance can still be used.
            if (cliente != null)
                cliente.Dispose();
            cliente = null;
        }

        /// <summary>
        /// Stores the clock's punches of the days from inicio to fim as the employees' (by code);
        /// one already stored, or of a code no employee has, is ignored. Returns the counts and
        /// the clock's log.
        /// </summary>
        public ResultadoImportacaoAfd ColetaMarcacoesRep(AbreEmpresaResult empresa, Rep rep, DateTime inicio, DateTime fim, bool coletaAutomatica, out IList<LogRep> logs)
        {
            var resultado = new ResultadoImportacaoAfd();
            // All employees and all stored punches are loaded once; gravadas grows with each saved
            // punch, so a repeat inside the same reply is ignored.
            var funcionarios = Lista<Funcionario>();
            var gravadas = Lista<Marcacao>();
            var nomes = new List<string>();
            // Only the date part of inicio and fim is sent. This method catches nothing, so a
            // WebException or a parse error goes to the caller.
            foreach (string[] campos in Le(rep, string.Format("marcacoes?inicio={0:yyyy-MM-dd}&fim={1:yyyy-MM-dd}", inicio, fim)))
            {
                DateTime data = DateTime.ParseExact(campos[0], "yyyy-MM-ddTHH:mm", CultureInfo.InvariantCulture);
                // Compares the code's text exactly, so "0123" does not match code 123.
                var funcionario = funcionarios.FirstOrDefault(f => f.Codigo.ToString() == campos[1]);
                // Lines that DateTimeHelper.DataNoPeriodo places outside inicio–fim are skipped
                // and counted nowhere.
                if (!DateTimeHelper.DataNoPeriodo(data, inicio, fim))
                    continue;
                // Unlike ColetaMarcacoes, an unknown code counts as ignored and also adds an
                // occurrence.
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
            // Only imported punches count here; ignored ones alone leave this false.
            resultado.OcorreuImportacao = resultado.QtdMarcacoesImportadas > 0;
            // These events get no Identificador, unlike the ones built in ColetaMarcacoes.
            var eventos = Le(rep, "eventos").Select(c => new EventoRep { Data = DateTime.ParseExact(c[0], "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture), Descricao = c[1] }).ToList();
            logs = new List<LogRep> { new LogRep(rep.Id, eventos, nomes) };
            return resultado;
        }

        /// <summary>
        /// Uses its own client, disposed after the call; every row has exactly two fields, and the
        /// second keeps any further semicolons.
        /// </summary>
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
