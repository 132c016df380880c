namespace WK.Radar.Folha.Objetos.Beneficios
{
    /// <summary>A benefit of the health plan kind.</summary>
    public class BeneficioPlanoSaude : Beneficio
    {
    }
}
