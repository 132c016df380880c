using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Ponto.Biz;
using WK.Radar.Ponto.Biz.IntegRep;
using WK.Radar.Ponto.Objetos.REPs;
using WK.Radar.Ponto.Objetos;
using WK.Radar.Ponto.Windows;
using WK.Radar.Windows;
using WK.Windows.Forms;


namespace PNRepSinc
{
    /// <summary>
    /// Binds this editor to the Rep record type, so the shell uses it for the device list.
    /// </summary>
    [RegistroType(typeof(Rep))]
    sealed class RepSincRegistroEditor : RadarRegistroEditor
    {
        private RepBiz repBiz;
        internal RepBiz RepBiz
        {
            // The business objects are created lazily for the current company, and the
            // company-change handler updates only those already created.
            get { return repBiz ?? (repBiz = new RepBiz(RadarInstance.EmpresaAtual)); }
        }

        private LogBiz logBiz;
        internal LogBiz LogBiz
        {
            get { return logBiz ?? (logBiz = new LogBiz(RadarInstance.EmpresaAtual)); }
        }

        private FuncionarioBiz funcionarioBiz;
        internal FuncionarioBiz FuncionarioBiz
        {
            get { return funcionarioBiz ?? (funcionarioBiz = new FuncionarioBiz(RadarInstance.EmpresaAtual)); }
        }

        /// <summary>
        /// Holds the device list shown in the grid; it is refilled whenever a company is
        /// initialised and read through a synchronized wrapper.
        /// </summary>
        private readonly ArrayList list = new ArrayList();

        public RepSincRegistroEditor()
        {
            // In the designer no company events exist, so the subscription is skipped.
            if (DesignMode)
                return;

            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
        }

        void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            if (repBiz != null)
                repBiz.Empresa = e.Empresa;
            if (logBiz != null)
                logBiz.Empresa = e.Empresa;
            if (funcionarioBiz != null)
                funcionarioBiz.Empresa = e.Empresa;

            // Clear and refill go through the synchronized wrapper, the same one DataSource
            // returns, so both use one lock.
            ArrayList syncList = list.GetSynchronizedList();
            syncList.Clear();

            // Reading RepBiz here creates the business object if needed, already set to the new
            // company.
            syncList.AddRange(RepBiz.Busca());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribing first keeps a late company change from touching business objects
                // that are about to be disposed.
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;

                if (repBiz != null)
                    repBiz.Dispose();
                if (logBiz != null)
                    logBiz.Dispose();
                if (funcionarioBiz != null)
                    funcionarioBiz.Dispose();


                if (list != null)
                {
                    list.Clear();
                    list.TrimToSize();
                }
            }

            base.Dispose(disposing);
        }

        public override object DataSource
        {
            get { return list.GetSynchronizedList(); }
        }

        /// <summary> Retorna o texto concatenado dos empregados separado por comas </summary> 
        public string MontaTextoEmpregados(string texto, List<uint> idsFuncionarios, Dictionary<uint, FuncionarioSimplificado> dictFuncionarios)
        {
            // Monta o texto concatenado
            var codsFuncionarios = idsFuncionarios.Select(x => dictFuncionarios[x].Codigo).ToList();
            // Sorting by employee code, not by id, keeps the logged list in a stable, readable
            // order.
            codsFuncionarios.Sort();

            var strCodsFuncionarios = codsFuncionarios.Select(x => Conversao.ParaString(x)).ToList();

            var bldrTexto = new StringBuilder();

            bldrTexto.Append(texto);
            bldrTexto.Append(String.Join(", ", strCodsFuncionarios.ToArray()));

            return bldrTexto.ToString();
        }

        /// <summary>
        /// Retorna o texto concatenado, no formato
        /// {Onde empregados foram incluídos}:{Códigos concatenados}. {Onde empregados foram removidos}:{Códigos concatenados}
        /// </summary>
        public string MontaTextoLogEmpregados(Rep inicial, Rep editado)
        {
            // Busca os funcionários iniciais e finais
            var idsFuncionarios = inicial.IdsFuncionarios.Union(editado.IdsFuncionarios).ToArray();

            // The lookup covers the union of old and new employees, so both added and removed ids
            // resolve; an id with no returned employee makes the indexing in MontaTextoEmpregados
            // throw.
            var dictFuncionarios = FuncionarioBiz.BuscaSimplificado(new FuncionarioFiltro(idsFuncionarios)).MontaDictionary(x => x.Id);

            var bldrTexto = new StringBuilder();
            bldrTexto.AppendFormat("Rep: {0}", inicial.Codigo);
            bldrTexto.Append(" - ");

            // Busca os funcionários incluidos ou removidos
            var idsFuncionariosIncluidos = editado.IdsFuncionarios.Where(x => !inicial.IdsFuncionarios.Contains(x)).ToList();
            var idsFuncionariosRemovidos = inicial.IdsFuncionarios.Where(x => !editado.IdsFuncionarios.Contains(x)).ToList();

            // Monta e retorna o texto
            if (idsFuncionariosIncluidos.Count > 0)
                bldrTexto.Append(MontaTextoEmpregados("Empregados Incluídos: ", idsFuncionariosIncluidos, dictFuncionarios));

            // The separator goes in only when both parts exist, e.g. "Empregados Incluídos: 3, 7.
            // Empregados Removidos: 12".
            if (idsFuncionariosIncluidos.Count > 0 && idsFuncionariosRemovidos.Count > 0)
                bldrTexto.Append(". ");

            if (idsFuncionariosRemovidos.Count > 0)
                bldrTexto.Append(MontaTextoEmpregados("Empregados Removidos: ", idsFuncionariosRemovidos, dictFuncionarios));

            return bldrTexto.ToString();
        }

        /// <summary>
        /// Grava o log de quais empregados foram alterados.
        /// </summary>
        public void GravaLogEmpregados(Rep inicial, Rep editado)
        {
            // The log text goes through the same entry point as every other log here, so all are
            // recorded as device-synchronisation maintenance.
            GravaLogSincronizacaoRep(MontaTextoLogEmpregados(inicial, editado));
        }

        /// <summary> Retorna o texto de resultado da respectiva o rep. </summary>
        private string[] GetTextoReps(IEnumerable<Rep> reps, ResultadoSincronizacao resultado)
        {
            var reg = new List<string>();
            foreach (var rep in reps)
            {
                // Every device passed in is listed; the result object alone decides "Sucesso" or
                // "Erro" for its id.
                reg.Add(string.Format("{0}: {1}", rep.Codigo, resultado.GetResultado(rep.Id) ? "Sucesso" : "Erro"));
            }

            return reg.ToArray();
        }

        /// <summary> Retorna o texto do resultado da Sincronização. </summary>
        private string MontaTextoLogSincronizacao(IEnumerable<Rep> reps, ResultadoSincronizacao resultado, string[] textoOpcoes)
        {
            var log = new StringBuilder();

            log.Append("Sincronização - ");
            log.Append("Opções: ");
            // The option texts are joined in the order given, e.g. "Opções: A, B - Reps - 1:
            // Sucesso, 2: Erro".
            log.Append(String.Join(", ", textoOpcoes));
            log.Append(" - ");

            log.Append("Reps - ");
            log.Append(String.Join(", ", GetTextoReps(reps, resultado)));

            return log.ToString();
        }

        /// <summary> Grava o log de sincronização de REPs.</summary>
        /// 
        /// <param name="reps"> Quais REPs foram importados. </param>
        /// 
        /// <param name="resultado">
        /// Resultado de cada rep, se sincronização foi feita com sucesso, se as opções escolhidas foram feitas ou não.
        /// </param>
        /// 
        /// <param name="textoOpcoes">Texto com as opções selecionadas.</param>
        public void GravaLogSincronizacao(IEnumerable<Rep> reps, ResultadoSincronizacao resultado, string[] textoOpcoes)
        {
            GravaLogSincronizacaoRep(MontaTextoLogSincronizacao(reps, resultado, textoOpcoes));
        }

        /// <summary>
        /// Monta o texto referente ao log de quais empregados foram transmitidos para o rep
        /// </summary>
        private string[] MontaTextoFuncionariosRep(IEnumerable<Rep> reps, IEnumerable<FuncionarioRep> funcionariosComBiometria)
        {
            // Essa lista será usada para armazenar os textos
            var reg = new List<string>();

            // Busca os dados de todos os funcionários atrelados a alguma biometria atrelada aos reps. A ferramenta usada é o dictionary, esse admite apenas uma primary key, no caso o id do funcionário

            FuncionarioSimplificado[] arrayFuncionarios = FuncionarioBiz.BuscaSimplificado(new FuncionarioFiltro(funcionariosComBiometria.Select(x => x.Id).ToArray()));

            // The dictionary key is the employee id, so each employee maps to exactly one entry
            // whatever its number of fingerprints.
            var dictFuncionarios = arrayFuncionarios.MontaDictionary(x => x.Id);

            // Percorrendo os reps, monta texto para cada um
            foreach (var rep in reps)
            {
                var bldrTexto = new StringBuilder();
                bldrTexto.AppendFormat("Rep: {0}", rep.Codigo);
                bldrTexto.Append(" - ");

                bldrTexto.Append("Empregados: ");

                // Each device lists only the employees assigned to it, in the order of
                // funcionariosComBiometria, not sorted by code; a device with none still writes
                // "Empregados: " with nothing after it.
                var strCodsFuncionarios = funcionariosComBiometria.Where(x => rep.IdsFuncionarios.Contains(x.Id))
                                                                  .Select(x => x.Id)
                                                                  .Select(x => dictFuncionarios[x].Codigo)
                                                                  .Select(x => Conversao.ParaString(x));

                // This overload of String.Join takes an IEnumerable<string>, which needs .NET
                // Framework 4 or later.
                bldrTexto.Append(String.Join(", ", strCodsFuncionarios));

                reg.Add(bldrTexto.ToString());
            }

            return reg.ToArray();
        }

        /// <summary>
        /// Monta o texto onde estão explícitos quais empregados foram transmitidos para cada rep a fim deensinar.
        /// </summary>
        private string MontaTextoLogReceberBiometrias(IEnumerable<Rep> reps, IEnumerable<FuncionarioRep> funcionariosComBiometria)
        {
            var log = new StringBuilder();

            log.Append("Sincronização - ");
            log.Append("Receber Cartões e Biometrias - ");

            // Vai montar um texto explícitando quais empregados foram transmitidos para um determinado rep, um texto por rep
            var textoRep = MontaTextoFuncionariosRep(reps, funcionariosComBiometria);

            // Device sections are separated by "; " because the employee codes inside each section
            // already use ", ".
            log.Append(String.Join("; ", textoRep));

            return log.ToString();
        }

        /// <summary>
        /// Registra o processo de ensinar os cartões do empregado e as impressões para os reps
        /// </summary>
        /// 
        /// <param name="reps">Quais reps receberam as transmissões.</param>
        /// <param name="funcionariosComBiometria">Quais funcionários tiveram seus cartões e impressões ensinadas.</param>
        public void GravaLogReceberBiometrias(IEnumerable<Rep> reps, IEnumerable<FuncionarioRep> funcionariosComBiometria)
        {
            GravaLogSincronizacaoRep(MontaTextoLogReceberBiometrias(reps, funcionariosComBiometria));
        }

        /// <summary>
        /// Retorna o texto de resultado da importação.
        /// </summary>
        /// 
        /// <param name="reps">Reps referentes a importação.</param>
        /// <param name="resultados">Resultados da importação.</param>
        private string[] GetTextoResultados(IEnumerable<Rep> reps, IEnumerable<ResultadoImportacaoAfd> resultados)
        {
            var reg = new List<string>();

            // The text follows the order of the results; a device with no result is left out, and
            // a result whose IdRep is not among reps makes First throw.
            foreach (var resultado in resultados)
            {
                var bldrTexto = new StringBuilder();
                bldrTexto.AppendFormat("Rep: {0}", reps.First(x => x.Id == resultado.IdRep).Codigo);
                bldrTexto.Append(" - ");

                bldrTexto.AppendFormat("Qtd. marcações importadas: {0}", resultado.QtdMarcacoesImportadas);
                bldrTexto.Append(" - ");

                bldrTexto.AppendFormat("Qtd. marcações ignoradas: {0}", resultado.QtdMarcacoesIgnoradas);
                bldrTexto.Append(" - ");

                // The flag is written as "Sim" or "Não" together with the imported and ignored
                // counts.
                bldrTexto.AppendFormat("Ocorreu importação: {0}", resultado.OcorreuImportacao ? "Sim" : "Não");

                reg.Add(bldrTexto.ToString());
            }

            return reg.ToArray();
        }

        /// <summary>
        /// Retorna o texto do log da coleta do rep.
        /// </summary>
        private string MontaTextoLogColeta(IEnumerable<Rep> reps, DateTime dataInicio, DateTime dataFim, IEnumerable<ResultadoImportacaoAfd> resultados)
        {
            var log = new StringBuilder();

            log.Append("Coleta");
            log.Append(" - ");

            // The period is written with the shared date formatting helper so it matches the other
            // log entries.
            log.AppendFormat("Período: {0} a {1}", dataInicio.FormatDateTimeToString(), dataFim.FormatDateTimeToString());
            log.Append(" - ");

            log.Append(String.Join("; ", GetTextoResultados(reps, resultados)));

            return log.ToString();
        }

        /// <summary>
        /// Grava o log da coleta do rep.
        /// </summary>
        public void GravaLogColeta(IEnumerable<Rep> reps, DateTime dataInicio, DateTime dataFim, IEnumerable<ResultadoImportacaoAfd> resultados)
        {
            GravaLogSincronizacaoRep(MontaTextoLogColeta(reps, dataInicio, dataFim, resultados));
        }

        /// <summary>
        /// Encaminha as informações recebidas para a criação do
        /// log de sincronização de rep.
        /// </summary>
        public void GravaLogSincronizacaoRep(string textoLog)
        {
            // The log key comes from the text's hash, so entries with identical text share a key
            // and different texts can collide; the value also varies by runtime, so it cannot be
            // recomputed reliably elsewhere.
            LogInclusao(textoLog.GetHashCode(), TipoProcessoLog.ManutençãoSincronizacaoRep, textoLog);
        }
    }
}
