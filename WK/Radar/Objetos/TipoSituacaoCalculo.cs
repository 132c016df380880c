namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>Whether a run is still open or was closed.</summary>
    public enum TipoSituacaoCalculo
    {
        [Description("Aberto")] Aberto,
        [Description("Fechado")] Fechado,
    }
}
