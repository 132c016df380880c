namespace WK.Radar.Windows
{
    /// <summary>The order of a tree's items: as stored, or by code.</summary>
    public enum TipoOrdenacaoTreeView
    {
        Nenhum,
        Codigo,
        Manual,
    }
}
