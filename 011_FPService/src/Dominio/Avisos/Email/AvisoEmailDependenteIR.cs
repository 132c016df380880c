/*
 * Assembles the e-mail notice listing income-tax dependent occurrences for one company. The
 * constructor saves the company and the dependent occurrences, then calls MontarAviso. MontarAviso
 * sets the configurable text, the company and an eight-column table. GetTipoVencimento reports the
 * DependenteIR kind.
 */
using FPService.Dominio.Ocorrencias;
using System.Collections.Generic;
using WK.Radar;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Emails;

namespace FPService.Dominio.Avisos.Email
{
    public class AvisoEmailDependenteIR : AvisoEmail
    {
        /// <summary>
        /// These fields are not readonly, but the shown code assigns them only in the constructor.
        /// </summary>
        AbreEmpresaResult empresa;
        IEnumerable<OcorrenciaDependente> ocorrencias;

        /// <summary>
        /// The fields are set first because MontarAviso reads them. A null empresa throws once its
        /// Empresa property is read.
        /// </summary>
        public AvisoEmailDependenteIR(AbreEmpresaResult empresa, IEnumerable<OcorrenciaDependente> ocorrencias)
        {
            this.empresa = empresa;
            this.ocorrencias = ocorrencias;
            MontarAviso();
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.DependenteIR;
        }

        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);
            Empresa = empresa.Empresa;
            // The header runs from the employee columns (code, name, department, role) to the
            // dependent's name, relationship, birth date and due date. The date columns are
            // right-aligned. The occurrence sequence is stored uncopied.
            TabelaOcorrencias = new TabelaOcorrencias
            {
                CabecalhoHtml = MontaCabecalho(
                        AdicionaCampoCabecalho("Codigo", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Empregado", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Departamento", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Cargo", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Dependente", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Parentesco", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Nascimento", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Vencimento", WK.StringHelper.Alignment.Right)
                    ),
                Ocorrencias = ocorrencias
            };
        }
    }
}
