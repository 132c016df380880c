/*
 * Assembles the e-mail notice listing family-allowance dependent occurrences for one company. It
 * builds the same eight-column table as the income-tax dependent notice and differs only in the
 * kind that GetTipoVencimento returns. The constructor stores its arguments, then runs MontarAviso
 * to fill the text, the company and the table.
 */
using FPService.Dominio.Ocorrencias;
using System.Collections.Generic;
using WK.Radar;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Emails;

namespace FPService.Dominio.Avisos.Email
{
    public class AvisoEmailDependenteSalarioFamilia : AvisoEmail
    {
        /// <summary>
        /// These fields are assigned only in the constructor, even though they are not declared
        /// readonly.
        /// </summary>
        AbreEmpresaResult empresa;
        IEnumerable<OcorrenciaDependente> ocorrencias;

        /// <summary>
        /// Arguments are stored before MontarAviso because it reads them. The company must not be
        /// null, since its Empresa property is dereferenced.
        /// </summary>
        public AvisoEmailDependenteSalarioFamilia(AbreEmpresaResult empresa, IEnumerable<OcorrenciaDependente> ocorrencias)
        {
            this.empresa = empresa;
            this.ocorrencias = ocorrencias;
            MontarAviso();
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.DependenteSalarioFamilia;
        }

        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);
            Empresa = empresa.Empresa;
            // Ocorrencias receives the sequence reference unchanged and is not enumerated here.
            // Changing the header only changes the column titles shown.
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
