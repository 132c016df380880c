/*
 * Represents the end of an employment contract, with contract type, number of days and end date,
 * tagged TerminoContrato at construction. Its text and HTML row list the same seven values in the
 * same order.
 */
namespace FPService.Dominio.Ocorrencias
{
    using System;
    using System.Text;
    using WK;
    using WK.Extensions;
    using WK.Radar.Objetos;
    using WK.Radar.Objetos.Avisos;

    public class OcorrenciaContrato : OcorrenciaVencimento
    {
        public TipoContrato TipoContrato { get; set; }

        /// <summary>
        /// Dias da experiência
        /// </summary>
        public int Dias { get; set; }

        /// <summary>
        /// Printed in short date form in both outputs.
        /// </summary>
        public DateTime TerminoContrato { get; set; }
        
        public OcorrenciaContrato()
        {
            TipoOcorrenciaVencimento = TipoOcorrenciaVencimento.TerminoContrato;
        }

        public override string ToString()
        {
            return string.Format("Código empregado: {0} - Empregado: {1} - Departamento: {2} - Cargo: {3} - Tipo de Contrato {4} - Dias: {5} - Término do Contrato: {6}", CodigoEmpregado, NomeEmpregado, DepartamentoEmpregado, CargoEmpregado, EnumHelper.GetDescricao<TipoContrato>(TipoContrato), Dias, TerminoContrato.ToShortString());
        }

        public override string HtmlRow()
        {
            var htmlRows = new StringBuilder();

            // Dias is passed as an int, while the contract type goes through its enum description
            // and the end date is turned into short date text.
            AdicionaCampos(htmlRows, CodigoEmpregado, NomeEmpregado, DepartamentoEmpregado, CargoEmpregado, EnumHelper.GetDescricao<TipoContrato>(TipoContrato), Dias, TerminoContrato.ToShortString());

            return htmlRows.ToString();
        }

    }
}
