namespace WK.Radar.Objetos
{
    /// <summary>A country of the suite's tables.</summary>
    public class Pais
    {
        public int Id { get; set; }

        public string Nome { get; set; }
    }
}
