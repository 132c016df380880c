/*
 * Assembles the e-mail notice listing school-attendance occurrences for family allowance for one
 * company. The constructor stores the company and the occurrences and then calls MontarAviso.
 * MontarAviso fills the configurable text, the company and a nine-column table. GetTipoVencimento
 * returns the FrequenciaEscolarSalarioFamilia kind.
 */
using FPService.Dominio.Ocorrencias;
using System.Collections.Generic;
using WK.Radar;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Emails;

namespace FPService.Dominio.Avisos.Email
{
    public class AvisoEmailFrequenciaEscolarSalarioFamilia : AvisoEmail
    {
        /// <summary>
        /// These fields are not readonly, but the shown code writes them only in the constructor.
        /// </summary>
        AbreEmpresaResult empresa;
        IEnumerable<OcorrenciaFrequenciaEscolarSalarioFamilia> ocorrencias;

        /// <summary>
        /// The fields are set before MontarAviso, which reads them. A null empresa fails on its
        /// Empresa property.
        /// </summary>
        public AvisoEmailFrequenciaEscolarSalarioFamilia(AbreEmpresaResult empresa, IEnumerable<OcorrenciaFrequenciaEscolarSalarioFamilia> ocorrencias)
        {
            this.empresa = empresa;
            this.ocorrencias = ocorrencias;

            MontarAviso();
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.FrequenciaEscolarSalarioFamilia;
        }

        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);
            Empresa = empresa.Empresa;
            // Documento is left-aligned. Unlike the dependent notices, Dependente and Parentesco
            // are right-aligned here. Birth and due dates close the row header. The occurrence
            // sequence is stored without being copied or enumerated.
            TabelaOcorrencias = new TabelaOcorrencias
            {
                CabecalhoHtml = MontaCabecalho(
                        AdicionaCampoCabecalho("Codigo", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Empregado", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Departamento", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Cargo", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Documento", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Dependente", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Parentesco", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Nascimento", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Vencimento", WK.StringHelper.Alignment.Right)
                    ),
                Ocorrencias = ocorrencias
            };
        }
    }
}
