namespace FPContab
{
    partial class ContabilizacaoFilialUserControl
    {
        private System.Windows.Forms.DataGridView filiaisGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn filialColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gradeColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn naoContabilizaColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn juntarColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn situacaoColumn;

        private void InitializeComponent()
        {
            this.filiaisGrid = new System.Windows.Forms.DataGridView();
            this.filialColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gradeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.naoContabilizaColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.juntarColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.situacaoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.filiaisGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // filiaisGrid
            // 
            this.filiaisGrid.AllowUserToAddRows = false;
            this.filiaisGrid.AllowUserToDeleteRows = false;
            this.filiaisGrid.RowHeadersVisible = false;
            this.filiaisGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.filiaisGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.filialColumn, this.dataColumn, this.numeroColumn, this.gradeColumn, this.naoContabilizaColumn, this.juntarColumn, this.situacaoColumn});
            this.filiaisGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filiaisGrid.Name = "filiaisGrid";
            this.filialColumn.HeaderText = "Filial";
            this.filialColumn.ReadOnly = true;
            this.filialColumn.Width = 140;
            this.dataColumn.HeaderText = "Data";
            this.dataColumn.Width = 80;
            this.numeroColumn.HeaderText = "Nº Docto.";
            this.numeroColumn.Width = 70;
            this.gradeColumn.HeaderText = "Grade";
            this.gradeColumn.Width = 50;
            this.naoContabilizaColumn.HeaderText = "Não contabilizar";
            this.naoContabilizaColumn.Width = 90;
            this.juntarColumn.HeaderText = "Agrupar";
            this.juntarColumn.Width = 60;
            this.situacaoColumn.HeaderText = "Situação";
            this.situacaoColumn.ReadOnly = true;
            this.situacaoColumn.Width = 100;
            // 
            // ContabilizacaoFilialUserControl
            // 
            this.Controls.Add(this.filiaisGrid);
            this.Name = "ContabilizacaoFilialUserControl";
            this.Size = new System.Drawing.Size(480, 200);
            ((System.ComponentModel.ISupportInitialize)(this.filiaisGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
