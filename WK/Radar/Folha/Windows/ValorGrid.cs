/*
 * Helpers shared by the value grids: Linhas turns each filled row into an array of raw cell
 * values, and Data parses a date cell written as "dd/MM/yyyy".
 */
namespace WK.Radar.Folha.Windows
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>Reads the filled rows of the value grids.</summary>
    internal static class ValorGrid
    {
        public static IEnumerable<object[]> Linhas(DataGridView grid)
        {
            // The blank new-row placeholder is skipped. ToList takes a snapshot, so later grid
            // edits don't change the rows returned.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()).ToList();
        }

        public static DateTime Data(object texto)
        {
            DateTime data;
            // Only the exact pattern parses; a day or month without its leading zero, an empty
            // cell or a null value gives DateTime.MinValue.
            return DateTime.TryParseExact(Convert.ToString(texto), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out data) ? data : DateTime.MinValue;
        }
    }
}
