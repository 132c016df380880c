/*
 * Runs each lot processor once over the whole set of lots. Every processor filters the full
 * collection with its own rules and the DiasEnvioAntecipado setting, processes what it kept, and
 * its log entries are written for the company.
 */
using FPService.Interfaces;
using System.Collections.Generic;
using WK;
using WK.Radar;
using WK.Radar.eSocial;
using WK.Radar.Folha.Objetos;

namespace FPService.Servicos.Processadores.LoteProgramado
{
    internal class ExecutorProcessadoresPENP : ExecutorProcessadores
    {
        public override void ExecutaProcessadores(
            AbreEmpresaResult empresa,
            TipoIdentificacaoAmbiente ambiente,
            IEnumerable<LoteEnvioeSocial> lotes,
            IList<IProcessadorLote> processadoresLote,
            EnvioAutomaticoGrupo configuracaoEnvio)
        {
            foreach (var processadorLote in processadoresLote)
            {
                var lotesFiltrados = processadorLote.FiltraLotes(lotes, configuracaoEnvio.DiasEnvioAntecipado);

                // Processar is called even when the filter kept no lots; processors run in list
                // order.
                GravaLogs(
                    empresa,
                    processadorLote.Processar(
                        ref lotesFiltrados,
                        empresa,
                        ambiente));
            }
        }
    }
}
