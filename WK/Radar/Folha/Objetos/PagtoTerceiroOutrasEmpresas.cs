namespace WK.Radar.Folha.Objetos
{
    /// <summary>A payment to another company (shown in the individual contributor's panel).</summary>
    public class PagtoTerceiroOutrasEmpresas : PagtoTerceiro
    {
    }
}
