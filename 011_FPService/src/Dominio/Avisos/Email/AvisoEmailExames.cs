/*
 * Assembles the e-mail notice listing medical-exam occurrences for one company. The constructor
 * saves the company and the exam occurrences, then calls MontarAviso. MontarAviso fills the
 * configurable text, the company and a six-column table ending in the exam and its validity.
 * GetTipoVencimento returns the Exame kind.
 */
using FPService.Dominio.Ocorrencias;
using System.Collections.Generic;
using WK.Radar;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Emails;

namespace FPService.Dominio.Avisos.Email
{
    public class AvisoEmailExames : AvisoEmail
    {
        private readonly AbreEmpresaResult empresa;
        private readonly IEnumerable<OcorrenciaExames> ocorrenciaExames;

        /// <summary>
        /// MontarAviso reads both fields, so they are assigned before it runs. A null company fails
        /// on empresa.Empresa.
        /// </summary>
        public AvisoEmailExames(AbreEmpresaResult empresa, IEnumerable<OcorrenciaExames> ocorrenciaExames)
        {
            this.empresa = empresa;
            this.ocorrenciaExames = ocorrenciaExames;

            MontarAviso();
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.Exame;
        }

        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);
            Empresa = empresa.Empresa;
            // Ocorrencias points at the caller's sequence, which is enumerated later if at all.
            // Both the exam and validity columns are right-aligned.
            TabelaOcorrencias = new TabelaOcorrencias
            {
                CabecalhoHtml = MontaCabecalho(
                        AdicionaCampoCabecalho("Codigo", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Empregado", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Departamento", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Cargo", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Exames", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Validade", WK.StringHelper.Alignment.Right)
                    ),
                Ocorrencias = ocorrenciaExames
            };
        }
    }
}
