namespace WK.Radar.Windows
{
    /// <summary>Which branches a FilialTreeView lists: the head offices, or every branch.</summary>
    public enum ModoFilialTreeView
    {
        Filial,
        Matriz,
    }
}
