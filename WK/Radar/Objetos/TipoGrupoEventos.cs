namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>The kinds of group of payroll items (used by reports and the payroll).</summary>
    public enum TipoGrupoEventos
    {
        [Description("Proventos")] Proventos,
        [Description("Descontos")] Descontos,
        [Description("Horas extras")] HorasExtras,
        [Description("Médias de férias")] MediasFerias,
    }
}
