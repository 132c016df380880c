/*
 * Salário-família document occurrence retagged DocumentosVacinacaoSalarioFamilia, keeping the
 * inherited dependant and document formatting.
 */
namespace FPService.Dominio.Ocorrencias
{
    using WK.Radar.Objetos.Avisos;

    public class OcorrenciaVacinacaoSalarioFamilia : OcorrenciaDocumentosSalarioFamilia
    {
        public OcorrenciaVacinacaoSalarioFamilia()
        {
            TipoOcorrenciaVencimento = TipoOcorrenciaVencimento.DocumentosVacinacaoSalarioFamilia;
        }
    }
}
