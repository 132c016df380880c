/*
 * Builds the HTML body of an e-mail notice from configurable texts and a table of occurrences.
 * PreencheTextoEmailConfiguravel fills the subject, intro and closing from the company's stored
 * text. Subclasses build table headers with AdicionaCampoCabecalho and MontaCabecalho, and
 * MontaCorpoHtml assembles intro, optional pre-header, header row, one row per occurrence and
 * closing.
 */
namespace WK.Radar.Objetos.Avisos.Emails
{
    using System.Linq;
    using System.Net;
    using System.Text;
    using WK.Dados;

    /// <summary>A notice sent by e-mail: an intro, a table of rows and a closing line.</summary>
    public abstract class AvisoEmail : Aviso
    {
        public string Assunto { get; set; }

        public string Cabecalho { get; set; }

        public string Rodape { get; set; }

        public TabelaOcorrencias TabelaOcorrencias { get; set; }

        /// <summary>The texts the company set (TextoEmailVencimento), else the standard ones.</summary>
        protected void PreencheTextoEmailConfiguravel(AbreEmpresaResult empresa)
        {
            // Only the first stored text is used; when there is none, a blank one makes every
            // field fall back to its standard text below.
            var texto = Repositorio.Lista<TextoEmailVencimento>(empresa.Id).FirstOrDefault() ?? new TextoEmailVencimento();
            Assunto = texto.Assunto ?? "Comunicação de Vencimentos - " + empresa.Nome;
            Cabecalho = texto.Cabecalho ?? "O Radar, através da Comunicação de Vencimentos, informa os vencimentos de seus empregados.";
            Rodape = texto.Rodape ?? "Mensagem enviada automaticamente pelo Radar.";
        }

        protected static string AdicionaCampoCabecalho(string texto, StringHelper.Alignment alinhamento)
        {
            // The alignment's name, lowercased, becomes the cell's align attribute, and the text
            // is HTML-encoded.
            return string.Format("<th align=\"{0}\">{1}</th>", alinhamento.ToString().ToLower(), WebUtility.HtmlEncode(texto));
        }

        protected static string MontaCabecalho(params string[] campos) => string.Concat(campos);

        public string MontaCorpoHtml()
        {
            var html = new StringBuilder();
            html.AppendFormat("<html><body><p>{0}</p>", WebUtility.HtmlEncode(Cabecalho));
            // Unlike the intro and closing, the pre-header, header row and rows are inserted as
            // they are, so they must already be HTML. TabelaOcorrencias must be set, while a null
            // occurrence list gives a table with only its header.
            if (TabelaOcorrencias.PreCabecalhoHtml != null)
                html.AppendFormat("<p>{0}</p>", TabelaOcorrencias.PreCabecalhoHtml);
            html.AppendFormat("<table border=\"1\"><tr>{0}</tr>", TabelaOcorrencias.CabecalhoHtml);
            foreach (var ocorrencia in TabelaOcorrencias.Ocorrencias ?? Enumerable.Empty<OcorrenciaVencimento>())
                html.AppendFormat("<tr>{0}</tr>", ocorrencia.HtmlRow());
            html.AppendFormat("</table><p>{0}</p></body></html>", WebUtility.HtmlEncode(Rodape));
            return html.ToString();
        }
    }
}
