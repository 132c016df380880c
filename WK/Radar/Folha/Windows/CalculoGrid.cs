/*
 * Shows a grid of calculations with month, payroll kind and payment columns, each bound by
 * property name.
 */
namespace WK.Radar.Folha.Windows
{
    using WK.Windows.Forms;

    /// <summary>Lists calculations (month, kind, payment); choosing rows raises RowSelectionChanged.</summary>
    public class CalculoGrid : WKGrid
    {
        public CalculoGrid()
        {
            Columns.Add(new WKGridColumn("Competência", 80, "Competencia"));
            Columns.Add(new WKGridColumn("Tipo Folha", 120, "TipoFolha"));
            Columns.Add(new WKGridColumn("Pagamento", 90, "Pagamento"));
            SelecaoAlterada += (s, e) =>
            {
                var linhas = GetSelectedRows();
                // An empty selection raises nothing, so handlers always receive at least one row.
                if (linhas.Length > 0)
                    RowSelectionChanged?.Invoke(this, new RowSelectionChangedEventArgs(linhas));
            };
        }

        /// <summary>The employee whose calculations are listed.</summary>
        public uint IdFuncionario { get; set; }

        public event RowSelectionChangedEventHandler RowSelectionChanged;
    }
}
