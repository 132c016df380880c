namespace FPDeson
{
    partial class DesoneracaoFilialUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.desoneracoesGrid = new WK.Windows.Forms.WKGrid();
            this.mesAnoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.desoneracoesItensEditor = new WK.Windows.Forms.ItensEditor();
            this.desoneracaoFormDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.filialTituloLabel = new System.Windows.Forms.Label();
            this.filialLabel = new System.Windows.Forms.Label();
            this.mesAnoLabel = new System.Windows.Forms.Label();
            this.mesAnoTextBox = new WK.Windows.Forms.DataTextBox();
            this.adicionarButton = new System.Windows.Forms.Button();
            this.alterarButton = new System.Windows.Forms.Button();
            this.removerButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.desoneracaoPanel = new WK.Windows.Forms.WKPanel();
            ((System.ComponentModel.ISupportInitialize)(this.desoneracoesGrid)).BeginInit();
            this.desoneracaoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // desoneracoesGrid
            // 
            this.desoneracoesGrid.Columns.Add(this.mesAnoGridColumn);
            this.desoneracoesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.desoneracoesGrid.Name = "desoneracoesGrid";
            this.desoneracoesGrid.TabIndex = 1;
            this.desoneracoesGrid.TabStop = false;
            // 
            // mesAnoGridColumn
            // 
            this.mesAnoGridColumn.DefaultWidth = 120;
            this.mesAnoGridColumn.MappingName = "MesAno";
            this.mesAnoGridColumn.Text = "Competência";
            // 
            // desoneracoesItensEditor
            // 
            this.desoneracoesItensEditor.AdicionarButton = this.adicionarButton;
            this.desoneracoesItensEditor.AlterarButton = this.alterarButton;
            this.desoneracoesItensEditor.Grid = this.desoneracoesGrid;
            this.desoneracoesItensEditor.RemoverButton = this.removerButton;
            // 
            // filialTituloLabel
            // 
            this.filialTituloLabel.AutoSize = true;
            this.filialTituloLabel.Location = new System.Drawing.Point(10, 12);
            this.filialTituloLabel.Name = "filialTituloLabel";
            this.filialTituloLabel.Text = "Filial:";
            // 
            // filialLabel
            // 
            this.filialLabel.AutoSize = true;
            this.filialLabel.Location = new System.Drawing.Point(100, 12);
            this.filialLabel.Name = "filialLabel";
            // 
            // mesAnoLabel
            // 
            this.mesAnoLabel.AutoSize = true;
            this.mesAnoLabel.Location = new System.Drawing.Point(10, 40);
            this.mesAnoLabel.Name = "mesAnoLabel";
            this.mesAnoLabel.Text = "Competência:";
            // 
            // mesAnoTextBox
            // 
            this.desoneracaoFormDataBinder.SetBindProperty(this.mesAnoTextBox, "MesAno");
            this.mesAnoTextBox.Location = new System.Drawing.Point(100, 37);
            this.mesAnoTextBox.Name = "mesAnoTextBox";
            this.mesAnoTextBox.Size = new System.Drawing.Size(70, 20);
            this.mesAnoTextBox.TabIndex = 0;
            this.mesAnoTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
            // 
            // adicionarButton
            // 
            this.adicionarButton.Location = new System.Drawing.Point(10, 70);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.TabIndex = 1;
            this.adicionarButton.Text = "Adicionar";
            // 
            // alterarButton
            // 
            this.alterarButton.Location = new System.Drawing.Point(90, 70);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.TabIndex = 2;
            this.alterarButton.Text = "A&lterar";
            // 
            // removerButton
            // 
            this.removerButton.Location = new System.Drawing.Point(170, 70);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.TabIndex = 3;
            this.removerButton.Text = "&Remover";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(300, 70);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // desoneracaoPanel
            // 
            this.desoneracaoPanel.Controls.Add(this.filialTituloLabel);
            this.desoneracaoPanel.Controls.Add(this.filialLabel);
            this.desoneracaoPanel.Controls.Add(this.mesAnoLabel);
            this.desoneracaoPanel.Controls.Add(this.mesAnoTextBox);
            this.desoneracaoPanel.Controls.Add(this.adicionarButton);
            this.desoneracaoPanel.Controls.Add(this.alterarButton);
            this.desoneracaoPanel.Controls.Add(this.removerButton);
            this.desoneracaoPanel.Controls.Add(this.okButton);
            this.desoneracaoPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.desoneracaoPanel.Name = "desoneracaoPanel";
            this.desoneracaoPanel.Size = new System.Drawing.Size(600, 100);
            this.desoneracaoPanel.TabIndex = 0;
            // 
            // DesoneracaoFilialUserControl
            // 
            this.Controls.Add(this.desoneracoesGrid);
            this.Controls.Add(this.desoneracaoPanel);
            this.Name = "DesoneracaoFilialUserControl";
            this.Size = new System.Drawing.Size(600, 300);
            ((System.ComponentModel.ISupportInitialize)(this.desoneracoesGrid)).EndInit();
            this.desoneracaoPanel.ResumeLayout(false);
            this.desoneracaoPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private WK.Windows.Forms.WKGrid desoneracoesGrid;
        private WK.Windows.Forms.WKGridColumn mesAnoGridColumn;
        private WK.Windows.Forms.ItensEditor desoneracoesItensEditor;
        private WK.Windows.Forms.FormDataBinder desoneracaoFormDataBinder;
        private System.Windows.Forms.Label filialTituloLabel;
        private System.Windows.Forms.Label filialLabel;
        private System.Windows.Forms.Label mesAnoLabel;
        private WK.Windows.Forms.DataTextBox mesAnoTextBox;
        private System.Windows.Forms.Button adicionarButton;
        private System.Windows.Forms.Button alterarButton;
        private System.Windows.Forms.Button removerButton;
        private System.Windows.Forms.Button okButton;
        private WK.Windows.Forms.WKPanel desoneracaoPanel;
    }
}
