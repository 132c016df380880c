namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>The kinds of an employee's situation in a month (working, on vacation, on leave, ...).</summary>
    public enum TipoSituacao
    {
        [Description("Trabalhando")] Trabalhando,
        [Description("Férias")] Ferias,
        [Description("Afastado")] Afastado,
        [Description("Aviso prévio")] AvisoPrevio,
        [Description("Demitido")] Demitido,
    }
}
