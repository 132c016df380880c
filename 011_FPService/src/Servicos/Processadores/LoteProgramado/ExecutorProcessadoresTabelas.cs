/*
 * Runs the lot processors one lot at a time. For each lot, in input order, every processor in list
 * order gets a one-element array, so a lot can be handled by several processors and each accepted
 * call writes its own logs.
 */
using FPService.Interfaces;
using System.Collections.Generic;
using System.Linq;
using WK;
using WK.Radar;
using WK.Radar.eSocial;
using WK.Radar.Folha.Objetos;

namespace FPService.Servicos.Processadores.LoteProgramado
{
    internal class ExecutorProcessadoresTabelas : ExecutorProcessadores
    {
        public override void ExecutaProcessadores(
            AbreEmpresaResult empresa,
            TipoIdentificacaoAmbiente ambiente,
            IEnumerable<LoteEnvioeSocial> lotes,
            IList<IProcessadorLote> processadoresLote,
            EnvioAutomaticoGrupo configuracaoEnvio)
        {
            foreach (var lote in lotes)
            {
                foreach (var processadorLote in processadoresLote)
                {
                    var lotesFiltrados = processadorLote
                        .FiltraLotes(new[] { lote }, configuracaoEnvio.DiasEnvioAntecipado);

                    // A processor whose filter rejects this lot is skipped, so Processar and
                    // GravaLogs run only for lots that processor accepts.
                    if (!lotesFiltrados.Any())
                    {
                        continue;
                    }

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
}
