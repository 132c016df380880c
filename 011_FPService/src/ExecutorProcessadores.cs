/*
 * Base for executors that process the scheduled eSocial lots of one group: subclasses implement
 * ExecutaProcessadores, and GravaLogs persists the resulting logs.
 */
using System.Collections.Generic;

using WK;
using WK.Radar;
using WK.Radar.eSocial;
using WK.Radar.Folha.eSocial.Objetos;
using WK.Radar.Folha.eSocial.Data;
using WK.Radar.Folha.Objetos;

using FPService.Interfaces;

namespace FPService
{
	public abstract class ExecutorProcessadores
	{
		public abstract void ExecutaProcessadores(AbreEmpresaResult empresa, TipoIdentificacaoAmbiente ambiente, IEnumerable<LoteEnvioeSocial> lotes, IList<IProcessadorLote> processadoresLote, EnvioAutomaticoGrupo configuracaoEnvio);

		/// <summary>
		/// Writes each log with its own call, in enumeration order, and an empty sequence writes
		/// nothing.
		/// </summary>
		protected void GravaLogs(AbreEmpresaResult empresa, IEnumerable<LogLoteProgramado> logs)
		{
			foreach (var log in logs)
				LogLoteProgramadoDataService.Instance.Grava(empresa, log);
		}
	}
}
