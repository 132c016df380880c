/*
 * Abstract base for prize faults; each subtype supplies its own description text.
 */
namespace PNPremio.Domain
{
    internal abstract class FaltaPremio
    {
        public abstract string Descricao { get; }
    }
}
