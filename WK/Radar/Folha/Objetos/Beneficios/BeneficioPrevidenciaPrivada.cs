namespace WK.Radar.Folha.Objetos.Beneficios
{
    /// <summary>A benefit of the private pension kind.</summary>
    public class BeneficioPrevidenciaPrivada : Beneficio
    {
    }
}
