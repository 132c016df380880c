namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>How a payroll item bears on SIND for eSocial.</summary>
    public enum TipoIncidenciaSIND
    {
        [Description("Não incide")] NaoIncide,
        [Description("Base mensal")] BaseMensal,
        [Description("Base de férias")] BaseFerias,
    }
}
