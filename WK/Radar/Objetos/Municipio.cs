namespace WK.Radar.Objetos
{
    /// <summary>A municipality of the suite's tables.</summary>
    public class Municipio
    {
        public int Id { get; set; }

        public string Nome { get; set; }

        public string Uf { get; set; }
    }
}
