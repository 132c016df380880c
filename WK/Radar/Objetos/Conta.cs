namespace WK.Radar.Objetos
{
    /// <summary>An account of the company's chart of accounts.</summary>
    public class Conta
    {
        public int Id { get; set; }

        public string Descricao { get; set; }
    }
}
