/*
 * Shows an individual contributor's dependants in a grid and turns the rows back into Dependente
 * objects.
 */
namespace WK.Radar.Folha.Windows.FuncionarioUserControl
{
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>An individual contributor's dependants, one row each (name, relationship, birth, CPF).</summary>
    public class DependentesUserControl : UserControl
    {
        private readonly DataGridView dependentesGrid = new DataGridView { Dock = DockStyle.Fill };

        public DependentesUserControl()
        {
            dependentesGrid.Columns.Add("nome", "Nome");
            dependentesGrid.Columns.Add("parentesco", "Parentesco");
            dependentesGrid.Columns.Add("nascimento", "Nascimento");
            dependentesGrid.Columns.Add("cpf", "CPF");
            Controls.Add(dependentesGrid);
        }

        /// <summary>The dependants typed, in a contributor of their own.</summary>
        public ContribuinteIndividual ContribuinteIndividual
        {
            get
            {
                var ci = new ContribuinteIndividual();
                // Each read builds a new contributor holding only the grid's dependants, without
                // touching the record shown. A birth date equal to DateTime.MinValue becomes null.
                ci.AdicionaDependente(ValorGrid.Linhas(dependentesGrid).Select(c => new Dependente
                {
                    Nome = System.Convert.ToString(c[0]),
                    Parentesco = System.Convert.ToString(c[1]),
                    DataNascimento = ValorGrid.Data(c[2]) == System.DateTime.MinValue ? (System.DateTime?) null : ValorGrid.Data(c[2]),
                    Cpf = System.Convert.ToString(c[3])
                }));
                return ci;
            }
        }

        public void OnMostraRegistros(RegistroEventArgs e)
        {
            // The grid is cleared first so rows from an earlier record do not remain, even when
            // the new record is not a contributor.
            dependentesGrid.Rows.Clear();
            var ci = e.Registros[0].Editado as ContribuinteIndividual;
            if (ci == null)
                return;
            // Null birth dates show as empty cells; all other dates show as day/month/year.
            foreach (var d in ci.GetDependentes())
                dependentesGrid.Rows.Add(d.Nome, d.Parentesco, d.DataNascimento?.ToString("dd/MM/yyyy"), d.Cpf);
        }
    }
}
