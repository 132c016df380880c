/*
 * Dependant occurrence that differs from its base only by being tagged DependenteSalarioFamilia at
 * construction.
 */
namespace FPService.Dominio.Ocorrencias
{
    using WK.Radar.Objetos.Avisos;

    public class OcorrenciaDependenteSalarioFamilia : OcorrenciaDependente
    {
        public OcorrenciaDependenteSalarioFamilia()
        {
            TipoOcorrenciaVencimento = TipoOcorrenciaVencimento.DependenteSalarioFamilia;
        }
    }
}
