/*
 * Sends scheduled eSocial lots for each company returned by the server's company search. For each
 * company that opts in, it opens a session and first creates new lots from registers due within
 * each group's advance window. It then fetches pending lots, groups them by register group, and
 * passes each group that has a configuration to the executor the factory picks for it. One lot
 * business object is kept across companies and re-pointed at each one, and the pending-lot filter
 * is built once and reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using WK;
using WK.Extensions;
using WK.Radar;
using WK.Helpers;
using WK.Radar.Data;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Data;
using WK.Radar.Objetos;
using WK.Radar.eSocial;
using WK.Radar.eSocial.Biz;
using WK.Radar.eSocial.Data;

using FPService.Interfaces;
using FPService.Factories;

namespace FPService.Servicos
{
	public class LoteProgramadoService
	{
		#region Dependencias
		private readonly LoteEnvioeSocialDataService loteDataService = LoteEnvioeSocialDataService.Instance;
		private readonly PropriedadesFolhaDataService propriedadesFolhaDataService = PropriedadesFolhaDataService.Instance;
		#endregion

		private LoteEnvioeSocialFiltro filtro;
		private LoteEnvioeSocialBiz loteEnvioeSocialBiz;

		/// <summary>
		/// Built on first use and cached. With the Or condition it matches lots that are not sent
		/// or validated with error, or whose query status is not informed, not queried or
		/// occurrence correction.
		/// </summary>
		private LoteEnvioeSocialFiltro Filtro
		{
			get
			{
				if (filtro == null)
				{
					filtro = new LoteEnvioeSocialFiltro();
					filtro.TipoCondicao = TipoFiltro.Or;
					filtro.StatusEnvio.Add(StatusLoteEnvio.NaoEnviado);
					filtro.StatusEnvio.Add(StatusLoteEnvio.ValidadoComErro);
					filtro.StatusConsulta.Add(StatusLoteConsulta.NaoInformado);
					filtro.StatusConsulta.Add(StatusLoteConsulta.NaoConsultado);
					filtro.StatusConsulta.Add(StatusLoteConsulta.AcertoOcorrencia);
				}

				return filtro;
			}
		}

		private TipoIdentificacaoAmbiente GetTipoAmbiente()
		{
			// Uses restricted production when either RadarInstance check is true, otherwise
			// production. It is computed once per run and shared by all companies.
			return (RadarInstance.HabilitareSocial || RadarInstance.EhAmbienteWK()) ? TipoIdentificacaoAmbiente.ProducaoRestrita : TipoIdentificacaoAmbiente.Producao;
		}

		public void DispararLotesProgramados()
		{
			// Outside the server the method returns without doing anything.
			if (RadarRemoteHelper.EstaExecutandoNoServidor(loteDataService))
			{
				TipoIdentificacaoAmbiente ambiente = GetTipoAmbiente();

				FiltroEmpresas filtroEmpresas = new FiltroEmpresas(Modulo.FolhaPagamento);
				filtroEmpresas.FiltrarVersaoDaBase = true;
				foreach (string empresa in RadarRemoteHelper.BuscaEmpresas(filtroEmpresas))
				{
					// A failure is written to the event log with the company name, and the loop
					// goes on, so one company cannot stop the others.
					try
					{
						if (propriedadesFolhaDataService.DeveExecutarLoteProgramado(empresa))
						{
							ExecutarLotesProgramadosEmpresa(empresa, ambiente);
						}
					}
					catch (Exception ex)
					{
						LOGHelper.WriteEventLog(string.Format("Empresa: {0}\n{1}", empresa, ex), "Envio programado lotes", System.Diagnostics.EventLogEntryType.Error);
					}
				}
			}
		}

		/// <summary>
		/// Order matters here: the biz must be set up before CriaLotes uses it, and lots are
		/// created before the pending query so new lots are included. The session is closed in
		/// finally even when a step throws.
		/// </summary>
		private void ExecutarLotesProgramadosEmpresa(string nomeEmpresa, TipoIdentificacaoAmbiente ambiente)
		{
			AbreEmpresaResult empresa = new WK.Radar.Biz.EmpresaBiz().Criar(nomeEmpresa, Modulo.FolhaPagamento);

			if (empresa != null)
			{
				try
				{
					InicializaBiz(empresa, ambiente);

					PropriedadesFolha propriedadesFolha = propriedadesFolhaDataService.Le(empresa);
					CriaLotes(propriedadesFolha.ConfiguracaoEnvioAutomaticoLote);

					var lotesAgrupados = BuscaLotesPendentes(empresa, ambiente);
					var processadoresLote = CriaProcessadoresLote(empresa);

					foreach (var grupo in lotesAgrupados)
					{
						var configuracao = GetEnvioAutomaticoGrupo(propriedadesFolha.ConfiguracaoEnvioAutomaticoLote, grupo.Key);

						// Pode não ter configuração para todos os grupos, ex: "Retorno de validação de lote".
						if (configuracao != null)
						{
							ExecutaProcessadores(empresa, ambiente, grupo, processadoresLote, configuracao);
						}
					}
				}
				finally
				{
					RadarInterop.FinalizaSessao(empresa);
				}
			}
			else
			{
				LOGHelper.WriteEventLog(string.Format("Não foi possível abrir a empresa '{0}'", nomeEmpresa), "Envio programado lotes", System.Diagnostics.EventLogEntryType.Error);
			}
		}



		private void InicializaBiz(AbreEmpresaResult empresa, TipoIdentificacaoAmbiente ambiente)
		{
			// The first call creates the biz with the environment, and later calls only switch its
			// company.
			if (loteEnvioeSocialBiz == null)
				loteEnvioeSocialBiz = new LoteEnvioeSocialBiz(empresa, ambiente);
			else
				loteEnvioeSocialBiz.SetEmpresa(empresa);
		}

		private void ExecutaProcessadores(AbreEmpresaResult empresa, TipoIdentificacaoAmbiente ambiente, IGrouping<TipoGrupoRegistroeSocial, LoteEnvioeSocial> lotes, IList<IProcessadorLote> processadoresLote, EnvioAutomaticoGrupo configuracaoEnvio)
		{
			var executorProcessadoresLote = ExecutorProcessadoreLoteFactory.GetExecutorProcessadoresLote(lotes.Key);
			// A group's lots are passed ordered by send date. A group for which the factory
			// returns null is skipped by the null-conditional call.
			executorProcessadoresLote?.ExecutaProcessadores(empresa, ambiente, lotes.OrderBy(x => x.DataEnvio), processadoresLote, configuracaoEnvio);
		}

		private IList<IProcessadorLote> CriaProcessadoresLote(AbreEmpresaResult empresa)
		{
			return ProcessadoresLoteFactory.CriaProcessadoresLote();
		}

		private EnvioAutomaticoGrupo GetEnvioAutomaticoGrupo(ConfiguracaoEnvioAutomaticoLote configuracaoEnvio, TipoGrupoRegistroeSocial grupo)
		{
			// The first configuration whose group types contain this group wins, and the result is
			// null when none do.
			EnvioAutomaticoGrupo ret = configuracaoEnvio.EnviosGrupo.FirstOrDefault(x => x.TiposGrupo.Contains(grupo));
			return ret;
		}
		
		private IOrderedEnumerable<IGrouping<TipoGrupoRegistroeSocial, LoteEnvioeSocial>> BuscaLotesPendentes(AbreEmpresaResult empresa, TipoIdentificacaoAmbiente ambiente)
		{
            IEnumerable<LoteEnvioeSocial> lotes = loteDataService.Busca(empresa, ambiente, Filtro);
			// Groups are processed in ascending key order.
			var lotesAgrupados = lotes.GroupBy(x => x.Grupo).OrderBy(x => x.Key);
			return lotesAgrupados;
		}
		#region Criação de lote

		private void CriaLotes(ConfiguracaoEnvioAutomaticoLote configuracaoEnvio)
		{
			List<LoteEnvioeSocial> lotes = new List<LoteEnvioeSocial>();

			foreach (var envioGrupo in configuracaoEnvio.EnviosGrupo.Where(x => x.CriarLotesAutomaticamente))
			{
				var filtroRegistros = new RegistroeSocialFiltro();
				// One filter covers the register types of every group type listed in this
				// configuration.
				envioGrupo.TiposGrupo.ForEach(x => filtroRegistros.AdicionaTipoRegistro(RegistroeSocialFiltro.GetTiposRegistros(x)));
				
				RegistroeSocial[] registrosInvalidos;
				var registrosEmContingencia = loteEnvioeSocialBiz.BuscaEventosDisponiveisParaEnvio(filtroRegistros, out registrosInvalidos);
				lotes.AddRange(
					loteEnvioeSocialBiz.CriaLotesEnvioeSocial(
						registrosEmContingencia.Where(x => x.DataPrazo <= DateTimeHelper.Now.AddDays(envioGrupo.DiasEnvioAntecipado)),
						envioGrupo.IdResponsavel,
						OrigemRegistroeSocial.Automático));
			}

			// Descriptions are set only after all groups' lots are collected, so each lot knows
			// its overall position and count. For example, the third of 7 lots gets index 2 and
			// count 7.
			for (int index = 0; index < lotes.Count; index++)
			{
				LoteEnvioeSocial lote = lotes[index];
				lote.Descricao = loteEnvioeSocialBiz.GetDescricaoLote(lote, index, lotes.Count);

				loteEnvioeSocialBiz.Grava(ref lote);
			}
		}
		#endregion
	}
}
