/*
 * Assembles the e-mail notice listing contract occurrences for one company. The constructor stores
 * its two arguments and then calls MontarAviso. MontarAviso fills the inherited text, the company
 * and a seven-column occurrence table. GetTipoVencimento labels the result with a fixed kind,
 * Contrato.
 */
using FPService.Dominio.Ocorrencias;
using System.Collections.Generic;
using WK.Radar;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Emails;

namespace FPService.Dominio.Avisos.Email
{
    public class AvisoEmailContratos : AvisoEmail
    {
        private readonly AbreEmpresaResult empresa;
        private readonly IEnumerable<OcorrenciaContrato> ocorrencias;

        /// <summary>
        /// The assignments must come before MontarAviso, which reads both fields. Because a null
        /// company is dereferenced inside it, construction fails for that input.
        /// </summary>
        public AvisoEmailContratos(AbreEmpresaResult empresa, IEnumerable<OcorrenciaContrato> ocorrencias)
        {
            this.empresa = empresa;
            this.ocorrencias = ocorrencias;

            MontarAviso();
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.Contrato;
        }

        /// <summary>
        /// Ocorrencias holds the caller's sequence itself, not a snapshot. A lazy query therefore
        /// runs only when the table rows are read, and it sees the data as it is at that time.
        /// </summary>
        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);
            Empresa = empresa.Empresa;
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
