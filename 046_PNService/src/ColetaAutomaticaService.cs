/*
 * Runs automatic time-clock collection across companies. DispararColeta lists Ponto companies,
 * filtered by database version, and runs ExecutarColetaAutomatica for each one. An exception from
 * one company goes to the event log and the loop moves on to the next company. For each company it
 * opens a session, reads the collection setup and walks its device ids. A device with a server IP
 * is collected only on the machine whose first IPv4 address matches that IP. A device without one
 * is handled only when running on the server. Before a collection, a database-version check runs;
 * on a mismatch it logs the problem and ends that company's run. The session is always closed in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Diagnostics;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Biz;
using WK.Radar.Ponto.Data;
using WK.Radar.Ponto.Objetos;
using WK.Radar.Ponto.Objetos.REPs;
using WK.Radar.Ponto.Biz;
using WK.Radar.Data;
using WK.Helpers;
using WK;

namespace PNService
{
    public class ColetaAutomaticaService
    {
        private EmpresaBiz empresaBiz;
        private RepDataService dataService;
        private ColetaAutomaticaDataService ColetaAutomaticaDataService { get { return ColetaAutomaticaDataService.Instance; } }
        internal EmpresaBiz EmpresaBiz { get { return empresaBiz ?? (empresaBiz = new EmpresaBiz()); } }
        private RepDataService DataService { get { return dataService ?? (dataService = RepDataService.Instance); } }

        public void DispararColeta()
        {
            FiltroEmpresas filtro = new FiltroEmpresas(Modulo.Ponto);
            filtro.FiltrarVersaoDaBase = true;
            foreach (string nomeEmpresa in RadarRemoteHelper.BuscaEmpresas(filtro)) {
                try {
                    ExecutarColetaAutomatica(nomeEmpresa);
                } catch (Exception ex) {
                    LOGHelper.WriteEventLog(string.Format("Empresa: {0}\n{1}", nomeEmpresa, ex), "Coleta Automática", EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// Resolves this host on every call and returns its first IPv4 address, or an empty string
        /// when it has none.
        /// </summary>
        private string GetIpMachine()
        {
            foreach (var ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList) {
                if (ip.AddressFamily.ToString() == "InterNetwork") {
                    return ip.ToString();
                }
            }
            return String.Empty;
        }

        private void ExecutarColetaAutomatica(string nomeEmpresa)
        {
            // A null company means it could not be opened; that case is logged in the else branch.
            AbreEmpresaResult empresa = EmpresaBiz.Criar(nomeEmpresa, Modulo.Ponto);
            if (empresa != null) {
                try {
                    ColetaAutomaticaGerador coletaAutomaticaGerador = new ColetaAutomaticaGerador(empresa);
                    ColetaAutomatica coletaAutomatica = ColetaAutomaticaDataService.Busca(empresa);
                    if (coletaAutomatica != null) {
                        foreach (ushort idRep in coletaAutomatica.IdsRep) {
                            Rep rep = DataService.Le(empresa, idRep);
                            if (rep != null) {
                                // Only an exactly empty IpServidor selects the server branch; a
                                // null value would fall into the IP comparison.
                                if (rep.IpServidor != string.Empty) {
                                    if (rep.IpServidor == GetIpMachine()) {
                                        if (GeraLogVersaoBase(empresa, rep, coletaAutomaticaGerador)) {
                                            // Returning here leaves the foreach, so the remaining
                                            // devices of this company are skipped; finally still
                                            // closes the session.
                                            return;
                                        }
                                        // Window is yesterday to now, which the generator widens
                                        // to whole dates.
                                        coletaAutomaticaGerador.ColetaMarcacoes(empresa, rep, DateTimeHelper.Now.AddDays(-1), DateTimeHelper.Now);
                                    }
                                } else if (RadarRemoteHelper.EstaExecutandoNoServidor(ColetaAutomaticaDataService)) {
                                    var paraHoje = DateTimeHelper.Now;
                                    // These three integration types are not collected; GeraLog
                                    // with a null result records zero counts and a single fixed
                                    // occurrence.
                                    if (rep.TipoIntegracao == TipoIntegracaoRep.CSVAfd31 || rep.TipoIntegracao == TipoIntegracaoRep.Idclass || rep.TipoIntegracao == TipoIntegracaoRep.Id01) {
                                        coletaAutomaticaGerador.GeraLog(null, new List<LogRep>(), rep, paraHoje);
                                    } else {
                                        if (GeraLogVersaoBase(empresa, rep, coletaAutomaticaGerador)) {
                                            return;
                                        }
                                        coletaAutomaticaGerador.ColetaMarcacoes(empresa, rep, DateTimeHelper.Now.AddDays(-1), paraHoje);
                                    }
                                }
                            }
                        }
                    }
                } finally {
                    // Runs on normal end, early return or exception; exceptions still propagate to
                    // DispararColeta's catch.
                    RadarInterop.FinalizaSessao(empresa);
                }
            } else {
                LOGHelper.WriteEventLog(string.Format("Não foi possível abrir a empresa '{0}'", nomeEmpresa), "Coleta Automática", EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// True means a version mismatch was found and logged, and the caller must stop collecting.
        /// </summary>
        private bool GeraLogVersaoBase(AbreEmpresaResult empresa, Rep rep, ColetaAutomaticaGerador coletaAutomaticaGerador)
        {
            var resultado = VerificaVersaoBase(empresa);
            if (resultado != null) {
                coletaAutomaticaGerador.GeraLog(resultado, new List<LogRep>(), rep, DateTimeHelper.Now);
                return true;
            }
            return false;
        }

        private ResultadoImportacaoAfd VerificaVersaoBase(AbreEmpresaResult empresa)
        {
            // Zero is treated as unreadable and throws; 31 needs the further personalization
            // check; any other value, e.g. 30, is reported as a mismatch at once.
            int VersaoAtualRH = PropriedadesRHDataService.Instance.LeVersaoRH(empresa.Empresa);
            if (VersaoAtualRH == 0) {
                throw new WKException("As informações de personalização do Empresarial .Net não puderam ser lidas.");
            } else if (VersaoAtualRH == 31) {
                RadarPersonalizacaoPontoInfo dadosPersonalizados = PontoBaseBiz.LeInformacoesPersonalizacao(empresa);
                if (dadosPersonalizados == null) {
                    throw new WKException("As informações de personalização do ponto não puderam ser lidas.");
                }
                // Under version 31, a mismatch exists only when the stored system version differs
                // from VERSAO_PONTO; otherwise the method falls through to null.
                if (dadosPersonalizados.VersaoSistema != PropriedadesRH.VERSAO_PONTO) {
                    return GetResultado(empresa);
                }
            } else {                
                return GetResultado(empresa);
            }
            return null;
        }

        private ResultadoImportacaoAfd GetResultado(AbreEmpresaResult empresa) {
            // Zero counts plus one plain OcorrenciaException naming this machine's IP and the
            // company; GetOcorrencias prefixes it with "(E) ".
            var resultado = new ResultadoImportacaoAfd() { OcorreuImportacao = false, QtdMarcacoesImportadas = 0, QtdMarcacoesIgnoradas = 0 };
            resultado.Ocorrencias.Add(new OcorrenciaException(String.Format("A versão do Radar da máquina responsável pela coleta ({0}) está em uma versão diferente da base de dados {1}. Por favor, atualize a versão do Radar antes de prosseguir.", GetIpMachine(), empresa.Empresa)));
            return resultado;
        }

    }
}
