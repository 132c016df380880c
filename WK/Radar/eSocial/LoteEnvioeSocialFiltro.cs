/*
 * Decides whether a batch is read by checking its two statuses against the chosen lists, joined by
 * Or or by And.
 */
namespace WK.Radar.eSocial
{
    using System.Collections.Generic;

    /// <summary>Which batches to read, by their sending and query statuses, joined by TipoCondicao.</summary>
    public class LoteEnvioeSocialFiltro
    {
        public TipoFiltro TipoCondicao { get; set; }

        public List<StatusLoteEnvio> StatusEnvio { get; } = new List<StatusLoteEnvio>();

        public List<StatusLoteConsulta> StatusConsulta { get; } = new List<StatusLoteConsulta>();

        public bool Aceita(LoteEnvioeSocial lote)
        {
            bool envio = StatusEnvio.Contains(lote.StatusEnvio);
            bool consulta = StatusConsulta.Contains(lote.StatusConsulta);
            // Unlike the other filters, an empty list matches nothing: with And and no
            // StatusConsulta, no batch is accepted, while Or needs only one list to match.
            return TipoCondicao == TipoFiltro.Or ? envio || consulta : envio && consulta;
        }
    }
}
