namespace WK.Radar.Objetos
{
    /// <summary>An employee of the company.</summary>
    public class Funcionario
    {
        public int Id { get; set; }

        public int Codigo { get; set; }

        public string Nome { get; set; }
    }
}
