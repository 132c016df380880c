namespace WK.Radar.Folha.Objetos
{
    using System.ComponentModel;

    /// <summary>Whether the employer's contribution is substituted wholly or in part (Simples Nacional).</summary>
    public enum TipoContribuicaoSubstituida
    {
        [Description("Integralmente substituída")]
        Integral = 1,

        [Description("Parcialmente substituída")]
        Parcial = 2
    }
}
