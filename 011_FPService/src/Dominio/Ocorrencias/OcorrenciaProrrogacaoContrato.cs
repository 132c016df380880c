/*
 * Represents an extension of an employment contract, with the same contract type, days and
 * end-date fields as OcorrenciaContrato, but tagged ProrrogacaoContrato at construction. Its
 * outputs mirror that class, except that the text labels the date as the end of the extension.
 */
using System;
using System.Text;
using WK;
using WK.Extensions;
using WK.Radar.Objetos;
using WK.Radar.Objetos.Avisos;

namespace FPService.Dominio.Ocorrencias
{
    public class OcorrenciaProrrogacaoContrato : OcorrenciaVencimento
    {
        public TipoContrato TipoContrato { get; set; }

        /// <summary>
        /// Dias da experiência
        /// </summary>
        public int Dias { get; set; }

        public DateTime TerminoContrato { get; set; }

        public OcorrenciaProrrogacaoContrato()
        {
            TipoOcorrenciaVencimento = TipoOcorrenciaVencimento.ProrrogacaoContrato;
        }

        public override string ToString()
        {
            return string.Format("Código empregado: {0} - Empregado: {1} - Departamento: {2} - Cargo: {3} - Tipo de Contrato {4} - Dias: {5} - Término prorrogação do Contrato: {6}", CodigoEmpregado, NomeEmpregado, DepartamentoEmpregado, CargoEmpregado, EnumHelper.GetDescricao<TipoContrato>(TipoContrato), Dias, TerminoContrato.ToShortString());
        }

        public override string HtmlRow()
        {
            var htmlRows = new StringBuilder();

            // Seven fields. Dias goes in as an int and the contract type through its enum
            // description.
            AdicionaCampos(htmlRows, CodigoEmpregado, NomeEmpregado, DepartamentoEmpregado, CargoEmpregado, EnumHelper.GetDescricao<TipoContrato>(TipoContrato), Dias, TerminoContrato.ToShortString());

            return htmlRows.ToString();
        }

    }
}
