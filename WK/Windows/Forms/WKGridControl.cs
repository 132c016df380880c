namespace WK.Windows.Forms
{
    using System;
    using Syncfusion.Windows.Forms.Grid;

    /// <summary>The grid control inside a WKGrid; each row's Tag is the record it shows.</summary>
    public class WKGridControl : GridControl
    {
        /// <summary>Each cell's text is asked again (LoadCellStyle) whenever it is painted.</summary>
        public bool ForcarLoadCellStyle { get; set; }

        /// <summary>Whether the control is being created or bound, when it selects its first row by itself.</summary>
        public bool CriandoControle { get; private set; }

        /// <summary>Shows or hides the column from the next reload of its grid.</summary>
        public void MostraColuna(WKGridColumn coluna, bool mostra)
        {
            coluna.Visible = mostra;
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
