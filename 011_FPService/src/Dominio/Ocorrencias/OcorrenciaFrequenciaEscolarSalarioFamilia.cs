/*
 * Same as the vaccination occurrence but retagged. Its constructor runs after the base one, so
 * this type is the one that stays.
 */
namespace FPService.Dominio.Ocorrencias
{
    using WK.Radar.Objetos.Avisos;

    public class OcorrenciaFrequenciaEscolarSalarioFamilia : OcorrenciaVacinacaoSalarioFamilia
    {
        public OcorrenciaFrequenciaEscolarSalarioFamilia()
        {
            TipoOcorrenciaVencimento = TipoOcorrenciaVencimento.DocumentosFrequenciaEscolarSalarioFamilia;
        }
    }
}
