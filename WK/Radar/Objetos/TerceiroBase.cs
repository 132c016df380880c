namespace WK.Radar.Objetos
{
    /// <summary>A third party registered in the company, whose establishment may hold work environments.</summary>
    public class TerceiroBase
    {
        public int Id { get; set; }

        public string Nome { get; set; }
    }
}
