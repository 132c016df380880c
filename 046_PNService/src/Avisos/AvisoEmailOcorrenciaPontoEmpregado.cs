/*
 * Builds an internal e-mail notice of Ocorrências de Ponto for one company, with the same five
 * columns as AvisoEmailOcorrenciaPonto. It sets no fixed Cabecalho and reports the
 * EmailOcorrenciaPontoEmpregado type. The constructor stores its inputs and assembles the notice
 * immediately.
 */
using System.Collections.Generic;
using WK;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Objetos.Avisos;
using PNService.Ocorrencias;
using WK.Radar.Objetos.Avisos.Emails;

namespace PNService.Avisos
{
    internal class AvisoEmailOcorrenciaPontoEmpregado : AvisoEmail
    {
        private readonly AbreEmpresaResult empresa;
        private readonly IEnumerable<OcorrenciaOcorrenciaPonto> ocorrenciasPonto;

        public AvisoEmailOcorrenciaPontoEmpregado(AbreEmpresaResult empresa, IEnumerable<OcorrenciaOcorrenciaPonto> ocorrenciasPonto)
        {
            this.empresa = empresa;
            this.ocorrenciasPonto = ocorrenciasPonto;
            // This must follow the field assignments, since MontarAviso reads both fields.
            MontarAviso();
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.EmailOcorrenciaPontoEmpregado;
        }

        private void MontarAviso()
        {
            // Company-configured e-mail text is applied first. Cabecalho is not set afterwards, so
            // it keeps whatever this call leaves.
            PreencheTextoEmailConfiguravel(empresa);

            Empresa = empresa.Empresa;

            TabelaOcorrencias table = new TabelaOcorrencias();
            // Código is right-aligned. Data and the two marcações columns are left-aligned.
            table.CabecalhoHtml = MontaCabecalho(AdicionaCampoCabecalho("Código", StringHelper.Alignment.Right),
                                                 AdicionaCampoCabecalho("Empregado", StringHelper.Alignment.Left),
                                                 AdicionaCampoCabecalho("Data", StringHelper.Alignment.Left),
                                                 AdicionaCampoCabecalho("Marcações previstas", StringHelper.Alignment.Left),
                                                 AdicionaCampoCabecalho("Marcações apuradas", StringHelper.Alignment.Left)
                                                );

            // The sequence is stored as given, without being enumerated here.
            table.Ocorrencias = ocorrenciasPonto;

            TabelaOcorrencias = table;
        }
    }
}
