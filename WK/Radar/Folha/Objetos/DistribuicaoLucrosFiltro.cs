namespace WK.Radar.Folha.Objetos
{
    /// <summary>Which profit-sharing records a search lists (all of the company's).</summary>
    public class DistribuicaoLucrosFiltro
    {
    }
}
