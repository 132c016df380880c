namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>How a payroll item bears on INSS for eSocial.</summary>
    public enum TipoIncidenciaINSS
    {
        [Description("Não incide")] NaoIncide,
        [Description("Base mensal")] BaseMensal,
        [Description("Base de férias")] BaseFerias,
    }
}
