/*
 * Builds the layout of the gross revenue editor: a grid of revenue rows docked at the top, a
 * splitter, and a panel filling the rest with the competency, Anexo IV revenue, total revenue and
 * factor boxes plus add, change and remove buttons. The form data binder ties each box to a
 * ReceitaBruta property by name. The items editor links the grid to the three buttons. The form
 * validator groups three required-field checks with one custom check whose handler is in the other
 * part of the class.
 */
namespace FPRecBruta
{
    partial class ReceitaBrutaUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Reached whether or not disposing is true, so the base UserControl cleanup always
            // runs.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.receitasBrutasGrid = new WK.Windows.Forms.WKGrid();
            this.mesAnoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.receitaBrutaGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.exclusoesGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.fatorGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.receitasBrutasItensEditor = new WK.Windows.Forms.ItensEditor();
            this.adicionarButton = new System.Windows.Forms.Button();
            this.alterarButton = new System.Windows.Forms.Button();
            this.removerButton = new System.Windows.Forms.Button();
            this.receitaBrutaFormDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.horzSplitter = new WK.Windows.Forms.WKSplitter();
            this.fatorTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.receitaBrutaTotalTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.receitaBrutaTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.mesAnoTextBox = new WK.Windows.Forms.DataTextBox();
            this.receitaBrutaFormValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.competenciaRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.receitaBrutaRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.aliquotaRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.receitasBrutasCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.receitaBrutaPanel = new WK.Windows.Forms.WKPanel();
            ((System.ComponentModel.ISupportInitialize)(this.receitasBrutasGrid)).BeginInit();
            this.receitaBrutaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // receitaBrutaFormDataBinder
            // 
            this.receitaBrutaFormDataBinder.SetBindActions(this.receitasBrutasGrid, WK.Windows.Forms.DataBindActions.None);
            this.receitaBrutaFormDataBinder.SetBindFormat(this.receitasBrutasGrid, WK.Windows.Forms.DataBindFormat.ToDataSource);
            this.receitaBrutaFormDataBinder.SetBindProperty(this.receitasBrutasGrid, null);
            // 
            // receitasBrutasGrid
            // 
            this.receitasBrutasGrid.Columns.Add(this.mesAnoGridColumn);
            this.receitasBrutasGrid.Columns.Add(this.receitaBrutaGridColumn);
            this.receitasBrutasGrid.Columns.Add(this.exclusoesGridColumn);
            this.receitasBrutasGrid.Columns.Add(this.fatorGridColumn);
            this.receitasBrutasGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.receitasBrutasGrid.Location = new System.Drawing.Point(0, 0);
            this.receitasBrutasGrid.Name = "receitasBrutasGrid";
            this.receitasBrutasGrid.Size = new System.Drawing.Size(763, 141);
            this.receitasBrutasGrid.TabIndex = 0;
            this.receitasBrutasGrid.TabStop = false;
            this.receitasBrutasGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.receitasBrutasGrid_LoadCellStyle);
            // 
            // mesAnoGridColumn
            // 
            this.mesAnoGridColumn.DefaultWidth = 90;
            this.mesAnoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.mesAnoGridColumn.MappingName = "MesAno";
            this.mesAnoGridColumn.Text = "Competência";
            // 
            // receitaBrutaGridColumn
            // 
            this.receitaBrutaGridColumn.DefaultWidth = 160;
            this.receitaBrutaGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.receitaBrutaGridColumn.MappingName = "ReceitaBrutaAnexoIV";
            this.receitaBrutaGridColumn.Text = "Receita Bruta Anexo IV";
            // 
            // exclusoesGridColumn
            // 
            this.exclusoesGridColumn.DefaultWidth = 160;
            this.exclusoesGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.exclusoesGridColumn.MappingName = "ReceitaBrutaTotal";
            this.exclusoesGridColumn.Text = "Receita Bruta Total";
            // 
            // fatorGridColumn
            // 
            this.fatorGridColumn.DefaultWidth = 60;
            this.fatorGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.fatorGridColumn.MappingName = null;
            this.fatorGridColumn.Text = "Fator";
            // 
            // receitasBrutasItensEditor
            // 
            this.receitasBrutasItensEditor.AdicionarButton = this.adicionarButton;
            this.receitasBrutasItensEditor.AlterarButton = this.alterarButton;
            this.receitasBrutasItensEditor.Grid = this.receitasBrutasGrid;
            this.receitasBrutasItensEditor.RemoverButton = this.removerButton;
            this.receitasBrutasItensEditor.TipoDadoEdicao = null;
            // 
            // adicionarButton
            // 
            this.adicionarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); this.receitaBrutaFormDataBinder.SetBindActions(this.adicionarButton, WK.Windows.Forms.DataBindActions.None);
            this.receitaBrutaFormDataBinder.SetBindFormat(this.adicionarButton, WK.Windows.Forms.DataBindFormat.ToDataSource);
            this.receitaBrutaFormDataBinder.SetBindProperty(this.adicionarButton, null);
            this.adicionarButton.Location = new System.Drawing.Point(524, 113);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.TabIndex = 22;
            this.adicionarButton.Text = "Adicionar";
            // 
            // alterarButton
            // 
            this.alterarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); this.receitaBrutaFormDataBinder.SetBindActions(this.alterarButton, WK.Windows.Forms.DataBindActions.None);
            this.receitaBrutaFormDataBinder.SetBindFormat(this.alterarButton, WK.Windows.Forms.DataBindFormat.ToDataSource);
            this.receitaBrutaFormDataBinder.SetBindProperty(this.alterarButton, null);
            this.alterarButton.Location = new System.Drawing.Point(604, 113);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.TabIndex = 23;
            this.alterarButton.Text = "A&lterar";
            // 
            // removerButton
            // 
            this.removerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); this.receitaBrutaFormDataBinder.SetBindActions(this.removerButton, WK.Windows.Forms.DataBindActions.None);
            this.receitaBrutaFormDataBinder.SetBindFormat(this.removerButton, WK.Windows.Forms.DataBindFormat.ToDataSource);
            this.receitaBrutaFormDataBinder.SetBindProperty(this.removerButton, null);
            this.removerButton.Location = new System.Drawing.Point(684, 113);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.TabIndex = 24;
            this.removerButton.Text = "&Remover";
            // 
            // label1
            // 
            this.label1.AutoSize = true; this.receitaBrutaFormDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.None);
            this.receitaBrutaFormDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.ToDataSource);
            this.receitaBrutaFormDataBinder.SetBindProperty(this.label1, null);
            this.label1.Location = new System.Drawing.Point(14, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Competência:";
            // 
            // label2
            // 
            this.label2.AutoSize = true; this.receitaBrutaFormDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.None);
            this.receitaBrutaFormDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.ToDataSource);
            this.receitaBrutaFormDataBinder.SetBindProperty(this.label2, null);
            this.label2.Location = new System.Drawing.Point(14, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(208, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Receita Bruta das Atividades do Anexo IV:";
            // 
            // label4
            // 
            this.label4.AutoSize = true; this.receitaBrutaFormDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.None);
            this.receitaBrutaFormDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.ToDataSource);
            this.receitaBrutaFormDataBinder.SetBindProperty(this.label4, null);
            this.label4.Location = new System.Drawing.Point(14, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(102, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Receita Bruta Total:";
            // 
            // label9
            // 
            this.label9.AutoSize = true; this.receitaBrutaFormDataBinder.SetBindActions(this.label9, WK.Windows.Forms.DataBindActions.None);
            this.receitaBrutaFormDataBinder.SetBindFormat(this.label9, WK.Windows.Forms.DataBindFormat.ToDataSource);
            this.receitaBrutaFormDataBinder.SetBindProperty(this.label9, null);
            this.label9.Location = new System.Drawing.Point(14, 101);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "Fator:";
            // 
            // label10
            // 
            this.label10.AutoSize = true; this.receitaBrutaFormDataBinder.SetBindActions(this.label10, WK.Windows.Forms.DataBindActions.None);
            this.receitaBrutaFormDataBinder.SetBindFormat(this.label10, WK.Windows.Forms.DataBindFormat.ToDataSource);
            this.receitaBrutaFormDataBinder.SetBindProperty(this.label10, null);
            this.label10.Location = new System.Drawing.Point(384, 103);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(15, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "%";
            // 
            // horzSplitter
            // 
            this.receitaBrutaFormDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.None);
            this.receitaBrutaFormDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.ToDataSource);
            this.receitaBrutaFormDataBinder.SetBindProperty(this.horzSplitter, null);
            this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.horzSplitter.Location = new System.Drawing.Point(0, 141);
            this.horzSplitter.Name = "horzSplitter";
            this.horzSplitter.Size = new System.Drawing.Size(763, 3);
            this.horzSplitter.TabIndex = 1;
            this.horzSplitter.TabStop = false;
            // 
            // fatorTextBox
            // 
            this.receitaBrutaFormDataBinder.SetBindActions(this.fatorTextBox, WK.Windows.Forms.DataBindActions.None);
            this.receitaBrutaFormDataBinder.SetBindFormat(this.fatorTextBox, WK.Windows.Forms.DataBindFormat.ToDataSource);
            this.receitaBrutaFormDataBinder.SetBindProperty(this.fatorTextBox, "Fator");
            this.fatorTextBox.CasasDecimais = ((byte)(2));
            this.fatorTextBox.Location = new System.Drawing.Point(278, 96);
            this.fatorTextBox.MaximoInteiros = 14;
            this.fatorTextBox.Name = "fatorTextBox";
            this.fatorTextBox.Size = new System.Drawing.Size(100, 20);
            this.fatorTextBox.TabIndex = 9;
            this.fatorTextBox.Text = "0,00";
            this.fatorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // receitaBrutaTotalTextBox
            // 
            this.receitaBrutaFormDataBinder.SetBindActions(this.receitaBrutaTotalTextBox, WK.Windows.Forms.DataBindActions.None);
            this.receitaBrutaFormDataBinder.SetBindFormat(this.receitaBrutaTotalTextBox, WK.Windows.Forms.DataBindFormat.ToDataSource);
            this.receitaBrutaFormDataBinder.SetBindProperty(this.receitaBrutaTotalTextBox, "ReceitaBrutaTotal");
            this.receitaBrutaTotalTextBox.CasasDecimais = ((byte)(2));
            this.receitaBrutaTotalTextBox.Location = new System.Drawing.Point(278, 70);
            this.receitaBrutaTotalTextBox.MaximoInteiros = 14;
            this.receitaBrutaTotalTextBox.Name = "receitaBrutaTotalTextBox";
            this.receitaBrutaTotalTextBox.Size = new System.Drawing.Size(100, 20);
            this.receitaBrutaTotalTextBox.TabIndex = 4;
            this.receitaBrutaTotalTextBox.Text = "0,00";
            this.receitaBrutaTotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.receitaBrutaTotalTextBox.Validated += new System.EventHandler(this.receitasTextBox_Validated);
            // 
            // receitaBrutaTextBox
            // 
            this.receitaBrutaFormDataBinder.SetBindActions(this.receitaBrutaTextBox, WK.Windows.Forms.DataBindActions.None);
            this.receitaBrutaFormDataBinder.SetBindFormat(this.receitaBrutaTextBox, WK.Windows.Forms.DataBindFormat.ToDataSource);
            this.receitaBrutaFormDataBinder.SetBindProperty(this.receitaBrutaTextBox, "ReceitaBrutaAnexoIV");
            this.receitaBrutaTextBox.CasasDecimais = ((byte)(2));
            this.receitaBrutaTextBox.Location = new System.Drawing.Point(278, 44);
            this.receitaBrutaTextBox.MaximoInteiros = 14;
            this.receitaBrutaTextBox.Name = "receitaBrutaTextBox";
            this.receitaBrutaTextBox.Size = new System.Drawing.Size(100, 20);
            this.receitaBrutaTextBox.TabIndex = 2;
            this.receitaBrutaTextBox.Text = "0,00";
            this.receitaBrutaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.receitaBrutaTextBox.Validated += new System.EventHandler(this.receitasTextBox_Validated);
            // 
            // mesAnoTextBox
            // 
            this.receitaBrutaFormDataBinder.SetBindActions(this.mesAnoTextBox, WK.Windows.Forms.DataBindActions.None);
            this.receitaBrutaFormDataBinder.SetBindFormat(this.mesAnoTextBox, WK.Windows.Forms.DataBindFormat.ToDataSource);
            this.receitaBrutaFormDataBinder.SetBindProperty(this.mesAnoTextBox, "MesAno");
            this.mesAnoTextBox.Location = new System.Drawing.Point(278, 18);
            this.mesAnoTextBox.Name = "mesAnoTextBox";
            this.mesAnoTextBox.Size = new System.Drawing.Size(100, 20);
            this.mesAnoTextBox.TabIndex = 0;
            this.mesAnoTextBox.Text = "00/0000";
            this.mesAnoTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
            // 
            // receitaBrutaFormValidator
            // 
            this.receitaBrutaFormValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.competenciaRequiredFieldValidator,
            this.receitaBrutaRequiredFieldValidator,
            this.aliquotaRequiredFieldValidator,
            this.receitasBrutasCustomValidator});
            // 
            // competenciaRequiredFieldValidator
            // 
            this.competenciaRequiredFieldValidator.ControlToValidate = this.mesAnoTextBox;
            this.competenciaRequiredFieldValidator.CustomMessage = false;
            this.competenciaRequiredFieldValidator.Enabled = true;
            this.competenciaRequiredFieldValidator.ErrorMessage = "Competência deve ser informada.";
            // 
            // receitaBrutaRequiredFieldValidator
            // 
            this.receitaBrutaRequiredFieldValidator.ControlToValidate = this.receitaBrutaTextBox;
            this.receitaBrutaRequiredFieldValidator.CustomMessage = false;
            this.receitaBrutaRequiredFieldValidator.Enabled = true;
            this.receitaBrutaRequiredFieldValidator.ErrorMessage = "Receita Bruta deve ser informada.";
            // 
            // aliquotaRequiredFieldValidator
            // 
            this.aliquotaRequiredFieldValidator.ControlToValidate = this.fatorTextBox;
            this.aliquotaRequiredFieldValidator.CustomMessage = false;
            this.aliquotaRequiredFieldValidator.Enabled = true;
            this.aliquotaRequiredFieldValidator.ErrorMessage = "Alíquota do Imposto deve ser informada.";
            // 
            // receitasBrutasCustomValidator
            // 
            this.receitasBrutasCustomValidator.ControlToValidate = null;
            this.receitasBrutasCustomValidator.CustomMessage = false;
            this.receitasBrutasCustomValidator.Enabled = true;
            this.receitasBrutasCustomValidator.ErrorMessage = null;
            this.receitasBrutasCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.receitaBrutaCustomValidator_CustomValidation);
            // 
            // receitaBrutaPanel
            // 
            this.receitaBrutaPanel.Controls.Add(this.alterarButton);
            this.receitaBrutaPanel.Controls.Add(this.removerButton);
            this.receitaBrutaPanel.Controls.Add(this.adicionarButton);
            this.receitaBrutaPanel.Controls.Add(this.label10);
            this.receitaBrutaPanel.Controls.Add(this.label9);
            this.receitaBrutaPanel.Controls.Add(this.label4);
            this.receitaBrutaPanel.Controls.Add(this.label2);
            this.receitaBrutaPanel.Controls.Add(this.label1);
            this.receitaBrutaPanel.Controls.Add(this.fatorTextBox);
            this.receitaBrutaPanel.Controls.Add(this.receitaBrutaTotalTextBox);
            this.receitaBrutaPanel.Controls.Add(this.receitaBrutaTextBox);
            this.receitaBrutaPanel.Controls.Add(this.mesAnoTextBox);
            this.receitaBrutaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.receitaBrutaPanel.Location = new System.Drawing.Point(0, 144);
            this.receitaBrutaPanel.MinimumSize = new System.Drawing.Size(0, 140);
            this.receitaBrutaPanel.Name = "receitaBrutaPanel";
            this.receitaBrutaPanel.Size = new System.Drawing.Size(763, 141);
            this.receitaBrutaPanel.TabIndex = 1;
            // 
            // ReceitaBrutaUserControl
            // 
            this.receitaBrutaFormDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.None);
            this.receitaBrutaFormDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.ToDataSource);
            this.receitaBrutaFormDataBinder.SetBindProperty(this, null);
            this.Controls.Add(this.receitaBrutaPanel);
            this.Controls.Add(this.horzSplitter);
            this.Controls.Add(this.receitasBrutasGrid);
            this.Name = "ReceitaBrutaUserControl";
            this.Size = new System.Drawing.Size(763, 285);
            ((System.ComponentModel.ISupportInitialize)(this.receitasBrutasGrid)).EndInit();
            this.receitaBrutaPanel.ResumeLayout(false);
            this.receitaBrutaPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private WK.Windows.Forms.WKGrid receitasBrutasGrid;
        private WK.Windows.Forms.ItensEditor receitasBrutasItensEditor;
        private WK.Windows.Forms.FormDataBinder receitaBrutaFormDataBinder;
        private WK.Windows.Forms.WKGridColumn mesAnoGridColumn;
        private WK.Windows.Forms.WKGridColumn receitaBrutaGridColumn;
        /// <summary>
        /// Despite its name, this column shows ReceitaBrutaTotal.
        /// </summary>
        private WK.Windows.Forms.WKGridColumn exclusoesGridColumn;
        /// <summary>
        /// Has no mapping name; its cell text is written by receitasBrutasGrid_LoadCellStyle from
        /// the row's Fator.
        /// </summary>
        private WK.Windows.Forms.WKGridColumn fatorGridColumn;
        private WK.Windows.Forms.Validators.FormValidator receitaBrutaFormValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator competenciaRequiredFieldValidator;
        private System.Windows.Forms.Button adicionarButton;
        private System.Windows.Forms.Button alterarButton;
        private System.Windows.Forms.Button removerButton;
        private WK.Windows.Forms.DataTextBox mesAnoTextBox;
        private WK.Windows.Forms.WKValorTextBox receitaBrutaTextBox;
        private WK.Windows.Forms.WKValorTextBox receitaBrutaTotalTextBox;
        private WK.Windows.Forms.WKValorTextBox fatorTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private WK.Windows.Forms.WKPanel receitaBrutaPanel;
        private WK.Windows.Forms.WKSplitter horzSplitter;
        private WK.Windows.Forms.Validators.RequiredFieldValidator aliquotaRequiredFieldValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator receitaBrutaRequiredFieldValidator;
        /// <summary>
        /// Has no fixed target control or message; its CustomValidation handler sets both when a
        /// check fails.
        /// </summary>
        private WK.Windows.Forms.Validators.CustomValidator receitasBrutasCustomValidator;
    }
}
