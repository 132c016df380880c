/*
 * Immutable value that pairs a REP event with a ushort REP id. Both values are fixed by the
 * constructor and exposed read-only.
 */
using WK.Radar.Ponto.Objetos.REPs;

namespace PNRepSinc
{
    struct LogRepVisualizacao
    {
        private readonly EventoRep eventoRep;
        private readonly ushort idRep;

        public EventoRep EventoRep
        {
            get { return eventoRep; }
        }

        public ushort IdRep
        {
            get { return idRep; }
        }

        /// <summary>
        /// The id comes first, then the event.
        /// </summary>
        public LogRepVisualizacao(ushort idRep, EventoRep evtoRep)
        {
            eventoRep = evtoRep;
            this.idRep = idRep;
        }
    }
}
