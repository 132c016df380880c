/*
 * Assembles the e-mail notice listing vaccination occurrences for family allowance for one
 * company. It builds the same nine-column header as the school-attendance notice and differs in
 * occurrence type and in the kind returned by GetTipoVencimento. The constructor stores the
 * company and the occurrences, then calls MontarAviso to fill the text, the company and the table.
 */
using FPService.Dominio.Ocorrencias;
using System.Collections.Generic;
using WK.Radar;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Emails;

namespace FPService.Dominio.Avisos.Email
{
    public class AvisoEmailVacinacaoSalarioFamilia : AvisoEmail
    {
        /// <summary>
        /// These fields are assigned only in the constructor, although they are not readonly.
        /// </summary>
        AbreEmpresaResult empresa;
        IEnumerable<OcorrenciaVacinacaoSalarioFamilia> ocorrencias;

        /// <summary>
        /// MontarAviso reads both fields, so the assignments precede it. A null empresa throws when
        /// its Empresa property is read.
        /// </summary>
        public AvisoEmailVacinacaoSalarioFamilia(AbreEmpresaResult empresa, IEnumerable<OcorrenciaVacinacaoSalarioFamilia> ocorrencias)
        {
            this.empresa = empresa;
            this.ocorrencias = ocorrencias;

            MontarAviso();
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.VacinacaoSalarioFamilia;
        }

        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);
            Empresa = empresa.Empresa;
            // Documento is left-aligned, while Dependente, Parentesco and the dates are
            // right-aligned. Ocorrencias holds the caller's sequence reference.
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
