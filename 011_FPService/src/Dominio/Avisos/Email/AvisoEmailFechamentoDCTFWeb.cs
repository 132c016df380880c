/*
 * Assembles the DCTFWeb closing reminder for one company. Its table carries only a fixed text
 * shown before the header, with no header columns and no occurrence rows set. GetTipoVencimento
 * returns a fixed kind.
 */
using FPService.Dominio.Ocorrencias;
using System.Collections.Generic;
using WK.Radar;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Emails;

namespace FPService.Dominio.Avisos.Email
{
    public class AvisoEmailFechamentoDCTFWeb : AvisoEmail
    {
        AbreEmpresaResult empresa;
        IEnumerable<OcorrenciaFechamentoDCTFWeb> ocorrencias;

        /// <summary>
        /// Both arguments are stored and then MontarAviso runs. A null company throws inside
        /// MontarAviso.
        /// </summary>
        public AvisoEmailFechamentoDCTFWeb(AbreEmpresaResult empresa, IEnumerable<OcorrenciaFechamentoDCTFWeb> ocorrencias)
        {
            this.empresa = empresa;
            this.ocorrencias = ocorrencias;

            MontarAviso();
        }

        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);
            Empresa = empresa.Empresa;

            // A local table is filled and then assigned to the property. Its only content is the
            // static pre-header sentence, which contains no company or occurrence values.
            TabelaOcorrencias tabelaOcorrencias = new TabelaOcorrencias();
            tabelaOcorrencias.PreCabecalhoHtml = $"O envio deve ser antecipado quando não houver expediente bancário.";
            TabelaOcorrencias = tabelaOcorrencias;
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.FechamentoDCTFWeb;
        }

    }
}
