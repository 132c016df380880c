namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;

    /// <summary>Imports payments to rural producers.</summary>
    public class ImportacaoProdutorRural : ImportacaoPagamentos<PagtoTerceiroProdutorRural>
    {
    }
}
