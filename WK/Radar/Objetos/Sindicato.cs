/*
 * Base of a union record: id, name and code.
 */
namespace WK.Radar.Objetos
{
    /// <summary>A union.</summary>
    public abstract class Sindicato
    {
        public ushort Id { get; set; }

        public string Nome { get; set; }

        public ushort Codigo { get; set; }
    }
}
