namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;

    /// <summary>Imports payments to other companies.</summary>
    public class ImportacaoOutrasEmpresas : ImportacaoPagamentos<PagtoTerceiroOutrasEmpresas>
    {
    }
}
