namespace WK.Windows.Forms
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Grid;

    /// <summary>The grid control inside a WKGrid; each row's Tag is the record it shows.</summary>
    public class WKGridControl : GridControl
    {
        /// <summary>The records listed: its WKGrid's DataSource.</summary>
        public new object DataSource
        {
            get { return (Parent as WKGrid)?.DataSource; }
            set
            {
                if (Parent is WKGrid grid)
                    grid.DataSource = value;
            }
        }

        /// <summary>Each cell's text is asked again (LoadCellStyle) whenever it is painted.</summary>
        public bool ForcarLoadCellStyle { get; set; }

        /// <summary>The record of the row (1-based).</summary>
        /// <summary>The selected rows, top to bottom, numbered from 1.</summary>
        public int[] GetSelectedRows() => System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OrderBy(System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewRow>(SelectedRows), r => r.Index + 1), i => i));

        public object GetDataSourceFromRow(int rowIndex) => rowIndex >= 1 && rowIndex <= Rows.Count ? Rows[rowIndex - 1].Tag : null;

        /// <summary>Whether the control is being created or bound, when it selects its first row by itself.</summary>
        public bool CriandoControle { get; private set; }

        /// <summary>The selection is kept when the records are reloaded.</summary>
        public bool ManterRegistroSelecionado { get; set; }

        /// <summary>The column's number (1-based), -1 where it is not shown.</summary>
        public int GetColumnIndex(WKGridColumn coluna)
        {
            foreach (DataGridViewColumn c in Columns)
                if (c.Tag == coluna)
                    return c.Index + 1;
            return -1;
        }

        /// <summary>Selects the rows (1-based).</summary>
        public void SetSelectedRows(int[] linhas)
        {
            ClearSelection();
            foreach (int linha in linhas)
                if (linha >= 1 && linha <= Rows.Count)
                    Rows[linha - 1].Selected = true;
        }

        /// <summary>Shows or hides the column from the next reload of its grid.</summary>
        public void MostraColuna(WKGridColumn coluna, bool mostra)
        {
            coluna.Visible = mostra;
        }

        /// <summary>Orders the rows by the column's values (1 is the first column), read from each row's record by the column's MappingName.</summary>
        public void SortColumn(int coluna, ListSortDirection direcao)
        {
            string propriedade = ((WKGridColumn) Columns[coluna - 1].Tag).MappingName;
            Func<object, object> valor = linha => ((DataGridViewRow) linha).Tag?.GetType().GetProperty(propriedade)?.GetValue(((DataGridViewRow) linha).Tag, null);
            int sinal = direcao == ListSortDirection.Ascending ? 1 : -1;
            Sort(Comparer<object>.Create((a, b) =>
            {
                object x = valor(a), y = valor(b);
                // The values' own order (Comparer<T> takes IComparable<T>, as MesAno has).
                var comparador = x == null ? Comparer.Default : (IComparer) typeof(Comparer<>).MakeGenericType(x.GetType()).GetProperty("Default").GetValue(null, null);
                return sinal * comparador.Compare(x, y);
            }));
        }

        // A grid filled before it is shown starts with no row selected, as one filled after.
        protected override void OnHandleCreated(EventArgs e) => SemSelecao(() => base.OnHandleCreated(e));

        protected override void OnBindingContextChanged(EventArgs e) => SemSelecao(() => base.OnBindingContextChanged(e));

        private void SemSelecao(Action acao)
        {
            bool criando = CriandoControle;
            CriandoControle = true;
            try
            {
                acao();
                ClearSelection();
            }
            finally
            {
                CriandoControle = criando;
            }
        }
    }
}
