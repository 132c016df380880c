/*
 * Assembles the e-mail notice listing pending eSocial events for one company, in a three-column
 * table of event type, deadline and pending count. The constructor stores the arguments and then
 * calls MontarAviso. Unlike the other notices, its kind is not fixed: it is read from the first
 * occurrence.
 */
using FPService.Dominio.Ocorrencias;
using System.Collections.Generic;
using System.Linq;
using WK.Radar;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Emails;

namespace FPService.Dominio.Avisos.Email
{
    public class AvisoEmaileSocial : AvisoEmail
    {
        AbreEmpresaResult empresa;
        IEnumerable<OcorrenciaeSocial> ocorrencias;

        /// <summary>
        /// The fields are set before MontarAviso reads them. A null company throws on
        /// empresa.Empresa.
        /// </summary>
        public AvisoEmaileSocial(AbreEmpresaResult empresa, IEnumerable<OcorrenciaeSocial> ocorrencias)
        {
            this.empresa = empresa;
            this.ocorrencias = ocorrencias;

            MontarAviso();
        }

        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);
            Empresa = empresa.Empresa;
            TabelaOcorrencias = new TabelaOcorrencias
            {
                CabecalhoHtml = MontaCabecalho(
                        AdicionaCampoCabecalho("Tipo Evento", WK.StringHelper.Alignment.Left),
                        AdicionaCampoCabecalho("Prazo", WK.StringHelper.Alignment.Right),
                        AdicionaCampoCabecalho("Eventos pendentes", WK.StringHelper.Alignment.Right)
                    ),
                Ocorrencias = ocorrencias
            };
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            // Only the first occurrence decides the kind. With an empty sequence, FirstOrDefault
            // returns null, ?. yields null, and ?? gives NaoInformado. A null first element gives
            // the same result. A null sequence makes FirstOrDefault throw ArgumentNullException.
            return ocorrencias.FirstOrDefault()?.TipoOcorrenciaVencimento ?? TipoOcorrenciaVencimento.NaoInformado;
        }
    }
}
