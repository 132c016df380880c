namespace WK.Radar.Windows
{
    /// <summary>Which establishments a branch tree lists.</summary>
    public enum ModoFilialTreeView
    {
        Todas,
        Matriz,
        VisualizarFilial,
    }
}
