namespace FPGRFGTS
{
    partial class CriacaoEmissaoForm
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CriacaoEmissaoForm));
            this.label1 = new System.Windows.Forms.Label();
            this.buscarGuiasButton = new WK.Windows.Forms.WKButton();
            this.eventosGroupBox = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tipoGRFGTSComboBox = new WK.Radar.Folha.Windows.TipoGuiaFGTSComboBox();
            this.filiaisDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.filiaisLabel = new System.Windows.Forms.Label();
            this.funcionariosDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.funcionarioLabel = new System.Windows.Forms.Label();
            this.responsavelDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.responsavelLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.periodoFinalTextBox = new WK.Windows.Forms.DataTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.periodoInicialTextBox = new WK.Windows.Forms.DataTextBox();
            this.limparSelecaoButton = new WK.Windows.Forms.WKButton();
            this.matrizTextBox = new WK.Radar.Windows.FilialTextBox();
            this.descricaoFilialLabel = new System.Windows.Forms.Label();
            this.removerEventoButton = new WK.Windows.Forms.WKButton();
            this.eventosGrid = new WK.Windows.Forms.WKGrid();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.dataGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.matrizGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.competenciaGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.filialGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.funcionarioGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.guiaGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.responsavelTextBox = new WK.Radar.Windows.ResponsavelTextBox();
            this.funcionariosTextBox = new WK.Radar.Windows.FuncionarioSelecaoTextBox();
            this.filiaisTextBox = new WK.Radar.Windows.FilialTextBoxSelecaoMultipla();
            this.criarEmissaoButton = new WK.Windows.Forms.WKButton();
            this.cancelarButton = new WK.Windows.Forms.WKButton();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.guiasCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.tipoGRFGTSDocumentoComboBox = new WK.Radar.Folha.Windows.TipoGRFGTSDocumentoCheckableComboBox();
            this.tipoDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.tipoGRFGTSFormatoComboBox = new WK.Radar.Folha.Windows.TipoGRFGTSFormatoCheckableComboBox();
            this.formatoDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.tipoGRFGTSOrdenacaoComboBox = new WK.Radar.Folha.Windows.TipoGRFGTSOrdenacaoCheckableComboBox();
            this.ordenacaoDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.eventosGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventosGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Matriz:";
            // 
            // buscarGuiasButton
            // 
            this.buscarGuiasButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buscarGuiasButton.Location = new System.Drawing.Point(810, 178);
            this.buscarGuiasButton.Name = "buscarGuiasButton";
            this.buscarGuiasButton.Size = new System.Drawing.Size(102, 23);
            this.buscarGuiasButton.TabIndex = 7;
            this.buscarGuiasButton.Text = "&Buscar Guias";
            this.buscarGuiasButton.UseVisualStyleBackColor = true;
            this.buscarGuiasButton.Click += new System.EventHandler(this.buscarEventosButton_Click);
            // 
            // eventosGroupBox
            // 
            this.eventosGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eventosGroupBox.Controls.Add(this.label4);
            this.eventosGroupBox.Controls.Add(this.tipoGRFGTSComboBox);
            this.eventosGroupBox.Controls.Add(this.filiaisDescricaoLabel);
            this.eventosGroupBox.Controls.Add(this.filiaisLabel);
            this.eventosGroupBox.Controls.Add(this.funcionariosDescricaoLabel);
            this.eventosGroupBox.Controls.Add(this.funcionarioLabel);
            this.eventosGroupBox.Controls.Add(this.responsavelDescricaoLabel);
            this.eventosGroupBox.Controls.Add(this.responsavelLabel);
            this.eventosGroupBox.Controls.Add(this.label3);
            this.eventosGroupBox.Controls.Add(this.periodoFinalTextBox);
            this.eventosGroupBox.Controls.Add(this.label2);
            this.eventosGroupBox.Controls.Add(this.periodoInicialTextBox);
            this.eventosGroupBox.Controls.Add(this.limparSelecaoButton);
            this.eventosGroupBox.Controls.Add(this.matrizTextBox);
            this.eventosGroupBox.Controls.Add(this.removerEventoButton);
            this.eventosGroupBox.Controls.Add(this.descricaoFilialLabel);
            this.eventosGroupBox.Controls.Add(this.label1);
            this.eventosGroupBox.Controls.Add(this.buscarGuiasButton);
            this.eventosGroupBox.Controls.Add(this.eventosGrid);
            this.eventosGroupBox.Controls.Add(this.responsavelTextBox);
            this.eventosGroupBox.Controls.Add(this.funcionariosTextBox);
            this.eventosGroupBox.Controls.Add(this.filiaisTextBox);
            this.eventosGroupBox.Location = new System.Drawing.Point(5, 105);
            this.eventosGroupBox.Name = "eventosGroupBox";
            this.eventosGroupBox.Size = new System.Drawing.Size(918, 474);
            this.eventosGroupBox.TabIndex = 6;
            this.eventosGroupBox.TabStop = false;
            this.eventosGroupBox.Text = "Filtro";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 43;
            this.label4.Text = "Tipo:";
            // 
            // tipoGRFGTSComboBox
            // 
            this.tipoGRFGTSComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoGRFGTSComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.tipoGRFGTSComboBox.Filtro = new string[] {
        "CentralizacaoFolha",
        "ConsultarRemuneracao",
        "SaldoRecolher",
        "CentralizacaoFolha",
        "ConsultarRemuneracao",
        "SaldoRecolher",
        "CentralizacaoFolha",
        "ConsultarRemuneracao",
        "SaldoRecolher",
        "CentralizacaoFolha",
        "ConsultarRemuneracao",
        "SaldoRecolher"};
            this.tipoGRFGTSComboBox.FormattingEnabled = true;
            this.tipoGRFGTSComboBox.Location = new System.Drawing.Point(118, 45);
            this.tipoGRFGTSComboBox.Name = "tipoGRFGTSComboBox";
            this.tipoGRFGTSComboBox.Size = new System.Drawing.Size(281, 21);
            this.tipoGRFGTSComboBox.TabIndex = 1;
            // 
            // filiaisDescricaoLabel
            // 
            this.filiaisDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filiaisDescricaoLabel.Location = new System.Drawing.Point(199, 107);
            this.filiaisDescricaoLabel.Name = "filiaisDescricaoLabel";
            this.filiaisDescricaoLabel.Size = new System.Drawing.Size(710, 13);
            this.filiaisDescricaoLabel.TabIndex = 41;
            // 
            // filiaisLabel
            // 
            this.filiaisLabel.AutoSize = true;
            this.filiaisLabel.Location = new System.Drawing.Point(7, 106);
            this.filiaisLabel.Name = "filiaisLabel";
            this.filiaisLabel.Size = new System.Drawing.Size(35, 13);
            this.filiaisLabel.TabIndex = 40;
            this.filiaisLabel.Text = "Filiais:";
            // 
            // funcionariosDescricaoLabel
            // 
            this.funcionariosDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.funcionariosDescricaoLabel.Location = new System.Drawing.Point(196, 134);
            this.funcionariosDescricaoLabel.Name = "funcionariosDescricaoLabel";
            this.funcionariosDescricaoLabel.Size = new System.Drawing.Size(713, 13);
            this.funcionariosDescricaoLabel.TabIndex = 39;
            // 
            // funcionarioLabel
            // 
            this.funcionarioLabel.AutoSize = true;
            this.funcionarioLabel.Location = new System.Drawing.Point(7, 133);
            this.funcionarioLabel.Name = "funcionarioLabel";
            this.funcionarioLabel.Size = new System.Drawing.Size(64, 13);
            this.funcionarioLabel.TabIndex = 38;
            this.funcionarioLabel.Text = "Empregado:";
            // 
            // responsavelDescricaoLabel
            // 
            this.responsavelDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.responsavelDescricaoLabel.Location = new System.Drawing.Point(196, 161);
            this.responsavelDescricaoLabel.Name = "responsavelDescricaoLabel";
            this.responsavelDescricaoLabel.Size = new System.Drawing.Size(713, 13);
            this.responsavelDescricaoLabel.TabIndex = 37;
            // 
            // responsavelLabel
            // 
            this.responsavelLabel.AutoSize = true;
            this.responsavelLabel.Location = new System.Drawing.Point(7, 160);
            this.responsavelLabel.Name = "responsavelLabel";
            this.responsavelLabel.Size = new System.Drawing.Size(72, 13);
            this.responsavelLabel.TabIndex = 36;
            this.responsavelLabel.Text = "Responsável:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(199, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "a";
            // 
            // periodoFinalTextBox
            // 
            this.periodoFinalTextBox.Location = new System.Drawing.Point(218, 72);
            this.periodoFinalTextBox.Name = "periodoFinalTextBox";
            this.periodoFinalTextBox.Size = new System.Drawing.Size(75, 20);
            this.periodoFinalTextBox.TabIndex = 3;
            this.periodoFinalTextBox.Text = "00/0000";
            this.periodoFinalTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Período:";
            // 
            // periodoInicialTextBox
            // 
            this.periodoInicialTextBox.Location = new System.Drawing.Point(118, 72);
            this.periodoInicialTextBox.Name = "periodoInicialTextBox";
            this.periodoInicialTextBox.Size = new System.Drawing.Size(75, 20);
            this.periodoInicialTextBox.TabIndex = 2;
            this.periodoInicialTextBox.Text = "00/0000";
            this.periodoInicialTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
            // 
            // limparSelecaoButton
            // 
            this.limparSelecaoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.limparSelecaoButton.Location = new System.Drawing.Point(6, 440);
            this.limparSelecaoButton.Name = "limparSelecaoButton";
            this.limparSelecaoButton.Size = new System.Drawing.Size(105, 23);
            this.limparSelecaoButton.TabIndex = 8;
            this.limparSelecaoButton.Text = "Limpar Seleção";
            this.limparSelecaoButton.UseVisualStyleBackColor = true;
            this.limparSelecaoButton.Click += new System.EventHandler(this.limparSelecaoButton_Click);
            // 
            // matrizTextBox
            // 
            this.matrizTextBox.DescricaoLabel = this.descricaoFilialLabel;
            this.matrizTextBox.GeneroMasculino = false;
            this.matrizTextBox.Location = new System.Drawing.Point(118, 18);
            this.matrizTextBox.Name = "matrizTextBox";
            this.matrizTextBox.Size = new System.Drawing.Size(75, 20);
            this.matrizTextBox.SomenteMatriz = true;
            this.matrizTextBox.TabIndex = 0;
            // 
            // descricaoFilialLabel
            // 
            this.descricaoFilialLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.descricaoFilialLabel.Location = new System.Drawing.Point(204, 25);
            this.descricaoFilialLabel.Name = "descricaoFilialLabel";
            this.descricaoFilialLabel.Size = new System.Drawing.Size(705, 13);
            this.descricaoFilialLabel.TabIndex = 2;
            // 
            // removerEventoButton
            // 
            this.removerEventoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.removerEventoButton.Enabled = false;
            this.removerEventoButton.Location = new System.Drawing.Point(834, 440);
            this.removerEventoButton.Name = "removerEventoButton";
            this.removerEventoButton.Size = new System.Drawing.Size(75, 23);
            this.removerEventoButton.TabIndex = 10;
            this.removerEventoButton.Text = "&Remover";
            this.removerEventoButton.UseVisualStyleBackColor = true;
            this.removerEventoButton.Click += new System.EventHandler(this.removerEventoButton_Click);
            // 
            // eventosGrid
            // 
            this.eventosGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eventosGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.dataGridColumn,
            this.matrizGridColumn,
            this.tipoGridColumn,
            this.competenciaGridColumn,
            this.filialGridColumn,
            this.funcionarioGridColumn,
            this.guiaGridColumn});
            this.eventosGrid.Location = new System.Drawing.Point(6, 207);
            this.eventosGrid.MultipleSelection = true;
            this.eventosGrid.Name = "eventosGrid";
            this.eventosGrid.Size = new System.Drawing.Size(906, 227);
            this.eventosGrid.TabIndex = 8;
            this.eventosGrid.TabStop = false;
            this.eventosGrid.RowSelectionChanged += new WK.Windows.Forms.RowSelectionChangedEventHandler(this.eventosGrid_RowSelectionChanged);
            this.eventosGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.eventosGrid_LoadCellStyle);
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.DefaultWidth = 80;
            this.codigoGridColumn.MappingName = "Codigo";
            this.codigoGridColumn.Text = "Código";
            // 
            // dataGridColumn
            // 
            this.dataGridColumn.DefaultWidth = 115;
            this.dataGridColumn.MappingName = null;
            this.dataGridColumn.Text = "Data";
            // 
            // matrizGridColumn
            // 
            this.matrizGridColumn.DefaultWidth = 160;
            this.matrizGridColumn.MappingName = null;
            this.matrizGridColumn.Text = "Matriz";
            // 
            // tipoGridColumn
            // 
            this.tipoGridColumn.DefaultWidth = 250;
            this.tipoGridColumn.MappingName = null;
            this.tipoGridColumn.Text = "Tipo";
            // 
            // competenciaGridColumn
            // 
            this.competenciaGridColumn.DefaultVisible = false;
            this.competenciaGridColumn.DefaultWidth = 80;
            this.competenciaGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.competenciaGridColumn.MappingName = "Competencia";
            this.competenciaGridColumn.Text = "Competência";
            // 
            // filialGridColumn
            // 
            this.filialGridColumn.DefaultWidth = 170;
            this.filialGridColumn.MappingName = null;
            this.filialGridColumn.Text = "Filial";
            // 
            // funcionarioGridColumn
            // 
            this.funcionarioGridColumn.DefaultWidth = 220;
            this.funcionarioGridColumn.MappingName = null;
            this.funcionarioGridColumn.Text = "Funcionário";
            // 
            // guiaGridColumn
            // 
            this.guiaGridColumn.DefaultWidth = 60;
            this.guiaGridColumn.MappingName = "NumeroGuia";
            this.guiaGridColumn.Text = "Guia";
            // 
            // responsavelTextBox
            // 
            this.responsavelTextBox.CoordenadorEstagio = false;
            this.responsavelTextBox.DescricaoLabel = this.responsavelDescricaoLabel;
            this.responsavelTextBox.GeneroMasculino = true;
            this.responsavelTextBox.Location = new System.Drawing.Point(118, 153);
            this.responsavelTextBox.Name = "responsavelTextBox";
            this.responsavelTextBox.Preposto = false;
            this.responsavelTextBox.Size = new System.Drawing.Size(75, 20);
            this.responsavelTextBox.TabIndex = 6;
            this.responsavelTextBox.TipoDocumentoEnvio = WK.Radar.Objetos.TipoDocumento.GRFGTS;
            // 
            // funcionariosTextBox
            // 
            this.funcionariosTextBox.DescricaoLabel = this.funcionariosDescricaoLabel;
            this.funcionariosTextBox.FilialTextBox = null;
            this.funcionariosTextBox.GeneroMasculino = true;
            this.funcionariosTextBox.Location = new System.Drawing.Point(118, 126);
            this.funcionariosTextBox.Name = "funcionariosTextBox";
            this.funcionariosTextBox.Size = new System.Drawing.Size(75, 20);
            this.funcionariosTextBox.TabIndex = 5;
            this.funcionariosTextBox.ValidarDemitidos = false;
            // 
            // filiaisTextBox
            // 
            this.filiaisTextBox.DescricaoLabel = this.filiaisDescricaoLabel;
            this.filiaisTextBox.GeneroMasculino = false;
            this.filiaisTextBox.Location = new System.Drawing.Point(118, 99);
            this.filiaisTextBox.Name = "filiaisTextBox";
            this.filiaisTextBox.Size = new System.Drawing.Size(75, 20);
            this.filiaisTextBox.SomenteMatriz = false;
            this.filiaisTextBox.TabIndex = 4;
            this.filiaisTextBox.TemBotaoF4 = true;
            this.filiaisTextBox.ZeroComoTodos = false;
            // 
            // criarEmissaoButton
            // 
            this.criarEmissaoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.criarEmissaoButton.Location = new System.Drawing.Point(761, 587);
            this.criarEmissaoButton.Name = "criarEmissaoButton";
            this.criarEmissaoButton.Size = new System.Drawing.Size(75, 23);
            this.criarEmissaoButton.TabIndex = 7;
            this.criarEmissaoButton.Text = "&Gerar Guias";
            this.criarEmissaoButton.UseVisualStyleBackColor = true;
            this.criarEmissaoButton.Click += new System.EventHandler(this.criarEmissaoButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(842, 587);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 8;
            this.cancelarButton.Text = "C&ancelar";
            this.cancelarButton.UseVisualStyleBackColor = true;
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.guiasCustomValidator});
            // 
            // guiasCustomValidator
            // 
            this.guiasCustomValidator.ControlToValidate = this.buscarGuiasButton;
            this.guiasCustomValidator.CustomMessage = false;
            this.guiasCustomValidator.Enabled = true;
            this.guiasCustomValidator.ErrorMessage = "Para criar emissões deve ser selecionado ao menos uma guia";
            this.guiasCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.guiasCustomValidator_CustomValidation);
            // 
            // tipoGRFGTSDocumentoComboBox
            // 
            this.tipoGRFGTSDocumentoComboBox.DescricaoLabel = this.tipoDescricaoLabel;
            this.tipoGRFGTSDocumentoComboBox.Filtro = new string[] {
        "(Nenhum)"};
            this.tipoGRFGTSDocumentoComboBox.Location = new System.Drawing.Point(123, 14);
            this.tipoGRFGTSDocumentoComboBox.Name = "tipoGRFGTSDocumentoComboBox";
            this.tipoGRFGTSDocumentoComboBox.OrdenacaoAlfabetica = false;
            this.tipoGRFGTSDocumentoComboBox.RazaoTamanho = 1;
            this.tipoGRFGTSDocumentoComboBox.Size = new System.Drawing.Size(281, 20);
            this.tipoGRFGTSDocumentoComboBox.TabIndex = 9;
            // 
            // tipoDescricaoLabel
            // 
            this.tipoDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tipoDescricaoLabel.Location = new System.Drawing.Point(412, 21);
            this.tipoDescricaoLabel.Name = "tipoDescricaoLabel";
            this.tipoDescricaoLabel.Size = new System.Drawing.Size(505, 13);
            this.tipoDescricaoLabel.TabIndex = 44;
            // 
            // tipoGRFGTSFormatoComboBox
            // 
            this.tipoGRFGTSFormatoComboBox.DescricaoLabel = this.formatoDescricaoLabel;
            this.tipoGRFGTSFormatoComboBox.Filtro = new string[] {
        "(Nenhum)"};
            this.tipoGRFGTSFormatoComboBox.Location = new System.Drawing.Point(123, 40);
            this.tipoGRFGTSFormatoComboBox.Name = "tipoGRFGTSFormatoComboBox";
            this.tipoGRFGTSFormatoComboBox.OrdenacaoAlfabetica = false;
            this.tipoGRFGTSFormatoComboBox.RazaoTamanho = 1;
            this.tipoGRFGTSFormatoComboBox.Size = new System.Drawing.Size(281, 20);
            this.tipoGRFGTSFormatoComboBox.TabIndex = 10;
            // 
            // formatoDescricaoLabel
            // 
            this.formatoDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formatoDescricaoLabel.Location = new System.Drawing.Point(412, 47);
            this.formatoDescricaoLabel.Name = "formatoDescricaoLabel";
            this.formatoDescricaoLabel.Size = new System.Drawing.Size(505, 13);
            this.formatoDescricaoLabel.TabIndex = 45;
            // 
            // tipoGRFGTSOrdenacaoComboBox
            // 
            this.tipoGRFGTSOrdenacaoComboBox.DescricaoLabel = this.ordenacaoDescricaoLabel;
            this.tipoGRFGTSOrdenacaoComboBox.Filtro = new string[] {
        "(Nenhum)"};
            this.tipoGRFGTSOrdenacaoComboBox.Location = new System.Drawing.Point(123, 66);
            this.tipoGRFGTSOrdenacaoComboBox.Name = "tipoGRFGTSOrdenacaoComboBox";
            this.tipoGRFGTSOrdenacaoComboBox.OrdenacaoAlfabetica = false;
            this.tipoGRFGTSOrdenacaoComboBox.RazaoTamanho = 1;
            this.tipoGRFGTSOrdenacaoComboBox.Size = new System.Drawing.Size(281, 20);
            this.tipoGRFGTSOrdenacaoComboBox.TabIndex = 11;
            // 
            // ordenacaoDescricaoLabel
            // 
            this.ordenacaoDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ordenacaoDescricaoLabel.Location = new System.Drawing.Point(412, 73);
            this.ordenacaoDescricaoLabel.Name = "ordenacaoDescricaoLabel";
            this.ordenacaoDescricaoLabel.Size = new System.Drawing.Size(505, 13);
            this.ordenacaoDescricaoLabel.TabIndex = 46;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Documento:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Formato:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Ordenação:";
            // 
            // CriacaoEmissaoForm
            // 
            this.AcceptButton = this.criarEmissaoButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelarButton;
            this.ClientSize = new System.Drawing.Size(926, 618);
            this.Controls.Add(this.ordenacaoDescricaoLabel);
            this.Controls.Add(this.formatoDescricaoLabel);
            this.Controls.Add(this.tipoDescricaoLabel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tipoGRFGTSDocumentoComboBox);
            this.Controls.Add(this.tipoGRFGTSFormatoComboBox);
            this.Controls.Add(this.tipoGRFGTSOrdenacaoComboBox);
            this.Controls.Add(this.cancelarButton);
            this.Controls.Add(this.criarEmissaoButton);
            this.Controls.Add(this.eventosGroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(586, 517);
            this.Name = "CriacaoEmissaoForm";
            this.ShowInTaskbar = false;
            this.Text = "Solicitar emissão de guias FGTS";
            this.eventosGroupBox.ResumeLayout(false);
            this.eventosGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventosGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private WK.Windows.Forms.WKButton buscarGuiasButton;
        private System.Windows.Forms.GroupBox eventosGroupBox;
        private WK.Windows.Forms.WKButton removerEventoButton;
        private WK.Windows.Forms.WKButton criarEmissaoButton;
        private System.Windows.Forms.Label descricaoFilialLabel;
        private WK.Windows.Forms.WKButton cancelarButton;
        private WK.Radar.Windows.FilialTextBox matrizTextBox;
        private WK.Windows.Forms.WKGridColumn guiaGridColumn;
        private WK.Windows.Forms.Validators.FormValidator formValidator;
        private WK.Windows.Forms.Validators.CustomValidator guiasCustomValidator;
        private WK.Windows.Forms.WKGrid eventosGrid;
        private WK.Windows.Forms.WKButton limparSelecaoButton;
        private WK.Windows.Forms.WKGridColumn matrizGridColumn;
        private System.Windows.Forms.Label label3;
        private WK.Windows.Forms.DataTextBox periodoFinalTextBox;
        private System.Windows.Forms.Label label2;
        private WK.Windows.Forms.DataTextBox periodoInicialTextBox;
        private WK.Windows.Forms.WKToolTipLabel filiaisDescricaoLabel;
        private System.Windows.Forms.Label filiaisLabel;
        private WK.Windows.Forms.WKToolTipLabel funcionariosDescricaoLabel;
        private System.Windows.Forms.Label funcionarioLabel;
        private WK.Windows.Forms.WKToolTipLabel responsavelDescricaoLabel;
        private System.Windows.Forms.Label responsavelLabel;
        private WK.Radar.Windows.ResponsavelTextBox responsavelTextBox;
        private WK.Radar.Windows.FuncionarioSelecaoTextBox funcionariosTextBox;
        private WK.Radar.Windows.FilialTextBoxSelecaoMultipla filiaisTextBox;
        private System.Windows.Forms.Label label4;
        private WK.Radar.Folha.Windows.TipoGuiaFGTSComboBox tipoGRFGTSComboBox;
        private WK.Radar.Folha.Windows.TipoGRFGTSDocumentoCheckableComboBox tipoGRFGTSDocumentoComboBox;
        private WK.Radar.Folha.Windows.TipoGRFGTSFormatoCheckableComboBox tipoGRFGTSFormatoComboBox;
        private WK.Radar.Folha.Windows.TipoGRFGTSOrdenacaoCheckableComboBox tipoGRFGTSOrdenacaoComboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private WK.Windows.Forms.WKGridColumn tipoGridColumn;
        private WK.Windows.Forms.WKGridColumn funcionarioGridColumn;
        private WK.Windows.Forms.WKGridColumn filialGridColumn;
        private WK.Windows.Forms.WKGridColumn competenciaGridColumn;
        private WK.Windows.Forms.WKGridColumn dataGridColumn;
        private WK.Windows.Forms.WKToolTipLabel tipoDescricaoLabel;
        private WK.Windows.Forms.WKToolTipLabel formatoDescricaoLabel;
        private WK.Windows.Forms.WKToolTipLabel ordenacaoDescricaoLabel;
        private WK.Windows.Forms.WKGridColumn codigoGridColumn;
    }
}
