/*
 * Extends the dependant occurrence with the kind of salário-família document due. Both outputs are
 * overridden to insert that document description between the employee fields and the dependant's
 * data. It sets no occurrence type of its own. The vaccination subclass, and through it the
 * school-attendance one, set their types in their constructors and reuse this formatting
 * unchanged.
 */
namespace FPService.Dominio.Ocorrencias
{
    using System.Text;
    using WK;
    using WK.Extensions;
    using WK.Radar.Objetos;
    using WK.Radar.Objetos.Avisos;

    public class OcorrenciaDocumentosSalarioFamilia : OcorrenciaDependente
    {
        /// <summary>
        /// Printed through its enum description, fifth in both the text and the HTML row.
        /// </summary>
        public TipoDocumentoSalarioFamilia TipoDocumentoSalarioFamilia { get; set; }

        public override string ToString()
        {
            return
                string.Format("Código: {0} - Empregado: {1} - Departamento: {2} - Cargo: {3} - Documento: {4} - Dependente: {5} - Parentesco: {6} - Nascimento: {7} - Vencimento: {8}",
                              CodigoEmpregado, 
                              NomeEmpregado, 
                              DepartamentoEmpregado,
                              CargoEmpregado,
                              EnumHelper.GetDescricao<TipoDocumentoSalarioFamilia>(TipoDocumentoSalarioFamilia),
                              Dependente.Nome, 
                              EnumHelper.GetDescricao<TipoParentesco>(Dependente.Parentesco), 
                              Dependente.DataNascimento.ToShortString(),
                              Vencimento);
        }

        public override string HtmlRow()
        {
            var htmlRows = new StringBuilder();

            // Nine values. The dependant must be set, because its name, kinship and birth date are
            // read here.
            AdicionaCampos(htmlRows, 
                           CodigoEmpregado, 
                           NomeEmpregado, 
                           DepartamentoEmpregado, 
                           CargoEmpregado, 
                           EnumHelper.GetDescricao<TipoDocumentoSalarioFamilia>(TipoDocumentoSalarioFamilia),
                           Dependente.Nome, 
                           EnumHelper.GetDescricao<TipoParentesco>(Dependente.Parentesco), 
                           Dependente.DataNascimento.ToShortString(),
                           Vencimento.ToShortString());

            return htmlRows.ToString();
        }
    }
}
