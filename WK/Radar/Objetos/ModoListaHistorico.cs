namespace WK.Radar.Objetos
{
    /// <summary>What a history list lets the user do: pick or add the one entry to save, or change the whole history.</summary>
    public enum ModoListaHistorico
    {
        IncluirAlterar,
        Todos,
    }
}
