namespace WK.Windows.Forms
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Grid;

    /// <summary>
    /// Lists records in columns. Reload asks each cell's text through LoadCellStyle (a column with a
    /// MappingName starts with that property's value). The records come from DataSource or, where none
    /// is set, from the Editor, which is told when the user selects rows and whose saves and deletions
    /// reload the grid.
    /// </summary>
    public class WKGrid : UserControl, ISupportInitialize
    {
        private RegistroEditor editor;
        private bool carregando;

        public WKGrid()
        {
            GridControl = new WKGridControl { Dock = DockStyle.Fill };
            GridControl.SelectionChanged += OnSelectionChanged;
            GridControl.CellFormatting += OnCellFormatting;
            GridControl.MouseUp += OnMouseUp;
            Controls.Add(GridControl);
        }

        public WKGridControl GridControl { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public WKGridColumnCollection Columns { get; } = new WKGridColumnCollection();

        public object DataSource { get; set; }

        public RegistroEditor Editor
        {
            get { return editor; }
            set
            {
                editor = value;
                if (editor == null)
                    return;
                editor.Grid = this;
                // The editor's own handlers update its records first; then the grid shows them.
                editor.RegistrosGravados += (s, e) => Reload();
                editor.RegistrosExcluidos += (s, e) => Reload();
            }
        }

        public GridModelSelections Selections => GridControl.Selections;

        public int RowCount => GridControl.Rows.Count;

        /// <summary>Several rows may be selected.</summary>
        public bool MultipleSelection
        {
            get { return GridControl.MultiSelect; }
            set { GridControl.MultiSelect = value; }
        }

        public T[] GetSelectedItems<T>() => GetSelecionados().OfType<T>().ToArray();

        public event LoadCellStyleEventHandler LoadCellStyle;

        /// <summary>Raised when the user changes the selected rows.</summary>
        public event EventHandler SelecaoAlterada;

        private IEnumerable Registros => (DataSource ?? Editor?.DataSource) as IEnumerable ?? new object[0];

        public void Reload()
        {
            carregando = true;
            try
            {
                var colunas = Columns.Where(c => c.Visible).ToList();
                GridControl.Rows.Clear();
                GridControl.Columns.Clear();
                foreach (var coluna in colunas)
                {
                    var colunaGrid = new DataGridViewTextBoxColumn { HeaderText = coluna.Text, Width = coluna.DefaultWidth, Tag = coluna, SortMode = DataGridViewColumnSortMode.NotSortable, Visible = !coluna.AlwaysInvisible };
                    if (coluna.HorizontalAlignment != GridHorizontalAlignment.Left)
                        colunaGrid.DefaultCellStyle.Alignment = coluna.HorizontalAlignment == GridHorizontalAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleRight;
                    GridControl.Columns.Add(colunaGrid);
                }

                int linha = 0;
                foreach (object registro in Registros.Cast<object>().ToList())
                {
                    int indice = GridControl.Rows.Add();
                    var row = GridControl.Rows[indice];
                    row.Tag = registro;
                    Preenche(row, colunas, linha);
                    linha++;
                }
                GridControl.ClearSelection();
            }
            finally
            {
                carregando = false;
            }
        }

        /// <summary>Asks each cell of the row its text and look again; a "CheckBox" cell shows a box, ticked for CellValue "1".</summary>
        private void Preenche(DataGridViewRow row, List<WKGridColumn> colunas, int linha)
        {
            for (int i = 0; i < colunas.Count; i++)
            {
                var style = Estilo(row.Tag, colunas[i], linha, i);
                if (style.CellType == "CheckBox")
                {
                    if (!(row.Cells[i] is DataGridViewCheckBoxCell))
                        row.Cells[i] = new DataGridViewCheckBoxCell();
                    row.Cells[i].Value = Equals(style.CellValue, "1");
                }
                else
                    row.Cells[i].Value = style.Text;
                row.Cells[i].Tag = style.CellType;
                if (!style.TextColor.IsEmpty)
                    row.Cells[i].Style.ForeColor = style.TextColor;
                if (!style.BackColor.IsEmpty)
                    row.Cells[i].Style.BackColor = style.BackColor;
            }
        }

        private GridStyleInfo Estilo(object registro, WKGridColumn coluna, int linha, int indice)
        {
            var style = new GridStyleInfo { Text = TextoMapeado(registro, coluna.MappingName) };
            LoadCellStyle?.Invoke(this, new LoadCellStyleEventArgs(coluna, registro, style, linha + 1, indice + 1));
            return style;
        }

        // With ForcarLoadCellStyle each cell is asked again whenever it is painted.
        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (carregando || !GridControl.ForcarLoadCellStyle || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            var coluna = GridControl.Columns[e.ColumnIndex].Tag as WKGridColumn;
            if (coluna == null)
                return;
            var style = Estilo(GridControl.Rows[e.RowIndex].Tag, coluna, e.RowIndex, e.ColumnIndex);
            e.Value = style.CellType == "CheckBox" ? (object) Equals(style.CellValue, "1") : style.Text;
        }

        /// <summary>Lists the records again, as the grid asks its cells on each paint; the selected rows stay selected.</summary>
        public override void Refresh()
        {
            var selecionadas = GetSelectedRows();
            Reload();
            carregando = true;
            try
            {
                foreach (int linha in selecionadas.Where(l => l <= GridControl.Rows.Count))
                    GridControl.Rows[linha - 1].Selected = true;
            }
            finally
            {
                carregando = false;
            }
            base.Refresh();
        }

        private static string TextoMapeado(object registro, string propriedade)
        {
            if (registro == null || string.IsNullOrEmpty(propriedade))
                return string.Empty;
            object valor = registro;
            foreach (var nome in propriedade.Split('.'))
                valor = valor?.GetType().GetProperty(nome)?.GetValue(valor, null);
            // Dates read day first, as everywhere in the suite (with the time when they hold one).
            if (valor is DateTime data)
                return data.ToString(data.TimeOfDay == TimeSpan.Zero ? "dd/MM/yyyy" : "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            return valor == null ? string.Empty : valor.ToString();
        }

        /// <summary>Scrolls to show the last row.</summary>
        public void ScrollToLastRow()
        {
            if (GridControl.Rows.Count > 0)
                GridControl.FirstDisplayedScrollingRowIndex = GridControl.Rows.Count - 1;
        }

        /// <summary>The selected rows, top to bottom, numbered from 1.</summary>
        public int[] GetSelectedRows()
        {
            return GridControl.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index + 1).OrderBy(i => i).ToArray();
        }

        /// <summary>The records of the selected rows, top to bottom.</summary>
        public object[] GetSelecionados()
        {
            return GridControl.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => r.Tag).ToArray();
        }

        public int GetIndiceSelecionado()
        {
            var linhas = GridControl.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).ToList();
            return linhas.Count == 0 ? -1 : linhas[0].Index;
        }

        /// <summary>Selects the rows that show these records, without telling the editor.</summary>
        public void Seleciona(IEnumerable<object> registros)
        {
            carregando = true;
            try
            {
                var lista = registros.ToList();
                GridControl.ClearSelection();
                foreach (DataGridViewRow row in GridControl.Rows)
                    if (lista.Contains(row.Tag))
                        row.Selected = true;
            }
            finally
            {
                carregando = false;
            }
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            if (carregando || GridControl.CriandoControle)
                return;
            var selecionados = GetSelecionados();
            if (Editor != null && selecionados.Length > 0)
                Editor.EditaRegistros(selecionados.Select(GetRegistroParaEdicao).ToArray());
            SelecaoAlterada?.Invoke(this, EventArgs.Empty);
            RowSelectionChanged?.Invoke(this, new RowSelectionChangedEventArgs(GetSelectedRows()));
        }

        /// <summary>Raised when the user changes the selected rows.</summary>
        public event RowSelectionChangedEventHandler RowSelectionChanged;

        public void ClearSelection() => GridControl.ClearSelection();

        public T GetSelectedItem<T>() where T : class => GetSelecionados().OfType<T>().FirstOrDefault();

        /// <summary>A right click opens the menu that OnContextMenu fills.</summary>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            var menu = new ContextMenu();
            OnContextMenu(menu);
            if (menu.MenuItems.Count > 0)
                menu.Show(GridControl, e.Location);
        }

        /// <summary>Fills the grid's context menu; a grid adds its own items before the base's.</summary>
        protected virtual void OnContextMenu(ContextMenu menu)
        {
        }

        /// <summary>The record the editor is given for a selected row (the row's own by default).</summary>
        protected virtual object GetRegistroParaEdicao(object registro) => registro;

        /// <summary>Adds one checked item per column to the menu, to show or hide it.</summary>
        public void AdicionaMenuConfiguracao(MenuItem menu)
        {
            foreach (var coluna in Columns)
            {
                var col = coluna;
                var item = new MenuItem(col.Text) { Checked = col.Visible };
                item.Click += (s, e) =>
                {
                    col.Visible = !col.Visible;
                    Reload();
                };
                menu.MenuItems.Add(item);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
