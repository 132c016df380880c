namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;

    /// <summary>Imports payments to work cooperatives.</summary>
    public class ImportacaoCooperativaTrabalho : ImportacaoPagamentos<PagtoTerceiroCooperativa>
    {
    }
}
