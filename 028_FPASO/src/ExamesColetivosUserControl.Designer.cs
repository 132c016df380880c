namespace FPASO
{
    partial class ExamesColetivosUserControl
    {
        private System.Windows.Forms.DataGridViewTextBoxColumn funcionariosColumn;

        private void InitializeComponent()
        {
            this.funcionariosColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();
            //
            // funcionariosColumn
            //
            this.funcionariosColumn.HeaderText = "Empregados";
            this.funcionariosColumn.FillWeight = 150;
            this.ExamesGrid.Columns.Add(this.funcionariosColumn);
            //
            // ExamesColetivosUserControl
            //
            this.Name = "ExamesColetivosUserControl";
            this.ResumeLayout(false);
        }
    }
}
