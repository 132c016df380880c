namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>Why a complementary payroll was calculated; Nenhum for any other run.</summary>
    public enum TipoMotivoComplementar
    {
        [Description("Nenhum")] Nenhum,
        [Description("Acordo coletivo")] AcordoColetivo,
        [Description("Diferenças")] Diferencas,
    }
}
