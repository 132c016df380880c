namespace WK.Radar.Ponto.Objetos
{
    using System.Collections.Generic;

    /// <summary>The company's automatic collection: the clocks it collects.</summary>
    public class ColetaAutomatica
    {
        public int Id { get; set; }

        public List<ushort> IdsRep { get; set; } = new List<ushort>();
    }
}
