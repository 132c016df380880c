namespace WK.Radar.Objetos
{
    /// <summary>A branch of the company, with its logo (an image file's bytes).</summary>
    public class Filial
    {
        public int Id { get; set; }

        public int Codigo { get; set; }

        public string Nome { get; set; }

        public string Cnpj { get; set; }

        public byte[] Logotipo { get; set; }
    }
}
