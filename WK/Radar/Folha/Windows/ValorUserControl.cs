/*
 * A grid of a third party's values by start date. SetValor fills it from the third party's
 * Valores, and GetValor writes the filled rows back there. Dates travel as "dd/MM/yyyy" text
 * parsed by ValorGrid.
 */
namespace WK.Radar.Folha.Windows
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Folha.Objetos;

    /// <summary>A third party's values by date, one row each (start "dd/MM/yyyy", value).</summary>
    public class ValorUserControl : UserControl, IValorControl
    {
        private readonly DataGridView valoresGrid = new DataGridView { Dock = DockStyle.Fill };

        public ValorUserControl()
        {
            valoresGrid.Columns.Add("inicio", "Início");
            valoresGrid.Columns.Add("valor", "Valor");
            Controls.Add(valoresGrid);
        }

        /// <summary>
        /// The third party must implement IValoresTerceiro; otherwise the cast throws
        /// InvalidCastException. The whole Valores list is replaced.
        /// </summary>
        public void GetValor(Terceiro terceiro)
        {
            ((IValoresTerceiro) terceiro).Valores = Linhas.Select(c => new ValorTerceiro { Inicio = ValorGrid.Data(c[0]), Valor = Conversao.ParaDecimal(c[1]) }).ToList();
        }

        public void SetValor(Terceiro terceiro)
        {
            // Old rows are cleared so each call shows only this third party's values.
            valoresGrid.Rows.Clear();
            foreach (var v in ((IValoresTerceiro) terceiro).Valores)
                valoresGrid.Rows.Add(v.Inicio.ToString("dd/MM/yyyy"), StringHelper.FormatDecimalToString(v.Valor));
        }

        /// <summary>
        /// The rows are read again at each use, skipping the new-row placeholder.
        /// </summary>
        private System.Collections.Generic.IEnumerable<object[]> Linhas => ValorGrid.Linhas(valoresGrid);
    }
}
