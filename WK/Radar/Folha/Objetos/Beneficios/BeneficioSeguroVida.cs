namespace WK.Radar.Folha.Objetos.Beneficios
{
    /// <summary>A benefit of the life insurance kind.</summary>
    public class BeneficioSeguroVida : Beneficio
    {
    }
}
