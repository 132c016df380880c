namespace WK.Radar.Objetos
{
    /// <summary>A municipality (one table for all companies, under company 0).</summary>
    public class Municipio
    {
        public int Id { get; set; }

        public string Nome { get; set; }

        public string UF { get; set; }

        public override string ToString() => Nome + " - " + UF;
    }
}
