namespace WK.Radar.Objetos
{
    /// <summary>A cost centre of the company.</summary>
    public class CentroCusto
    {
        public int Id { get; set; }

        public string Descricao { get; set; }
    }
}
