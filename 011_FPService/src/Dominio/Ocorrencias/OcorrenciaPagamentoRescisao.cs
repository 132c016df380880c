/*
 * Flags a termination payment due for an employee, tagged PagamentoRescisao at construction. It
 * adds no fields, so both outputs print just the four employee fields and the due date.
 */
namespace FPService.Dominio.Ocorrencias
{
    using System;
    using System.Text;
    using WK.Extensions;
    using WK.Radar.Objetos.Avisos;

    public class OcorrenciaPagamentoRescisao : OcorrenciaVencimento
    {
        public OcorrenciaPagamentoRescisao()
        {
            TipoOcorrenciaVencimento = TipoOcorrenciaVencimento.PagamentoRescisao;
        }

        public override string ToString()
        {
            return
                String.Format("Código: {0} - Empregado: {1} - Departamento: {2} - Cargo: {3} - Vencimento: {4}"
                              , CodigoEmpregado, 
                              NomeEmpregado, 
                              DepartamentoEmpregado, 
                              CargoEmpregado, 
                              Vencimento.ToShortString());
        }

        public override string HtmlRow()
        {
            var htmlRows = new StringBuilder();

            // Five fields, with the due date in short form; a table header for this occurrence
            // needs five columns in this order.
            AdicionaCampos(htmlRows, 
                           CodigoEmpregado, 
                           NomeEmpregado, 
                           DepartamentoEmpregado, 
                           CargoEmpregado,
                           Vencimento.ToShortString());
            return htmlRows.ToString();
        }
    }
}
