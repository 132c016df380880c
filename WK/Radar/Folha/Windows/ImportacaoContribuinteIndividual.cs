namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;

    /// <summary>Imports payments to individual contributors.</summary>
    public class ImportacaoContribuinteIndividual : ImportacaoPagamentos<PagtoTerceiroContribIndiv>
    {
    }
}
