namespace WK.Radar.Folha.Objetos
{
    using System.ComponentModel;

    /// <summary>Where a run's posting stands; the order matters: states below NaoIntegrado are not posted yet.</summary>
    public enum TipoSituacaoContabilizacao
    {
        [Description("Não contabilizada")] NaoContabilizada,
        [Description("Não integrada")] NaoIntegrado,
        [Description("Integrada")] Integrado,
    }
}
