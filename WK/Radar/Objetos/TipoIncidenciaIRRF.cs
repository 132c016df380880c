namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>How a payroll item bears on IRRF for eSocial.</summary>
    public enum TipoIncidenciaIRRF
    {
        [Description("Não incide")] NaoIncide,
        [Description("Base mensal")] BaseMensal,
        [Description("Base de férias")] BaseFerias,
    }
}
