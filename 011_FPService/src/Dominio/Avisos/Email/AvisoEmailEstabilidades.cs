/*
 * Assembles the e-mail notice listing job-stability occurrences for one company. The constructor
 * stores the company and the occurrences and then calls MontarAviso. MontarAviso sets the
 * configurable text, the company and a six-column table. GetTipoVencimento returns the
 * Estabilidade kind.
 */
using FPService.Dominio.Ocorrencias;
using System.Collections.Generic;
using WK.Radar;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Emails;

namespace FPService.Dominio.Avisos.Email
{
    public class AvisoEmailEstabilidades : AvisoEmail
    {
        private readonly AbreEmpresaResult empresa;
        private readonly IEnumerable<OcorrenciaEstabilidade> ocorrencias;

        /// <summary>
        /// The fields are filled before MontarAviso because it reads both of them. A null company
        /// throws when empresa.Empresa is read.
        /// </summary>
        public AvisoEmailEstabilidades(AbreEmpresaResult empresa, IEnumerable<OcorrenciaEstabilidade> ocorrencias)
        {
            this.empresa = empresa;
            this.ocorrencias = ocorrencias;

            MontarAviso();
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.Estabilidade;
        }

        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);
            Empresa = empresa.Empresa;
            // After the four employee columns come the period and the stability columns, both
            // right-aligned. The occurrence sequence is stored as the same reference, not a copy.
            TabelaOcorrencias = new TabelaOcorrencias
            {
                CabecalhoHtml = MontaCabecalho(
                        AdicionaCampoCabecalho("Codigo", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Empregado", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Departamento", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Cargo", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Período", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Estabilidade", WK.StringHelper.Alignment.Right)
                    ),
                Ocorrencias = ocorrencias
            };
        }
    }
}
