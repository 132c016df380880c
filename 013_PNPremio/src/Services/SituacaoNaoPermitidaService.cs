/*
 * Matches one day's computed situations against the configured list of situations not allowed for
 * the prize, creating a dated fault for each match.
 */
namespace PNPremio.Services
{
    using System;
    using System.Collections.Generic;
    using PNPremio.Domain;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Objetos;

    internal class SituacaoNaoPermitidaService
    {
        private readonly IEnumerable<Situacao> situacoesNaoPermitidas;

        public SituacaoNaoPermitidaService(IEnumerable<Situacao> situacoesNaoPermitidas)
        {
            // Copies the list so later changes to the caller's sequence don't affect the check.
            this.situacoesNaoPermitidas = new List<Situacao>(situacoesNaoPermitidas);
        }

        public IEnumerable<FaltaSituacaoEspecifica> ApuraFaltas(DateTime data, IEnumerable<SituacaoApurada> situacoesApuradas)
        {
            IList<FaltaSituacaoEspecifica> faltas = new List<FaltaSituacaoEspecifica>();
            foreach (var situacaoApurada in situacoesApuradas)
            {
                foreach (var situacao in this.situacoesNaoPermitidas)
                {
                    // Matching is by id, so a situation listed twice gives two faults for one
                    // occurrence.
                    if (situacao.Id == situacaoApurada.IdSituacao)
                    {
                        faltas.Add(new FaltaSituacaoEspecifica(situacao, data));
                    }
                }
            }

            return faltas;
        }
    }
}
