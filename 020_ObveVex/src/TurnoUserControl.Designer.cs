namespace ObveVex
{
    partial class TurnoUserControl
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.inicioTextBox = new WK.Windows.Forms.HoraTextBox();
            this.fimTextBox = new WK.Windows.Forms.HoraTextBox();
            this.aposInicioTextBox = new WK.Windows.Forms.HoraTextBox();
            this.antesFimTextBox = new WK.Windows.Forms.HoraTextBox();
            this.preAssinalarInicioCheckBox = new System.Windows.Forms.CheckBox();
            this.preAssinalarFimCheckBox = new System.Windows.Forms.CheckBox();
            this.adicionarButton = new WK.Windows.Forms.WKButton();
            this.alterarButton = new WK.Windows.Forms.WKButton();
            this.removerButton = new WK.Windows.Forms.WKButton();
            this.turnosGrid = new WK.Windows.Forms.WKGrid();
            this.inicioGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.fimGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.preAssinalarGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.itensEditor = new WK.Windows.Forms.ItensEditor();
            ((System.ComponentModel.ISupportInitialize)(this.turnosGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 137);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "Início:";
            // 
            // inicioTextBox
            // 
            this.inicioTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.inicioTextBox.Location = new System.Drawing.Point(50, 134);
            this.inicioTextBox.Mask = "00:00";
            this.inicioTextBox.Name = "inicioTextBox";
            this.inicioTextBox.PromptChar = '0';
            this.inicioTextBox.Size = new System.Drawing.Size(40, 20);
            this.inicioTextBox.TabIndex = 2;
            this.inicioTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(100, 137);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "Fim:";
            // 
            // fimTextBox
            // 
            this.fimTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fimTextBox.Location = new System.Drawing.Point(130, 134);
            this.fimTextBox.Mask = "00:00";
            this.fimTextBox.Name = "fimTextBox";
            this.fimTextBox.PromptChar = '0';
            this.fimTextBox.Size = new System.Drawing.Size(40, 20);
            this.fimTextBox.TabIndex = 4;
            this.fimTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 163);
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = "Após início:";
            // 
            // aposInicioTextBox
            // 
            this.aposInicioTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.aposInicioTextBox.Location = new System.Drawing.Point(75, 160);
            this.aposInicioTextBox.Mask = "00:00";
            this.aposInicioTextBox.Name = "aposInicioTextBox";
            this.aposInicioTextBox.PromptChar = '0';
            this.aposInicioTextBox.Size = new System.Drawing.Size(40, 20);
            this.aposInicioTextBox.TabIndex = 6;
            this.aposInicioTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(125, 163);
            this.label4.Name = "label4";
            this.label4.TabIndex = 7;
            this.label4.Text = "Antes fim:";
            // 
            // antesFimTextBox
            // 
            this.antesFimTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.antesFimTextBox.Location = new System.Drawing.Point(190, 160);
            this.antesFimTextBox.Mask = "00:00";
            this.antesFimTextBox.Name = "antesFimTextBox";
            this.antesFimTextBox.PromptChar = '0';
            this.antesFimTextBox.Size = new System.Drawing.Size(40, 20);
            this.antesFimTextBox.TabIndex = 8;
            this.antesFimTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // preAssinalarInicioCheckBox
            // 
            this.preAssinalarInicioCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.preAssinalarInicioCheckBox.AutoSize = true;
            this.preAssinalarInicioCheckBox.Location = new System.Drawing.Point(180, 136);
            this.preAssinalarInicioCheckBox.Name = "preAssinalarInicioCheckBox";
            this.preAssinalarInicioCheckBox.TabIndex = 9;
            this.preAssinalarInicioCheckBox.Text = "Pré-assinalar início";
            this.preAssinalarInicioCheckBox.UseVisualStyleBackColor = true;
            // 
            // preAssinalarFimCheckBox
            // 
            this.preAssinalarFimCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.preAssinalarFimCheckBox.AutoSize = true;
            this.preAssinalarFimCheckBox.Location = new System.Drawing.Point(320, 136);
            this.preAssinalarFimCheckBox.Name = "preAssinalarFimCheckBox";
            this.preAssinalarFimCheckBox.TabIndex = 10;
            this.preAssinalarFimCheckBox.Text = "Pré-assinalar fim";
            this.preAssinalarFimCheckBox.UseVisualStyleBackColor = true;
            // 
            // adicionarButton
            // 
            this.adicionarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.adicionarButton.Location = new System.Drawing.Point(232, 158);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.TabIndex = 11;
            this.adicionarButton.Text = "Adicionar";
            this.adicionarButton.UseVisualStyleBackColor = true;
            // 
            // alterarButton
            // 
            this.alterarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.alterarButton.Location = new System.Drawing.Point(313, 158);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.TabIndex = 12;
            this.alterarButton.Text = "A&lterar";
            this.alterarButton.UseVisualStyleBackColor = true;
            // 
            // removerButton
            // 
            this.removerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.removerButton.Location = new System.Drawing.Point(394, 158);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.TabIndex = 13;
            this.removerButton.Text = "&Remover";
            this.removerButton.UseVisualStyleBackColor = true;
            // 
            // turnosGrid
            // 
            this.turnosGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.turnosGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.inicioGridColumn,
            this.fimGridColumn,
            this.preAssinalarGridColumn});
            this.turnosGrid.Location = new System.Drawing.Point(3, 3);
            this.turnosGrid.Name = "turnosGrid";
            this.turnosGrid.Size = new System.Drawing.Size(466, 125);
            this.turnosGrid.TabIndex = 0;
            this.turnosGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.turnosGrid_LoadCellStyle);
            // 
            // inicioGridColumn
            // 
            this.inicioGridColumn.DefaultWidth = 80;
            this.inicioGridColumn.MappingName = null;
            this.inicioGridColumn.Text = "Início";
            // 
            // fimGridColumn
            // 
            this.fimGridColumn.DefaultWidth = 80;
            this.fimGridColumn.MappingName = null;
            this.fimGridColumn.Text = "Fim";
            // 
            // preAssinalarGridColumn
            // 
            this.preAssinalarGridColumn.DefaultWidth = 150;
            this.preAssinalarGridColumn.MappingName = null;
            this.preAssinalarGridColumn.Text = "Pré-assinalado";
            // 
            // itensEditor
            // 
            this.itensEditor.AdicionarButton = this.adicionarButton;
            this.itensEditor.AlterarButton = this.alterarButton;
            this.itensEditor.Grid = this.turnosGrid;
            this.itensEditor.RemoverButton = this.removerButton;
            this.itensEditor.TipoDadoEdicao = typeof(WK.Radar.Objetos.TurnoHorario);
            this.itensEditor.Acao += new WK.Windows.Forms.ItensEditorEventHandler(this.itensEditor_Acao);
            // 
            // TurnoUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.inicioTextBox);
            this.Controls.Add(this.fimTextBox);
            this.Controls.Add(this.aposInicioTextBox);
            this.Controls.Add(this.antesFimTextBox);
            this.Controls.Add(this.preAssinalarInicioCheckBox);
            this.Controls.Add(this.preAssinalarFimCheckBox);
            this.Controls.Add(this.adicionarButton);
            this.Controls.Add(this.alterarButton);
            this.Controls.Add(this.removerButton);
            this.Controls.Add(this.turnosGrid);
            this.Name = "TurnoUserControl";
            this.Size = new System.Drawing.Size(472, 185);
            ((System.ComponentModel.ISupportInitialize)(this.turnosGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private WK.Windows.Forms.HoraTextBox inicioTextBox;
        private WK.Windows.Forms.HoraTextBox fimTextBox;
        private WK.Windows.Forms.HoraTextBox aposInicioTextBox;
        private WK.Windows.Forms.HoraTextBox antesFimTextBox;
        private System.Windows.Forms.CheckBox preAssinalarInicioCheckBox;
        private System.Windows.Forms.CheckBox preAssinalarFimCheckBox;
        private WK.Windows.Forms.WKButton adicionarButton;
        private WK.Windows.Forms.WKButton alterarButton;
        private WK.Windows.Forms.WKButton removerButton;
        private WK.Windows.Forms.WKGrid turnosGrid;
        private WK.Windows.Forms.WKGridColumn inicioGridColumn;
        private WK.Windows.Forms.WKGridColumn fimGridColumn;
        private WK.Windows.Forms.WKGridColumn preAssinalarGridColumn;
        private WK.Windows.Forms.ItensEditor itensEditor;
    }
}
