/*
 * Builds eSocial-related deadline occurrences: payroll closing on day 7, DCTFWeb closing on day
 * 15, and counts of eSocial events and pendências that are due soon. Each EsocialEleitronico
 * comunicado is handled in turn. Its option flags choose which of the three parts run, and its
 * Dias sets how far ahead of each deadline an occurrence appears. One FeriadoBiz and one
 * RegistroeSocialBiz serve all comunicados and are disposed when processing ends. Closing dates
 * are moved to a business day for each branch of the given employees, and event counts are grouped
 * by register type and due date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WK.Radar.Objetos;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Processadores;
using WK.Radar.eSocial;
using WK.Radar.eSocial.Biz;
using WK.Radar.Folha.eSocial;
using WK.Extensions;
using WK;
using WK.Radar.Biz;
using FPService.Dominio.Ocorrencias;
using WK.Radar;

namespace FPService.Servicos.Processadores
{
    public class ProcessadoreSocial : Processador
    {
        /// <summary>
        /// Day of the month used as the nominal payroll closing deadline. This constant and the
        /// next are both at most 28, so AddMonths(1) below never has to clamp the day.
        /// </summary>
        private const byte DIA_FECHAMENTO_FOLHA = 7;
        private const byte DIA_FECHAMENTO_DCTFWEB = 15;

        public ProcessadoreSocial(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos) 
            : base(empresa, comunicadoVencimentos)
        {
        }
        /// <summary>
        /// Método que marca se o processador está ativo
        /// </summary>
        /// <returns>Verdadeiro se o processador deve ser considerado, caso contrário, falso</returns>
        protected override bool InternalProcessamentoAtivado()
        {
            // The cast works only for collections that implement IList, such as arrays and List.
            // Any other enumerable, or null, turns the processor off.
            var comunicados = comunicadoVencimentos as IList<ComunicacaoVencimento>;
            if (comunicados == null) return false;
            return comunicados.Any(x => x.TipoVencimento.HasFlag(TipoVencimento.EsocialEleitronico));
        }

        /// <summary>
        /// Método responsável pela geração de ocorrência para os funcionários. O mesmo método é utilizado pelo processador de vencimentos e 
        /// lista de tarefas
        /// </summary>
        /// <param name="funcionarios">Coleção de funcionários</param>
        /// <returns>Coleção de ocorrências de acordo com a proximidade de data de vencimento</returns>
        protected override IEnumerable<OcorrenciaVencimento> InternalProcessar(IEnumerable<Funcionario> funcionarios)
        {
            var ocorrencias = new List<OcorrenciaVencimento>();
            var comunicados = comunicadoVencimentos.Where(x => x.TipoVencimento.HasFlag(TipoVencimento.EsocialEleitronico));
            // Distinct branch ids of the given employees. The closing dates are adjusted for each
            // of these branches.
            var filiais = funcionarios.Select(x => x.IdFilial).Distinct().ToArray();

            // Read once, so every deadline comparison in this run uses the same day.
            var hoje = DateTimeHelper.Today;

            //Criado uma instancia do FeriadoBiz fora do foreach, pois se tiver mais que um registro, fica em aberto a conexão anterior e cria outra, estourando a quantidade de conexões aberta e o aplicativo fica fechando para tentar abrir uma conexão.( Caso: 2014.0513.09854)
            using (var feriadoBiz = new FeriadoBiz(this.empresa))
            {
                // Producao is set before any search runs, so BuscaRegistros and BuscaPendentes
                // both use this environment setting.
                using (var biz = new RegistroeSocialBiz(this.empresa) { TipoAmbiente = TipoIdentificacaoAmbiente.Producao })
                {
                    foreach (var comunicacao in comunicados)
                    {
                        //Calcula o fechamento da folha
                        if (comunicacao.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.FechamentoFolha))
                        {
                            // The deadline is day 7 of this month while today is on or before the
                            // 7th, otherwise day 7 of next month. On 5 March it is 7 March; on 10
                            // March it is 7 April; on 10 December AddMonths rolls it over to 7
                            // January.
                            DateTime prazoFechamento =  hoje.Day <= DIA_FECHAMENTO_FOLHA ?
                                new DateTime(hoje.Year, hoje.Month, DIA_FECHAMENTO_FOLHA) : new DateTime(hoje.Year, hoje.Month, DIA_FECHAMENTO_FOLHA).AddMonths(1);

                            // The earliest business day returned across all branches becomes the
                            // closing date. Min needs at least one branch, so this path expects a
                            // non-empty employee collection.
                            DateTime fechamento = filiais.Select(id => feriadoBiz.GetDiaUtil(id, prazoFechamento, false, true)).Min();
                            // If the minimum is a zeroed date, the unadjusted deadline is used
                            // instead.
                            if(fechamento.EhDataZerada()) fechamento = prazoFechamento;
                            // An occurrence is added only while today lies in the window from
                            // fechamento minus Dias up to fechamento. With Dias 3 and fechamento 7
                            // April, the window opens on 4 April.
                            if(hoje.EstaEntre(fechamento.SubtractDays(comunicacao.Dias), fechamento))
                            {
                                var fechamentoFolha = new OcorrenciaFechamentoFolha
                                {
                                    Vencimento = fechamento
                                };
                                ocorrencias.Add(fechamentoFolha);
                            }
                        }

                        //Calcula o fechamento DCTFWeb
                        if (comunicacao.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.FechamentoRetencao))
                        {
                            // Same rule using day 15: on 15 May the deadline is 15 May, and on 16
                            // May it is 15 June.
                            DateTime prazoFechamento =  hoje.Day <= DIA_FECHAMENTO_DCTFWEB ?
                              new DateTime(hoje.Year, hoje.Month, DIA_FECHAMENTO_DCTFWEB) : new DateTime(hoje.Year, hoje.Month, DIA_FECHAMENTO_DCTFWEB).AddMonths(1);

                            // As with payroll closing, the earliest business day across branches
                            // wins, and a zeroed result falls back to the raw deadline.
                            DateTime fechamento = filiais.Select(id => feriadoBiz.GetDiaUtil(id, prazoFechamento, false, true)).Min();
                            if(fechamento.EhDataZerada()) fechamento = prazoFechamento;
                            if (hoje.EstaEntre(fechamento.SubtractDays(comunicacao.Dias), fechamento))
                            {
                                var fechamendoRetencao = new OcorrenciaFechamentoDCTFWeb
                                {
                                    Vencimento = fechamento
                                };
                                ocorrencias.Add(fechamendoRetencao);
                            }
                        }

                        // A fresh filter for each comunicado collects the register groups chosen
                        // by its flags. A comunicado with none of the three flags adds no types
                        // and skips the whole event block.
                        var registroFiltro = new RegistroeSocialFiltro();
                        
                        if (comunicacao.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.eSocialEventoTabela))
                        { registroFiltro.AdicionaTipoRegistro(RegistroeSocial.RegistrosTabela); }
                        if (comunicacao.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.eSocialEventoEventoNaoPeriodico))
                        { registroFiltro.AdicionaTipoRegistro(RegistroeSocial.RegistrosNaoPeriodicos); }
                        if (comunicacao.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.eSocialEventoEventoPeriodico))
                        { registroFiltro.AdicionaTipoRegistro(RegistroeSocial.RegistrosPeriodicos); }

                        TipoRegistroeSocial[] tiposParaFiltrar = registroFiltro.GetTiposRegistros();

                        // None entries are ignored, so the block runs only when at least one real
                        // type was added.
                        if (tiposParaFiltrar.Any(x => x != TipoRegistroeSocial.None))
                        {
                            // Deferred query, run when it is enumerated below inside the biz using
                            // block. Events from the chosen registers are kept when their Status
                            // is at or below Confirmado in enum order and their DataPrazo window
                            // covers today. The kept events are then grouped by event Tipo.
                            var eventos =
                                (from registro in biz.BuscaRegistros(registroFiltro).SelectMany(registro => registro.Eventos
                                   .Where(x => x.Status <= StatusEventoeSocial.Confirmado && hoje.EstaEntre
                                   (x.DataPrazo.SubtractDays(comunicacao.Dias), x.DataPrazo))) 
                                 group registro by registro.Tipo into g
                                 select g);

                            // Pendências come from BuscaPendentes for this company only. They are
                            // filtered by the same types and deadline window, then grouped by
                            // Tipo.
                            var pendencias =
                                (from pendencia in biz.BuscaPendentes(new[] { empresa.Empresa }).Where(x => tiposParaFiltrar.Contains(x.Tipo) && hoje.EstaEntre(x.DataPrazo.SubtractDays(comunicacao.Dias), x.DataPrazo)) 
                                 group pendencia by pendencia.Tipo into g 
                                 select g);
 
                            // Maps each type to a table of DataPrazo → count. Events and
                            // pendências feed the same counters, so two events and one pendência
                            // of the same type due 20 May give a count of 3 for that date.
                            var estatisticaTipoRegistro = new Dictionary<TipoRegistroeSocial, Dictionary<DateTime, int>>();
                            foreach (var eventoPorTipo in eventos)
                            {
                                Dictionary<DateTime, int> estatisticasPoData;
                                // Reuses the inner table when the type is already present, so a
                                // later group of the same type adds to its counts instead of
                                // replacing them.
                                if(!estatisticaTipoRegistro.TryGetValue(eventoPorTipo.Key, out estatisticasPoData))
                                {
                                    estatisticasPoData = new Dictionary<DateTime, int>();
                                }
                                foreach (var eventoPorData in eventoPorTipo)
                                {
                                    if(!estatisticasPoData.ContainsKey(eventoPorData.DataPrazo))
                                    {
                                        estatisticasPoData[eventoPorData.DataPrazo] = 1;
                                    }
                                    else
                                    {
                                        estatisticasPoData[eventoPorData.DataPrazo]++;
                                    }
                                }
                                estatisticaTipoRegistro[eventoPorTipo.Key] = estatisticasPoData;
                            }
                            // Same merge as above, applied to pendências after events.
                            foreach (var pendenciasPorTipo in pendencias)
                            {
                                Dictionary<DateTime, int> estatisticasPoData;
                                if (!estatisticaTipoRegistro.TryGetValue(pendenciasPorTipo.Key, out estatisticasPoData))
                                {
                                    estatisticasPoData = new Dictionary<DateTime, int>();
                                }
                                foreach (var pendenciaPorData in pendenciasPorTipo)
                                {
                                    if (!estatisticasPoData.ContainsKey(pendenciaPorData.DataPrazo))
                                    {
                                        estatisticasPoData[pendenciaPorData.DataPrazo] = 1;
                                    }
                                    else
                                    {
                                        estatisticasPoData[pendenciaPorData.DataPrazo]++;
                                    }
                                }
                                estatisticaTipoRegistro[pendenciasPorTipo.Key] = estatisticasPoData;
                            }

                            // Capacity is only a starting size set to the number of types. One
                            // occurrence is made for each type and date pair.
                            var tmpOcorrencias = new List<OcorrenciaeSocial>(estatisticaTipoRegistro.Count);

                            foreach (var estatisticaPorData in estatisticaTipoRegistro)
                            {
                                foreach (var item in estatisticaPorData.Value)
                                {
                                    // The occurrence kind comes from the register group of the
                                    // event type.
                                    var ocorrencia = new OcorrenciaeSocial
                                    {
                                        TipoOcorrenciaVencimento = OcorrenciaeSocial.GetTipoOcorrenciaFromGrupo(RegistroeSocial.GetTipoGrupo(estatisticaPorData.Key)),
                                        TipoEvento = estatisticaPorData.Key,
                                        Vencimento = item.Key,
                                        QtdEventos = item.Value
                                    };

                                    // Contains checks the occurrences already collected, including
                                    // those from earlier comunicados and the closing occurrences,
                                    // using the type's own equality. Only occurrences not found
                                    // are kept.
                                    if (!ocorrencias.Contains(ocorrencia))
                                    {
                                        tmpOcorrencias.Add(ocorrencia);
                                    }
                                }
                            }

                            // Sorted by the type's own ordering, so each comunicado's batch is in
                            // order. Each batch is appended after earlier results rather than
                            // merged with them.
                            tmpOcorrencias.Sort();
                            ocorrencias.AddRange(tmpOcorrencias);
                        }
                    }
                }
            }
            // Returns the closing occurrences and the event counts together, in comunicado order.
            return ocorrencias;
        }
    }
}
