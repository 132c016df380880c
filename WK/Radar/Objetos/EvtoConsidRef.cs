/*
 * One event of a group, given as an event id plus whether it is a standard event; two are equal
 * when both match.
 */
namespace WK.Radar.Objetos
{
    /// <summary>An item of a group marked "considered in the reference".</summary>
    public class EvtoConsidRef
    {
        public EvtoConsidRef()
        {
        }

        public EvtoConsidRef(ushort idEvento, bool ehEventoPadrao)
        {
            IdEvento = idEvento;
            EhEventoPadrao = ehEventoPadrao;
        }

        public ushort IdEvento { get; set; }

        public bool EhEventoPadrao { get; set; }

        public override bool Equals(object obj) => obj is EvtoConsidRef o && o.IdEvento == IdEvento && o.EhEventoPadrao == EhEventoPadrao;

        /// <summary>
        /// Hashing by the id alone stays consistent with Equals, since equal items share the id.
        /// </summary>
        public override int GetHashCode() => IdEvento;
    }
}
