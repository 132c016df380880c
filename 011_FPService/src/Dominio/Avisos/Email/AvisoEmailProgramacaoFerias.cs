/*
 * Assembles the e-mail notice listing vacation-scheduling occurrences for one company. The
 * constructor saves the company and the occurrences and then calls MontarAviso. MontarAviso sets
 * the configurable text, the company and a nine-column table. GetTipoVencimento reports the
 * ProgramacaoFerias kind.
 */
using FPService.Dominio.Ocorrencias;
using System.Collections.Generic;
using WK.Radar;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Emails;

namespace FPService.Dominio.Avisos.Email
{
    public class AvisoEmailProgramacaoFerias : AvisoEmail
    {
        private readonly AbreEmpresaResult empresa;
        private readonly IEnumerable<OcorrenciaProgramacaoFerias> ocorrencias;

        /// <summary>
        /// The assignments come first because MontarAviso reads them. A null company fails there on
        /// empresa.Empresa.
        /// </summary>
        public AvisoEmailProgramacaoFerias(AbreEmpresaResult empresa, IEnumerable<OcorrenciaProgramacaoFerias> ocorrencias)
        {
            this.empresa = empresa;
            this.ocorrencias = ocorrencias;

            MontarAviso();
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.ProgramacaoFerias;
        }

        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);
            Empresa = empresa.Empresa;
            // After the four employee columns come the acquisition, concession, leave and bonus
            // periods and the due date, all right-aligned. Compared with the plain vacation
            // notice, the balance column is replaced by the leave and bonus periods. Ocorrencias
            // keeps the caller's sequence reference, not evaluated here.
            TabelaOcorrencias = new TabelaOcorrencias
            {
                CabecalhoHtml = MontaCabecalho(
                        AdicionaCampoCabecalho("Codigo", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Empregado", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Departamento", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Cargo", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Período Aquisitivo", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Período Concessivo", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Período Gozo", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Período Abono", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Vencimento", WK.StringHelper.Alignment.Right)
                    ),
                Ocorrencias = ocorrencias
            };
        }
    }
}
