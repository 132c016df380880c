namespace WK.Radar.Folha.Objetos.Beneficios
{
    using System.ComponentModel;

    /// <summary>Whether a calculated benefit is taken from the employee or paid to him; 0 stands for any.</summary>
    public enum TipoValorBeneficioCalculado
    {
        [Description("(Todos)")] Todos,
        [Description("Desconto")] Desconto,
        [Description("Crédito")] Credito,
    }
}
