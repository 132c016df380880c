/*
 * Holds a medical exam of an employee, with its description and validity date, tagged
 * ExamesMedicos at construction. ToString and HtmlRow print the same six values in the same order.
 */
namespace FPService.Dominio.Ocorrencias
{
    using System;
    using System.Text;
    using WK.Extensions;
    using WK.Radar.Objetos.Avisos;

    public class OcorrenciaExames : OcorrenciaVencimento
    {
        public string DescricaoExame { get; set; }

        /// <summary>
        /// Kept separate from the inherited due date; this is the date both outputs print.
        /// </summary>
        public DateTime Validade { get; set; }

        public OcorrenciaExames()
        {
            TipoOcorrenciaVencimento = TipoOcorrenciaVencimento.ExamesMedicos;
        }

        public override string ToString()
        {
            return
                String.Format("Código empregado: {0} - Empregado: {1} - Departamento: {2} - Cargo: {3} - Exame: {4} - Validade: {5}"
                              , CodigoEmpregado, 
                              NomeEmpregado, 
                              DepartamentoEmpregado, 
                              CargoEmpregado, 
                              DescricaoExame, 
                              Validade.ToShortString());
        }

        public override string HtmlRow()
        {
            var htmlRows = new StringBuilder();

            // Six fields. The validity is printed in short date form and the description
            // unchanged.
            AdicionaCampos(htmlRows, CodigoEmpregado, NomeEmpregado, DepartamentoEmpregado, CargoEmpregado, DescricaoExame, Validade.ToShortString());

            return htmlRows.ToString();
        }
    }
}
