namespace WK.Radar.Objetos
{
    /// <summary>An employment bond (CLT, apprentice, director, ...).</summary>
    public class Vinculo
    {
        public int Id { get; set; }

        public ushort Codigo { get; set; }

        public string Descricao { get; set; }

        public override string ToString() => $"{Codigo:00} {Descricao}";
    }
}
