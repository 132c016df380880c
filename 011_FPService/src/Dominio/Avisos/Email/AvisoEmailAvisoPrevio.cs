/*
 * Assembles the e-mail notice listing prior-notice (aviso prévio) occurrences for one company. The
 * constructor stores the company result and the occurrence sequence, then calls MontarAviso at
 * once, so the object is complete when construction ends. MontarAviso fills the inherited notice
 * state in this order: the configurable e-mail text, the company, and an occurrence table with an
 * eight-column header. GetTipoVencimento gives the notice a fixed kind.
 */
using FPService.Dominio.Ocorrencias;
using System.Collections.Generic;
using WK.Radar;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Emails;

namespace FPService.Dominio.Avisos.Email
{
    public class AvisoEmailAvisoPrevio : AvisoEmail
    {
        /// <summary>
        /// MontarAviso dereferences this company result, so a null value fails during construction.
        /// </summary>
        private readonly AbreEmpresaResult empresa;
        private readonly IEnumerable<OcorrenciaAvisoPrevio> ocorrencias;

        /// <summary>
        /// Both fields are assigned before MontarAviso runs because it reads them; calling it first
        /// would build the notice from null fields.
        /// </summary>
        public AvisoEmailAvisoPrevio(AbreEmpresaResult empresa, IEnumerable<OcorrenciaAvisoPrevio> ocorrencias)
        {
            this.empresa = empresa;
            this.ocorrencias = ocorrencias;

            MontarAviso();
        }

        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);
            Empresa = empresa.Empresa;
            // The header columns appear in the order passed to MontaCabecalho. The code and date
            // columns are right-aligned and the text columns left-aligned. Ocorrencias keeps the
            // sequence reference as passed, without enumerating it here.
            TabelaOcorrencias = new TabelaOcorrencias
            {
                CabecalhoHtml = MontaCabecalho(
                        AdicionaCampoCabecalho("Codigo", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Empregado", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Departamento", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Cargo", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Motivo", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Tipo de Aviso Prévio", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Vencimento/Término do Aviso Prévio", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Último Dia Trabalhado", WK.StringHelper.Alignment.Right)
                    ),
                Ocorrencias = ocorrencias
            };

        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.AvisoPrevio;
        }
    }
}
