namespace WK.Radar.Ponto.Objetos.REPs
{
    using System.Collections.Generic;

    /// <summary>Two events are one when they have the same moment and description.</summary>
    public class EventoRepComparer : IEqualityComparer<EventoRep>
    {
        public bool Equals(EventoRep x, EventoRep y) => x.Data == y.Data && x.Descricao == y.Descricao;

        public int GetHashCode(EventoRep obj) => obj.Data.GetHashCode() ^ (obj.Descricao ?? string.Empty).GetHashCode();
    }
}
