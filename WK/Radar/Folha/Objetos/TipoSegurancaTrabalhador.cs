/*
 * Lists who can give a worker-health service, from clinics and qualified professionals to doctors.
 */
namespace WK.Radar.Folha.Objetos
{
    /// <summary>Who gives a worker-health service.</summary>
    public enum TipoSegurancaTrabalhador
    {
        eTipoSegurancaClinicaSaude,
        eTipoSegurancaProfissionalLegalmenteHabilitado,
        MedicoCoordenador,
        MedicoResponsavel,
    }
}
