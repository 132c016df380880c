namespace WK.Radar.Folha.Objetos
{
    /// <summary>Which payments to third parties to look for.</summary>
    public class PagtoTerceiroFiltro
    {
        public int IdTerceiro { get; set; }
    }
}
