/*
 * Records a stability period of an employee, with its start and end dates and a free-text
 * description, tagged FimEstabilidade at construction. Both outputs list the employee fields, then
 * the two dates in short form, then the description, always in the same order.
 */
namespace FPService.Dominio.Ocorrencias
{
    using System;
    using System.Text;
    using WK.Extensions;
    using WK.Radar.Objetos.Avisos;

    public class OcorrenciaEstabilidade : OcorrenciaVencimento
    {
        /// <summary>
        /// Plain text passed as is, placed last in both outputs after the period dates.
        /// </summary>
        public string Estabilidade { get; set; }

        public DateTime InicioPeriodo { get; set; }

        public DateTime TerminoPeriodo { get; set; }

        public OcorrenciaEstabilidade()
        {
            TipoOcorrenciaVencimento = TipoOcorrenciaVencimento.FimEstabilidade;
        }

        public override string ToString()
        {
            return
                String.Format("Código: {0} - Empregado: {1} - Departamento: {2} - Cargo: {3} - Início Período: {4} - Término Período: {5} - Estabilidade: {6}"
                              , 
                              CodigoEmpregado, 
                              NomeEmpregado, 
                              DepartamentoEmpregado, 
                              CargoEmpregado, 
                              InicioPeriodo.ToShortString(), 
                              TerminoPeriodo.ToShortString(),
                              Estabilidade);
        }

        public override string HtmlRow()
        {
            var htmlRows = new StringBuilder();

            // Seven fields, in the order a matching table header must follow; dates use the short
            // format.
            AdicionaCampos(htmlRows, 
                           CodigoEmpregado, 
                           NomeEmpregado, 
                           DepartamentoEmpregado, 
                           CargoEmpregado, 
                           InicioPeriodo.ToShortString(), 
                           TerminoPeriodo.ToShortString(),
                           Estabilidade);

            return htmlRows.ToString();
        }
    }
}
