namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>How a history list opens: to edit the whole history, or to pick one month.</summary>
    public enum ModoListaHistorico
    {
        Completo,
        Selecao,
    }
}
