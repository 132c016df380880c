/*
 * Assembles the e-mail notice listing termination-payment occurrences for one company. The
 * constructor stores the company and the occurrences, then calls MontarAviso. MontarAviso sets the
 * configurable text, the company and a five-column table. GetTipoVencimento returns the
 * PagamentoRescisao kind.
 */
using FPService.Dominio.Ocorrencias;
using System.Collections.Generic;
using WK.Radar;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Emails;

namespace FPService.Dominio.Avisos.Email
{
    public class AvisoEmailPagamentoRescisao : AvisoEmail
    {
        private readonly AbreEmpresaResult empresa;
        private readonly IEnumerable<OcorrenciaPagamentoRescisao> ocorrencias;

        /// <summary>
        /// MontarAviso reads both fields, so they are assigned first. A null company throws when
        /// empresa.Empresa is read.
        /// </summary>
        public AvisoEmailPagamentoRescisao(AbreEmpresaResult empresa, IEnumerable<OcorrenciaPagamentoRescisao> ocorrencias)
        {
            this.empresa = empresa;
            this.ocorrencias = ocorrencias;

            MontarAviso();
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.PagamentoRescisao;
        }

        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);
            Empresa = empresa.Empresa;
            // The last column uses one right-aligned header for the due, payment and homologation
            // dates. The occurrence sequence is kept as the same reference.
            TabelaOcorrencias = new TabelaOcorrencias
            {
                CabecalhoHtml = MontaCabecalho(
                        AdicionaCampoCabecalho("Codigo", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Empregado", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Departamento", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Cargo", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Vencimento/Data Pagamento/Homologação", WK.StringHelper.Alignment.Right)
                    ),
                Ocorrencias = ocorrencias
            };
        }
    }
}
