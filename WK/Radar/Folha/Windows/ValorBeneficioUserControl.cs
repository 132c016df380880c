/*
 * A grid of a benefit's values by start date, one column for the holder and one for dependants.
 * SetValor writes the list into the grid with dates as "dd/MM/yyyy" text. GetValor rebuilds the
 * list from the filled rows through ValorGrid.
 */
namespace WK.Radar.Folha.Windows
{
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Folha.Objetos;

    /// <summary>A benefit's values by date, for the holder and for each dependant.</summary>
    public class ValorBeneficioUserControl : UserControl, IValorBeneficioControl
    {
        private readonly DataGridView valoresGrid = new DataGridView { Dock = DockStyle.Fill };

        public ValorBeneficioUserControl()
        {
            valoresGrid.Columns.Add("inicio", "Início");
            valoresGrid.Columns.Add("titular", "Valor titular");
            valoresGrid.Columns.Add("dependente", "Valor dependente");
            Controls.Add(valoresGrid);
        }

        public void GetValor(ref PrestadorComBeneficio prestador)
        {
            // The whole list is replaced by the grid's rows. A date cell that doesn't parse as
            // "dd/MM/yyyy" becomes DateTime.MinValue.
            prestador.ValoresBeneficio = ValorGrid.Linhas(valoresGrid)
                .Select(c => new ValorBeneficio { Inicio = ValorGrid.Data(c[0]), ValorTitular = Conversao.ParaDecimal(c[1]), ValorDependente = Conversao.ParaDecimal(c[2]) }).ToList();
        }

        public void SetValor(PrestadorComBeneficio prestador)
        {
            // Existing rows are cleared first, so each call shows only this holder's values.
            valoresGrid.Rows.Clear();
            // Dates are written in the exact format ValorGrid.Data reads back.
            foreach (var v in prestador.ValoresBeneficio)
                valoresGrid.Rows.Add(v.Inicio.ToString("dd/MM/yyyy"), StringHelper.FormatDecimalToString(v.ValorTitular), StringHelper.FormatDecimalToString(v.ValorDependente));
        }
    }
}
