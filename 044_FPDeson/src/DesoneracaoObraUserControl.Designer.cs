namespace FPDeson
{
    partial class DesoneracaoObraUserControl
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
            this.inicioVigenciaGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.reducaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.reducaoLabel = new System.Windows.Forms.Label();
            this.reducaoTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.tipoLabel = new System.Windows.Forms.Label();
            this.tipoComboBox = new WK.Windows.Forms.BaseEnumComboBox();
            this.desoneracoesItensEditor = new WK.Windows.Forms.ItensEditor();
            this.desoneracaoFormDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.filialTituloLabel = new System.Windows.Forms.Label();
            this.filialLabel = new System.Windows.Forms.Label();
            this.inicioVigenciaLabel = new System.Windows.Forms.Label();
            this.inicioVigenciaTextBox = new WK.Windows.Forms.DataTextBox();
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
            this.desoneracoesGrid.Columns.Add(this.inicioVigenciaGridColumn);
            this.desoneracoesGrid.Columns.Add(this.reducaoGridColumn);
            this.desoneracoesGrid.Columns.Add(this.tipoGridColumn);
            this.desoneracoesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.desoneracoesGrid.Name = "desoneracoesGrid";
            this.desoneracoesGrid.TabIndex = 1;
            this.desoneracoesGrid.TabStop = false;
            // 
            // inicioVigenciaGridColumn
            // 
            this.inicioVigenciaGridColumn.DefaultWidth = 120;
            this.inicioVigenciaGridColumn.MappingName = "InicioVigencia";
            this.inicioVigenciaGridColumn.Text = "Início Vigência";
            // 
            // reducaoGridColumn
            // 
            this.reducaoGridColumn.DefaultWidth = 100;
            this.reducaoGridColumn.MappingName = "Reducao";
            this.reducaoGridColumn.Text = "Redução";
            // 
            // tipoGridColumn
            // 
            this.tipoGridColumn.DefaultWidth = 100;
            this.tipoGridColumn.MappingName = "Tipo";
            this.tipoGridColumn.Text = "Tipo";
            // 
            // reducaoLabel
            // 
            this.reducaoLabel.AutoSize = true;
            this.reducaoLabel.Location = new System.Drawing.Point(190, 40);
            this.reducaoLabel.Name = "reducaoLabel";
            this.reducaoLabel.Text = "Redução:";
            // 
            // reducaoTextBox
            // 
            this.desoneracaoFormDataBinder.SetBindProperty(this.reducaoTextBox, "Reducao");
            this.reducaoTextBox.CasasDecimais = ((byte)(2));
            this.reducaoTextBox.Location = new System.Drawing.Point(250, 37);
            this.reducaoTextBox.Name = "reducaoTextBox";
            this.reducaoTextBox.Size = new System.Drawing.Size(80, 20);
            this.reducaoTextBox.TabIndex = 1;
            this.reducaoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tipoLabel
            // 
            this.tipoLabel.AutoSize = true;
            this.tipoLabel.Location = new System.Drawing.Point(350, 40);
            this.tipoLabel.Name = "tipoLabel";
            this.tipoLabel.Text = "Tipo:";
            // 
            // tipoComboBox
            // 
            this.desoneracaoFormDataBinder.SetBindProperty(this.tipoComboBox, "Tipo");
            this.tipoComboBox.EnumType = typeof(WK.Radar.Folha.Objetos.TipoDesoneracao);
            this.tipoComboBox.Location = new System.Drawing.Point(390, 37);
            this.tipoComboBox.Name = "tipoComboBox";
            this.tipoComboBox.Size = new System.Drawing.Size(120, 21);
            this.tipoComboBox.TabIndex = 2;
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
            // inicioVigenciaLabel
            // 
            this.inicioVigenciaLabel.AutoSize = true;
            this.inicioVigenciaLabel.Location = new System.Drawing.Point(10, 40);
            this.inicioVigenciaLabel.Name = "inicioVigenciaLabel";
            this.inicioVigenciaLabel.Text = "Início:";
            // 
            // inicioVigenciaTextBox
            // 
            this.desoneracaoFormDataBinder.SetBindProperty(this.inicioVigenciaTextBox, "InicioVigencia");
            this.inicioVigenciaTextBox.Location = new System.Drawing.Point(100, 37);
            this.inicioVigenciaTextBox.Name = "inicioVigenciaTextBox";
            this.inicioVigenciaTextBox.Size = new System.Drawing.Size(70, 20);
            this.inicioVigenciaTextBox.TabIndex = 0;
            this.inicioVigenciaTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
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
            this.desoneracaoPanel.Controls.Add(this.inicioVigenciaLabel);
            this.desoneracaoPanel.Controls.Add(this.inicioVigenciaTextBox);
            this.desoneracaoPanel.Controls.Add(this.reducaoLabel);
            this.desoneracaoPanel.Controls.Add(this.reducaoTextBox);
            this.desoneracaoPanel.Controls.Add(this.tipoLabel);
            this.desoneracaoPanel.Controls.Add(this.tipoComboBox);
            this.desoneracaoPanel.Controls.Add(this.adicionarButton);
            this.desoneracaoPanel.Controls.Add(this.alterarButton);
            this.desoneracaoPanel.Controls.Add(this.removerButton);
            this.desoneracaoPanel.Controls.Add(this.okButton);
            this.desoneracaoPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.desoneracaoPanel.Name = "desoneracaoPanel";
            this.desoneracaoPanel.Size = new System.Drawing.Size(600, 100);
            this.desoneracaoPanel.TabIndex = 0;
            // 
            // DesoneracaoObraUserControl
            // 
            this.Controls.Add(this.desoneracoesGrid);
            this.Controls.Add(this.desoneracaoPanel);
            this.Name = "DesoneracaoObraUserControl";
            this.Size = new System.Drawing.Size(600, 300);
            ((System.ComponentModel.ISupportInitialize)(this.desoneracoesGrid)).EndInit();
            this.desoneracaoPanel.ResumeLayout(false);
            this.desoneracaoPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private WK.Windows.Forms.WKGrid desoneracoesGrid;
        private WK.Windows.Forms.WKGridColumn inicioVigenciaGridColumn;
        private WK.Windows.Forms.WKGridColumn reducaoGridColumn;
        private WK.Windows.Forms.WKGridColumn tipoGridColumn;
        private System.Windows.Forms.Label reducaoLabel;
        private WK.Windows.Forms.WKValorTextBox reducaoTextBox;
        private System.Windows.Forms.Label tipoLabel;
        private WK.Windows.Forms.BaseEnumComboBox tipoComboBox;
        private WK.Windows.Forms.ItensEditor desoneracoesItensEditor;
        private WK.Windows.Forms.FormDataBinder desoneracaoFormDataBinder;
        private System.Windows.Forms.Label filialTituloLabel;
        private System.Windows.Forms.Label filialLabel;
        private System.Windows.Forms.Label inicioVigenciaLabel;
        private WK.Windows.Forms.DataTextBox inicioVigenciaTextBox;
        private System.Windows.Forms.Button adicionarButton;
        private System.Windows.Forms.Button alterarButton;
        private System.Windows.Forms.Button removerButton;
        private System.Windows.Forms.Button okButton;
        private WK.Windows.Forms.WKPanel desoneracaoPanel;
    }
}
