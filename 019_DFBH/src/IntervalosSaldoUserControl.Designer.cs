namespace DFBH
{
    partial class IntervalosSaldoUserControl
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.removerButton = new WK.Windows.Forms.WKButton();
            this.alterarButton = new WK.Windows.Forms.WKButton();
            this.adicionarButton = new WK.Windows.Forms.WKButton();
            this.situacaoToolTipLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.limiteTextBox = new WK.Windows.Forms.HoraTextBox();
            this.intervalosGrid = new WK.Windows.Forms.WKGrid();
            this.intervaloGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.situacaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.limiteCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.situacaoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.situacaoTextBox = new WK.Radar.Windows.SituacaoTextBox();
            this.itensEditor = new WK.Windows.Forms.ItensEditor();
            ((System.ComponentModel.ISupportInitialize)(this.intervalosGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 203);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Limite:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 231);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Situação:";
            // 
            // removerButton
            // 
            this.removerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.removerButton.Location = new System.Drawing.Point(437, 236);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.TabIndex = 7;
            this.removerButton.Text = "&Remover";
            this.removerButton.UseVisualStyleBackColor = true;
            // 
            // alterarButton
            // 
            this.alterarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.alterarButton.Location = new System.Drawing.Point(356, 236);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.TabIndex = 6;
            this.alterarButton.Text = "A&lterar";
            this.alterarButton.UseVisualStyleBackColor = true;
            // 
            // adicionarButton
            // 
            this.adicionarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.adicionarButton.Location = new System.Drawing.Point(275, 236);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.TabIndex = 5;
            this.adicionarButton.Text = "Adicionar";
            this.adicionarButton.UseVisualStyleBackColor = true;
            // 
            // situacaoToolTipLabel
            // 
            this.situacaoToolTipLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.situacaoToolTipLabel.AutoSize = true;
            this.situacaoToolTipLabel.Location = new System.Drawing.Point(117, 229);
            this.situacaoToolTipLabel.Name = "situacaoToolTipLabel";
            this.situacaoToolTipLabel.Size = new System.Drawing.Size(0, 13);
            this.situacaoToolTipLabel.TabIndex = 5;
            // 
            // limiteTextBox
            // 
            this.limiteTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.limiteTextBox.Location = new System.Drawing.Point(67, 196);
            this.limiteTextBox.Mask = "000:00";
            this.limiteTextBox.Name = "limiteTextBox";
            this.limiteTextBox.PromptChar = '0';
            this.limiteTextBox.Size = new System.Drawing.Size(45, 20);
            this.limiteTextBox.TabIndex = 2;
            this.limiteTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.limiteTextBox.Tipo = WK.Windows.Forms.TipoHoraTextBox.Duracao;
            // 
            // intervalosGrid
            // 
            this.intervalosGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.intervalosGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.intervaloGridColumn,
            this.situacaoGridColumn});
            this.intervalosGrid.Location = new System.Drawing.Point(3, 3);
            this.intervalosGrid.Name = "intervalosGrid";
            this.intervalosGrid.Size = new System.Drawing.Size(509, 187);
            this.intervalosGrid.TabIndex = 0;
            this.intervalosGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.intervalosGrid_LoadCellStyle);
            // 
            // intervaloGridColumn
            // 
            this.intervaloGridColumn.DefaultWidth = 300;
            this.intervaloGridColumn.MappingName = null;
            this.intervaloGridColumn.Text = "Intervalo";
            // 
            // situacaoGridColumn
            // 
            this.situacaoGridColumn.DefaultWidth = 200;
            this.situacaoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.situacaoGridColumn.MappingName = null;
            this.situacaoGridColumn.Text = "Situação";
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.limiteCustomValidator,
            this.situacaoRequiredFieldValidator});
            // 
            // limiteCustomValidator
            // 
            this.limiteCustomValidator.ControlToValidate = this.limiteTextBox;
            this.limiteCustomValidator.CustomMessage = false;
            this.limiteCustomValidator.Enabled = true;
            this.limiteCustomValidator.ErrorMessage = "O limite informado não pode ser igual a hora início de um intervalo já existente.";
            this.limiteCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.limiteCustomValidator_CustomValidation);
            // 
            // situacaoRequiredFieldValidator
            // 
            this.situacaoRequiredFieldValidator.ControlToValidate = this.situacaoTextBox;
            this.situacaoRequiredFieldValidator.CustomMessage = false;
            this.situacaoRequiredFieldValidator.Enabled = true;
            this.situacaoRequiredFieldValidator.ErrorMessage = "A situação deve ser informada.";
            // 
            // situacaoTextBox
            // 
            this.situacaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.situacaoTextBox.DescricaoLabel = this.situacaoToolTipLabel;
            this.situacaoTextBox.GeneroMasculino = false;
            this.situacaoTextBox.Location = new System.Drawing.Point(67, 224);
            this.situacaoTextBox.Name = "situacaoTextBox";
            this.situacaoTextBox.Size = new System.Drawing.Size(45, 20);
            this.situacaoTextBox.TabIndex = 4;
            // 
            // itensEditor
            // 
            this.itensEditor.AdicionarButton = this.adicionarButton;
            this.itensEditor.AlterarButton = this.alterarButton;
            this.itensEditor.Grid = this.intervalosGrid;
            this.itensEditor.RemoverButton = this.removerButton;
            this.itensEditor.TipoDadoEdicao = typeof(WK.Radar.Objetos.IntervaloSaldo);
            this.itensEditor.Acao += new WK.Windows.Forms.ItensEditorEventHandler(this.itensEditor_Acao);
            // 
            // IntervalosSaldoUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.removerButton);
            this.Controls.Add(this.alterarButton);
            this.Controls.Add(this.adicionarButton);
            this.Controls.Add(this.situacaoToolTipLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.situacaoTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.limiteTextBox);
            this.Controls.Add(this.intervalosGrid);
            this.Name = "IntervalosSaldoUserControl";
            this.Size = new System.Drawing.Size(523, 272);
            ((System.ComponentModel.ISupportInitialize)(this.intervalosGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WK.Windows.Forms.WKGrid intervalosGrid;
        private WK.Windows.Forms.HoraTextBox limiteTextBox;
        private System.Windows.Forms.Label label1;
        private WK.Radar.Windows.SituacaoTextBox situacaoTextBox;
        private System.Windows.Forms.Label label2;
        private WK.Windows.Forms.WKToolTipLabel situacaoToolTipLabel;
        private WK.Windows.Forms.WKButton adicionarButton;
        private WK.Windows.Forms.WKButton alterarButton;
        private WK.Windows.Forms.WKButton removerButton;
        private WK.Windows.Forms.ItensEditor itensEditor;
        private WK.Windows.Forms.WKGridColumn intervaloGridColumn;
        private WK.Windows.Forms.WKGridColumn situacaoGridColumn;
        private WK.Windows.Forms.Validators.FormValidator formValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator situacaoRequiredFieldValidator;
        private WK.Windows.Forms.Validators.CustomValidator limiteCustomValidator;
    }
}
