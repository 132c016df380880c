/*
 * Dependant occurrence that differs from its base only by being tagged DependenteIR.
 */
namespace FPService.Dominio.Ocorrencias
{
    using WK.Radar.Objetos.Avisos;

    public class OcorrenciaDependenteIR : OcorrenciaDependente
    {
        public OcorrenciaDependenteIR()
        {
            TipoOcorrenciaVencimento = TipoOcorrenciaVencimento.DependenteIR;
        }
    }
}
