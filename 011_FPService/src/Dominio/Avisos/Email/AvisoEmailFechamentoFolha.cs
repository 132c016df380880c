/*
 * Assembles the payroll-closing reminder for one company. The table has no header columns and no
 * occurrence rows. It holds a fixed HTML text shown before the header, made of three paragraphs
 * about eSocial periodic-event deadlines. GetTipoVencimento returns the FechamentoFolha kind.
 */
using FPService.Dominio.Ocorrencias;
using System.Collections.Generic;
using System.Text;
using WK.Radar;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Emails;

namespace FPService.Dominio.Avisos.Email
{
    public class AvisoEmailFechamentoFolha : AvisoEmail
    {
        AbreEmpresaResult empresa;
        IEnumerable<OcorrenciaFechamentoFolha> ocorrencias;

        /// <summary>
        /// The arguments are stored before MontarAviso runs. A null company fails when
        /// empresa.Empresa is read.
        /// </summary>
        public AvisoEmailFechamentoFolha(AbreEmpresaResult empresa, IEnumerable<OcorrenciaFechamentoFolha> ocorrencias)
        {
            this.empresa = empresa;
            this.ocorrencias = ocorrencias;

            MontarAviso();
        }

        private void MontarAviso()
        {
            PreencheTextoEmailConfiguravel(empresa);
            Empresa = empresa.Empresa;

            TabelaOcorrencias tabelaOcorrencias = new TabelaOcorrencias();

            // AppendFormat joins three static paragraphs with two line breaks each, giving the
            // shape "A<br/><br/> B<br/><br/> C" with a space after each break. No value from
            // empresa or the occurrences enters the text. The paragraphs state a recommended
            // deadline of day 7, a deadline extended to day 15, and advancing the submission when
            // there are no banking hours.
            var precabecalho = new StringBuilder();
            precabecalho.AppendFormat(
                "{0}<br/><br/> {1}<br/><br/> {2}",
                "Recomenda-se o envio desses eventos até o dia 7 do mês subsequente ao mês de referência do evento, conforme estabelecido no Manual de Orientação do eSocial - MOS.",
                "Conforme Nota Orientativa nº 18/2019, durante o período de implantação do eSocial, o prazo de envio do Eventos Periódicos será dilatado, podendo ser enviado até o dia 15 (quinze) do mês subsequente ao de referência do evento, iniciando-se na competência maio/2019.",
                "Os envios devem ser antecipados quando não houver expediente bancário.");

            tabelaOcorrencias.PreCabecalhoHtml = precabecalho.ToString();
            TabelaOcorrencias = tabelaOcorrencias;
        }

        public override TipoOcorrenciaVencimento GetTipoVencimento()
        {
            return TipoOcorrenciaVencimento.FechamentoFolha;
        }

    }
}
