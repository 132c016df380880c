namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>How a payroll item bears on FGTS for eSocial.</summary>
    public enum TipoIncidenciaFGTS
    {
        [Description("Não incide")] NaoIncide,
        [Description("Base mensal")] BaseMensal,
        [Description("Base de férias")] BaseFerias,
    }
}
