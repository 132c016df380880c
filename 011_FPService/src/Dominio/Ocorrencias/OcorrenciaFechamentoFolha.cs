/*
 * Marks a payroll closing date, tagged FechamentoFolha. It has no employee data, so its text holds
 * only the due date and its HTML row is an empty string.
 */
namespace FPService.Dominio.Ocorrencias
{
    using WK.Extensions;
    using WK.Radar.Objetos.Avisos;

    public class OcorrenciaFechamentoFolha : OcorrenciaVencimento
    {
        public OcorrenciaFechamentoFolha()
        {
            TipoOcorrenciaVencimento = TipoOcorrenciaVencimento.FechamentoFolha;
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
