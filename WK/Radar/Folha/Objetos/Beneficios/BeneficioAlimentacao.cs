namespace WK.Radar.Folha.Objetos.Beneficios
{
    /// <summary>A benefit of the food or meal voucher kind.</summary>
    public class BeneficioAlimentacao : Beneficio
    {
    }
}
