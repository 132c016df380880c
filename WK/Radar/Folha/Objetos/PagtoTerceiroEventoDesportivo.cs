namespace WK.Radar.Folha.Objetos
{
    /// <summary>A payment for a sports event (shown in the individual contributor's panel).</summary>
    public class PagtoTerceiroEventoDesportivo : PagtoTerceiro
    {
    }
}
