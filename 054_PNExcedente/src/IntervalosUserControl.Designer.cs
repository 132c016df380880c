namespace PNExcedente
{
    partial class IntervalosUserControl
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
            this.situacaoTextBox = new WK.Radar.Windows.SituacaoTextBox();
            this.limiteTextBox = new WK.Windows.Forms.HoraTextBox();
            this.intervalosGrid = new WK.Windows.Forms.WKGrid();
            this.intervaloGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.situacaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.hrBancoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.segundaSituacaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.limiteCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.situacaoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.itensEditor = new WK.Windows.Forms.ItensEditor();
            this.converterCheckBox = new System.Windows.Forms.CheckBox();
            this.horaSegundaSituacaoTextBox = new WK.Windows.Forms.HoraTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.segundaSituacaoTextBox = new WK.Radar.Windows.SituacaoTextBox();
            this.segundaSituacaoToolTipLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.intervalosGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Limite:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Situação:";
            // 
            // removerButton
            // 
            this.removerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.removerButton.Location = new System.Drawing.Point(507, 197);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.TabIndex = 13;
            this.removerButton.Text = "&Remover";
            this.removerButton.UseVisualStyleBackColor = true;
            // 
            // alterarButton
            // 
            this.alterarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.alterarButton.Location = new System.Drawing.Point(426, 197);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.TabIndex = 12;
            this.alterarButton.Text = "A&lterar";
            this.alterarButton.UseVisualStyleBackColor = true;
            // 
            // adicionarButton
            // 
            this.adicionarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.adicionarButton.Location = new System.Drawing.Point(345, 197);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.TabIndex = 11;
            this.adicionarButton.Text = "Adicionar";
            this.adicionarButton.UseVisualStyleBackColor = true;
            // 
            // situacaoToolTipLabel
            // 
            this.situacaoToolTipLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.situacaoToolTipLabel.AutoSize = true;
            this.situacaoToolTipLabel.Location = new System.Drawing.Point(202, 131);
            this.situacaoToolTipLabel.Name = "situacaoToolTipLabel";
            this.situacaoToolTipLabel.Size = new System.Drawing.Size(0, 13);
            this.situacaoToolTipLabel.TabIndex = 5;
            // 
            // situacaoTextBox
            // 
            this.situacaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.situacaoTextBox.DescricaoLabel = this.situacaoToolTipLabel;
            this.situacaoTextBox.GeneroMasculino = false;
            this.situacaoTextBox.Location = new System.Drawing.Point(150, 124);
            this.situacaoTextBox.Name = "situacaoTextBox";
            this.situacaoTextBox.Size = new System.Drawing.Size(45, 20);
            this.situacaoTextBox.TabIndex = 4;
            // 
            // limiteTextBox
            // 
            this.limiteTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.limiteTextBox.Location = new System.Drawing.Point(150, 98);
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
            this.situacaoGridColumn,
            this.hrBancoGridColumn,
            this.segundaSituacaoGridColumn});
            this.intervalosGrid.Location = new System.Drawing.Point(4, 1);
            this.intervalosGrid.Name = "intervalosGrid";
            this.intervalosGrid.Size = new System.Drawing.Size(578, 90);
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
            this.situacaoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.situacaoGridColumn.MappingName = null;
            this.situacaoGridColumn.Text = "Situação";
            // 
            // hrBancoGridColumn
            // 
            this.hrBancoGridColumn.DefaultWidth = 131;
            this.hrBancoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.hrBancoGridColumn.MappingName = "EhHoraDiferenciada";
            this.hrBancoGridColumn.Text = "Percentual H.E. Banco";
            // 
            // segundaSituacaoGridColumn
            // 
            this.segundaSituacaoGridColumn.DefaultWidth = 120;
            this.segundaSituacaoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.segundaSituacaoGridColumn.MappingName = "TemSegundaSituacao";
            this.segundaSituacaoGridColumn.Text = "Segunda Situação";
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
            // itensEditor
            // 
            this.itensEditor.AdicionarButton = this.adicionarButton;
            this.itensEditor.AlterarButton = this.alterarButton;
            this.itensEditor.Grid = this.intervalosGrid;
            this.itensEditor.RemoverButton = this.removerButton;
            this.itensEditor.TipoDadoEdicao = typeof(WK.Radar.Ponto.Objetos.IntervaloRegra);
            this.itensEditor.Acao += new WK.Windows.Forms.ItensEditorEventHandler(this.itensEditor_Acao);
            // 
            // converterCheckBox
            // 
            this.converterCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.converterCheckBox.AutoSize = true;
            this.converterCheckBox.Location = new System.Drawing.Point(10, 183);
            this.converterCheckBox.Name = "converterCheckBox";
            this.converterCheckBox.Size = new System.Drawing.Size(251, 17);
            this.converterCheckBox.TabIndex = 10;
            this.converterCheckBox.Text = "Aplicar percentual de H.E. para banco de horas";
            this.converterCheckBox.UseVisualStyleBackColor = true;
            // 
            // horaSegundaSituacaoTextBox
            // 
            this.horaSegundaSituacaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.horaSegundaSituacaoTextBox.Location = new System.Drawing.Point(60, 150);
            this.horaSegundaSituacaoTextBox.Mask = "00:00";
            this.horaSegundaSituacaoTextBox.Name = "horaSegundaSituacaoTextBox";
            this.horaSegundaSituacaoTextBox.PromptChar = '0';
            this.horaSegundaSituacaoTextBox.Size = new System.Drawing.Size(42, 20);
            this.horaSegundaSituacaoTextBox.TabIndex = 7;
            this.horaSegundaSituacaoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 157);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Após as";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(113, 157);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(134, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "do dia considerar situação:";
            // 
            // segundaSituacaoTextBox
            // 
            this.segundaSituacaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.segundaSituacaoTextBox.DescricaoLabel = this.segundaSituacaoToolTipLabel;
            this.segundaSituacaoTextBox.GeneroMasculino = false;
            this.segundaSituacaoTextBox.Location = new System.Drawing.Point(259, 150);
            this.segundaSituacaoTextBox.Name = "segundaSituacaoTextBox";
            this.segundaSituacaoTextBox.Size = new System.Drawing.Size(45, 20);
            this.segundaSituacaoTextBox.TabIndex = 9;
            // 
            // segundaSituacaoToolTipLabel
            // 
            this.segundaSituacaoToolTipLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.segundaSituacaoToolTipLabel.AutoSize = true;
            this.segundaSituacaoToolTipLabel.Location = new System.Drawing.Point(311, 156);
            this.segundaSituacaoToolTipLabel.Name = "segundaSituacaoToolTipLabel";
            this.segundaSituacaoToolTipLabel.Size = new System.Drawing.Size(0, 13);
            this.segundaSituacaoToolTipLabel.TabIndex = 14;
            // 
            // IntervalosUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.segundaSituacaoToolTipLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.horaSegundaSituacaoTextBox);
            this.Controls.Add(this.converterCheckBox);
            this.Controls.Add(this.removerButton);
            this.Controls.Add(this.alterarButton);
            this.Controls.Add(this.adicionarButton);
            this.Controls.Add(this.situacaoToolTipLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.situacaoTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.limiteTextBox);
            this.Controls.Add(this.intervalosGrid);
            this.Controls.Add(this.segundaSituacaoTextBox);
            this.Name = "IntervalosUserControl";
            this.Size = new System.Drawing.Size(585, 224);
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
        private System.Windows.Forms.CheckBox converterCheckBox;
        private WK.Windows.Forms.WKGridColumn hrBancoGridColumn;
        private WK.Windows.Forms.HoraTextBox horaSegundaSituacaoTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private WK.Radar.Windows.SituacaoTextBox segundaSituacaoTextBox;
        private WK.Windows.Forms.WKToolTipLabel segundaSituacaoToolTipLabel;
        private WK.Windows.Forms.WKGridColumn segundaSituacaoGridColumn;
    }
}
