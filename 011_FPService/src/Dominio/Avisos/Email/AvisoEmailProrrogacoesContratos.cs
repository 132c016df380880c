/*
 * Assembles the e-mail notice listing contract-extension occurrences for one company. It has the
 * same seven-column header as the contract notice and differs in occurrence type and in the kind
 * that GetTipoVencimento returns. The constructor stores its arguments and then calls MontarAviso,
 * which fills the text, the company and the table.
 */
using FPService.Dominio.Ocorrencias;
using System.Collections.Generic;
using WK.Radar;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Emails;

namespace FPService.Dominio.Avisos.Email
{
    public class AvisoEmailProrrogacoesContratos : AvisoEmail
    {
        private readonly AbreEmpresaResult empresa;
        private readonly IEnumerable<OcorrenciaProrrogacaoContrato> ocorrencias;

        /// <summary>
        /// Both fields are assigned before MontarAviso reads them. A null company throws on
        /// empresa.Empresa.
        /// </summary>
        public AvisoEmailProrrogacoesContratos(AbreEmpresaResult empresa, IEnumerable<OcorrenciaProrrogacaoContrato> ocorrencias)
        {
            this.empresa = empresa;
            this.ocorrencias = ocorrencias;

            MontarAviso();
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.ProrrogacaoContrato;
        }

        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);
            Empresa = empresa.Empresa;
            // The contract type, days and end-date columns are right-aligned. The occurrence
            // sequence is stored as passed, so a deferred query runs only when the rows are read.
            TabelaOcorrencias = new TabelaOcorrencias
            {
                CabecalhoHtml = MontaCabecalho(
                        AdicionaCampoCabecalho("Codigo", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Empregado", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Departamento", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Cargo", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Tipo de Contrato", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Dias", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Término Contrato", WK.StringHelper.Alignment.Right)
                    ),
                Ocorrencias = ocorrencias
            };
        }
    }
}
