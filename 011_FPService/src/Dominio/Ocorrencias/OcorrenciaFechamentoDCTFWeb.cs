/*
 * Marks a DCTFWeb closing date, tagged FechamentoDCTFWeb. It carries no employee data, so its text
 * is only the due date and its HTML row is an empty string.
 */
namespace FPService.Dominio.Ocorrencias
{
    using WK.Extensions;
    using WK.Radar.Objetos.Avisos;

    public class OcorrenciaFechamentoDCTFWeb : OcorrenciaVencimento
    {
        public OcorrenciaFechamentoDCTFWeb()
        {
            TipoOcorrenciaVencimento = TipoOcorrenciaVencimento.FechamentoDCTFWeb;
        }

        public override string ToString()
        {
            return "Data Fechamento: " + Vencimento.ToShortString();
        }

        public override string HtmlRow()
        {
            return string.Empty;
        }
    }
}
