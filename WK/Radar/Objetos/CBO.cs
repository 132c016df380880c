namespace WK.Radar.Objetos
{
    /// <summary>An occupation of the Brazilian classification (CBO).</summary>
    public class CBO
    {
        public string Codigo { get; set; }
    }
}
