/*
 * Base occurrence for an employee's dependant, extended by the IR, salário-família and document
 * subclasses. It adds a Dependente and prints its name, kinship and birth date beside the employee
 * fields and the due date. It sets no occurrence type in a constructor, leaving that to its
 * subclasses.
 */
namespace FPService.Dominio.Ocorrencias
{
    using System;
    using System.Text;
    using WK;
    using WK.Extensions;
    using WK.Radar.Objetos;
    using WK.Radar.Objetos.Avisos;

    public class OcorrenciaDependente : OcorrenciaVencimento
    {
        /// <summary>
        /// Must be set before ToString or HtmlRow is called, since both read its members directly.
        /// </summary>
        public Dependente Dependente { get; set; }

        public override string ToString()
        {
            return
                String.Format("Código: {0} - Empregado: {1} - Departamento: {2} - Cargo: {3} - Dependente: {4} - Parentesco: {5} - Nascimento: {6} - Vencimento: {7}"
                              , CodigoEmpregado, 
                              NomeEmpregado, 
                              DepartamentoEmpregado, 
                              CargoEmpregado, 
                              Dependente.Nome,
                              EnumHelper.GetDescricao<TipoParentesco>(Dependente.Parentesco), 
                              Dependente.DataNascimento.ToShortString(), 
                              Vencimento);
        }

        public override string HtmlRow()
        {
            var htmlRows = new StringBuilder();

            // Kinship is shown by its enum description, and both dates use the short form.
            AdicionaCampos(htmlRows, 
                           CodigoEmpregado, 
                           NomeEmpregado, 
                           DepartamentoEmpregado, 
                           CargoEmpregado, 
                           Dependente.Nome,
                           EnumHelper.GetDescricao<TipoParentesco>(Dependente.Parentesco),
                           Dependente.DataNascimento.ToShortString(), 
                           Vencimento.ToShortString());

            return htmlRows.ToString();
        }
        
    }
}
