namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>Over which months an average is taken.</summary>
    public enum TipoPeriodoMedias
    {
        [Description("Últimos meses")] UltimosMeses,
        [Description("Período aquisitivo")] PeriodoAquisitivo,
        [Description("Ano civil")] AnoCivil,
    }
}
