namespace WK.Radar.Windows
{
    /// <summary>What a history list is for: all entries (include, delete), or choosing the one to change.</summary>
    public enum ModoListaHistorico
    {
        Todos,
        Selecionar,
    }
}
