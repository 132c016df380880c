namespace WK
{
    using System.ComponentModel;

    /// <summary>Where a record came from: typed in the program, or brought in by an integration.</summary>
    public enum TipoOrigemRegistro
    {
        [Description("")] NaoDefinido,
        [Description("Lançamento")] EventoProgramadoLancFuncionario,
        [Description("Integração")] EventoProgramadoIntegracao,
    }
}
