using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using WK.Radar;
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace FPCalcBenef
{
    /// <summary>
    /// Grid that opens the selected calculation in its parent control, by double-click, by Ctrl+H
    /// or from the context menu.
    /// </summary>
    public class CalculoBeneficioGrid : WKGrid
    {
        public CalculoBeneficioGrid()
            : base()
        {
            GridControl.CellDoubleClick += OnCellDoubleClick;
            this.GridControl.KeyDown += OnKeyDown;
        }

        private void OnCellDoubleClick(object sender, GridCellClickEventArgs e)
        {
            // Row 0 is the header row, so a double-click on it is ignored.
            if (e.RowIndex > 0)
            {
                ExibeCalculo();
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.H && e.Control)
                ExibeCalculo();
        }

        protected override void OnContextMenu(ContextMenu menu)
        {
            MenuItem MenuVisualizarCalculo = new MenuItem("Visualizar Cálculo...", OnMenuVisualizarCalculo);
            MenuVisualizarCalculo.DefaultItem = true;
            MenuItem menuSeparador = new MenuItem("-");

            // The "Visualizar Todas" multi-company view is offered only when the current company's
            // personalization has CopiaEscritorio set.
            if (RadarInstance.LePersonalizacaoEmpresaAtual(RadarInstance.EmpresaAtual).CopiaEscritorio)
            {
                MenuItem MenuVisualizarTodas = new MenuItem("Visualizar Todas...", OnMenuVisualizarTodas);
                menu.MenuItems.AddRange(new MenuItem[] { MenuVisualizarCalculo, MenuVisualizarTodas, menuSeparador });
            }
            else
                menu.MenuItems.AddRange(new MenuItem[] { MenuVisualizarCalculo, menuSeparador });
            base.OnContextMenu(menu);
        }

        private void OnMenuVisualizarCalculo(object sender, EventArgs e)
        {
            ExibeCalculo();
        }

        private void OnMenuVisualizarTodas(object sender, EventArgs e)
        {
            ExibeCalculo(true);
        }

        /// <summary>
        /// Acts only when exactly one row is selected. The grid must sit directly inside the
        /// matching user control, otherwise nothing is opened. If the show call throws, the wait
        /// cursor is not reset.
        /// </summary>
        private void ExibeCalculo(bool multiEmpresa = false)
        {
            this.FindForm().Cursor = Cursors.WaitCursor;
            int[] lista = GridControl.GetSelectedRows();
            if (lista.Length == 1)
            {
                CalculoBeneficio calculoBeneficio = GridControl.GetDataSourceFromRow(lista[0]) as CalculoBeneficio;
                if (calculoBeneficio != null)
                {
                    var beneficioEditor = this.Parent as CalculoBeneficioUserControl;
                    if (beneficioEditor != null)
                        beneficioEditor.MostraCalculoBeneficio(calculoBeneficio, multiEmpresa);
                }
                else
                {
                    CalculoBeneficioAcrescimo calculoAcrescimo = GridControl.GetDataSourceFromRow(lista[0]) as CalculoBeneficioAcrescimo;
                    if (calculoAcrescimo != null)
                    {
                        var acrescimoEditor = this.Parent as CalculoAcrescimoUserControl;
                        if (acrescimoEditor != null)
                            acrescimoEditor.MostraCalculoBeneficio(calculoAcrescimo, multiEmpresa);
                    }
                }
            }
            this.FindForm().Cursor = Cursors.Default;
        }
    }
}
