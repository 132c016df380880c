namespace FPGRFGTS
{
	partial class GRFGTSUserControl
	{
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.guiasGrid = new FPGRFGTS.GRFGTSGrid();
			this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.dataGeracaoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.dataEnvioGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.matrizGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.documentoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.formatoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.ordenacaoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.responsavelGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.descricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.statusEnvioGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.statusConsultaGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.guiaGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.solicitacaoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
			this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
			this.horzSplitter = new System.Windows.Forms.Splitter();
			this.treeTabControl = new WK.Windows.Forms.WKTabControl();
			this.dataTabPage = new System.Windows.Forms.TabPage();
			this.radarDataTreeView = new WK.Radar.Windows.RadarDataTreeView();
			this.filialTabPage = new System.Windows.Forms.TabPage();
			this.filialTreeView = new WK.Radar.Windows.FilialTreeView();
			this.vertSplitter = new WK.Windows.Forms.WKSplitter();
			this.cancelarButton = new System.Windows.Forms.Button();
			this.acaoLabel = new System.Windows.Forms.Label();
			this.codigoLabel = new System.Windows.Forms.Label();
			this.filialLabel = new System.Windows.Forms.Label();
			this.filialDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
			this.responsavelLabel = new System.Windows.Forms.Label();
			this.responsavelDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
			this.enviarButton = new WK.Windows.Forms.WKButton();
			this.consultaButton = new WK.Windows.Forms.WKButton();
			this.label4 = new System.Windows.Forms.Label();
			this.protocoloTextBox = new WK.Windows.Forms.WKTextBox();
			this.okButton = new WK.Windows.Forms.WKButton();
			this.responsavelTextBox = new WK.Radar.Windows.ResponsavelTextBox();
			this.matrizTextBox = new WK.Radar.Windows.FilialTextBox();
			this.codigoTextBox = new WK.Radar.Windows.MascaraTextBox();
			this.tipoGRFGTSComboBox = new WK.Radar.Folha.Windows.TipoGuiaFGTSComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.periodoTextBox = new WK.Windows.Forms.DataTextBox();
			this.funcionariosDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
			this.funcionarioLabel = new System.Windows.Forms.Label();
			this.funcionariosTextBox = new WK.Radar.Windows.FuncionarioSelecaoTextBox();
			this.filiaisTextBox = new WK.Radar.Windows.FilialTextBoxSelecaoMultipla();
			this.filiaisDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
			this.filiaisLabel = new System.Windows.Forms.Label();
			this.wkTextBox1 = new WK.Windows.Forms.WKTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tipoGRFGTSDocumentoComboBox = new WK.Radar.Folha.Windows.TipoGRFGTSDocumentoComboBox();
			this.tipoGRFGTSFormatoComboBox = new WK.Radar.Folha.Windows.TipoGRFGTSFormatoComboBox();
			this.tipoGRFGTSOrdenacaoComboBox = new WK.Radar.Folha.Windows.TipoGRFGTSOrdenacaoComboBox();
			this.emitirButton = new WK.Windows.Forms.WKButton();
			this.eventoeSocialTextBox = new WK.Radar.Folha.Windows.EventoeSocialTextBoxSelecaoMultipla();
			this.eventoDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
			this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
			this.filialRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.competenciaRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.funcionarioRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.responsavelRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.tipoGuiaValidator = new WK.Windows.Forms.Validators.CompareValidator();
			this.personalizadaCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.dataPanel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.guiasGrid)).BeginInit();
			this.treeTabControl.SuspendLayout();
			this.dataTabPage.SuspendLayout();
			this.filialTabPage.SuspendLayout();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// guiasGrid
			// 
			this.formDataBinder.SetBindActions(this.guiasGrid, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.guiasGrid, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.guiasGrid, null);
			this.guiasGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
			this.codigoGridColumn,
			this.dataGeracaoGridColumn,
			this.dataEnvioGridColumn,
			this.matrizGridColumn,
			this.documentoGridColumn,
			this.formatoGridColumn,
			this.ordenacaoGridColumn,
			this.responsavelGridColumn,
			this.descricaoGridColumn,
			this.statusEnvioGridColumn,
			this.statusConsultaGridColumn,
			this.guiaGridColumn,
			this.solicitacaoGridColumn});
			this.guiasGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.guiasGrid.Location = new System.Drawing.Point(141, 0);
			this.guiasGrid.MultipleSelection = true;
			this.guiasGrid.Name = "guiasGrid";
			this.guiasGrid.Size = new System.Drawing.Size(1032, 327);
			this.guiasGrid.TabIndex = 4;
			this.guiasGrid.TabStop = false;
			this.guiasGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.grfgtsGrid_LoadCellStyle);
			// 
			// codigoGridColumn
			// 
			this.codigoGridColumn.DefaultWidth = 90;
			this.codigoGridColumn.MappingName = "Codigo";
			this.codigoGridColumn.Text = "Código";
			// 
			// dataGeracaoGridColumn
			// 
			this.dataGeracaoGridColumn.DefaultWidth = 120;
			this.dataGeracaoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			this.dataGeracaoGridColumn.MappingName = null;
			this.dataGeracaoGridColumn.Text = "Data Geração";
			// 
			// dataEnvioGridColumn
			// 
			this.dataEnvioGridColumn.DefaultWidth = 120;
			this.dataEnvioGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			this.dataEnvioGridColumn.MappingName = null;
			this.dataEnvioGridColumn.Text = "Data Envio";
			// 
			// matrizGridColumn
			// 
			this.matrizGridColumn.DefaultWidth = 150;
			this.matrizGridColumn.MappingName = null;
			this.matrizGridColumn.Text = "Matriz";
			// 
			// documentoGridColumn
			// 
			this.documentoGridColumn.DefaultWidth = 155;
			this.documentoGridColumn.MappingName = null;
			this.documentoGridColumn.Text = "Documento";
			// 
			// formatoGridColumn
			// 
			this.formatoGridColumn.DefaultWidth = 70;
			this.formatoGridColumn.MappingName = null;
			this.formatoGridColumn.Text = "Formato";
			// 
			// ordenacaoGridColumn
			// 
			this.ordenacaoGridColumn.DefaultVisible = false;
			this.ordenacaoGridColumn.DefaultWidth = 120;
			this.ordenacaoGridColumn.MappingName = null;
			this.ordenacaoGridColumn.Text = "Ordenação";
			// 
			// responsavelGridColumn
			// 
			this.responsavelGridColumn.DefaultVisible = false;
			this.responsavelGridColumn.DefaultWidth = 150;
			this.responsavelGridColumn.MappingName = null;
			this.responsavelGridColumn.Text = "Responsável";
			// 
			// descricaoGridColumn
			// 
			this.descricaoGridColumn.DefaultWidth = 300;
			this.descricaoGridColumn.MappingName = "Descricao";
			this.descricaoGridColumn.Text = "Descrição";
			// 
			// statusEnvioGridColumn
			// 
			this.statusEnvioGridColumn.DefaultWidth = 210;
			this.statusEnvioGridColumn.MappingName = "StatusEnvioFormatado";
			this.statusEnvioGridColumn.Text = "Status Envio";
			// 
			// statusConsultaGridColumn
			// 
			this.statusConsultaGridColumn.DefaultWidth = 200;
			this.statusConsultaGridColumn.MappingName = "StatusConsultaFormatado";
			this.statusConsultaGridColumn.Text = "Status Consulta";
			// 
			// guiaGridColumn
			// 
			this.guiaGridColumn.DefaultWidth = 80;
			this.guiaGridColumn.MappingName = "NumeroGuia";
			this.guiaGridColumn.Text = "Guia";
			// 
			// solicitacaoGridColumn
			// 
			this.solicitacaoGridColumn.DefaultWidth = 90;
			this.solicitacaoGridColumn.MappingName = "Solicitacao";
			this.solicitacaoGridColumn.Text = "Solicitação";
			// 
			// exibirConfigurarListaPlaceHolderMenuItem
			// 
			this.exibirConfigurarListaPlaceHolderMenuItem.Index = -1;
			this.exibirConfigurarListaPlaceHolderMenuItem.Text = "";
			// 
			// horzSplitter
			// 
			this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.horzSplitter, null);
			this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.horzSplitter.Location = new System.Drawing.Point(141, 327);
			this.horzSplitter.Name = "horzSplitter";
			this.horzSplitter.Size = new System.Drawing.Size(1032, 3);
			this.horzSplitter.TabIndex = 7;
			this.horzSplitter.TabStop = false;
			// 
			// treeTabControl
			// 
			this.treeTabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.formDataBinder.SetBindActions(this.treeTabControl, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.treeTabControl, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.treeTabControl, null);
			this.treeTabControl.Controls.Add(this.dataTabPage);
			this.treeTabControl.Controls.Add(this.filialTabPage);
			this.treeTabControl.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.treeTabControl.Location = new System.Drawing.Point(0, 0);
			this.treeTabControl.Name = "treeTabControl";
			this.treeTabControl.SelectedIndex = 0;
			this.treeTabControl.Size = new System.Drawing.Size(138, 629);
			this.treeTabControl.TabIndex = 8;
			// 
			// dataTabPage
			// 
			this.dataTabPage.Controls.Add(this.radarDataTreeView);
			this.dataTabPage.Location = new System.Drawing.Point(4, 4);
			this.dataTabPage.Name = "dataTabPage";
			this.dataTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.dataTabPage.Size = new System.Drawing.Size(130, 603);
			this.dataTabPage.TabIndex = 1;
			this.dataTabPage.Text = "Data";
			this.dataTabPage.UseVisualStyleBackColor = true;
			// 
			// radarDataTreeView
			// 
			this.formDataBinder.SetBindActions(this.radarDataTreeView, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.radarDataTreeView, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.radarDataTreeView, null);
			this.radarDataTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.radarDataTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radarDataTreeView.HideSelection = false;
			this.radarDataTreeView.Location = new System.Drawing.Point(3, 3);
			this.radarDataTreeView.Name = "radarDataTreeView";
			this.radarDataTreeView.RootName = "Datas";
			this.radarDataTreeView.Size = new System.Drawing.Size(124, 597);
			this.radarDataTreeView.TabIndex = 0;
			this.radarDataTreeView.SelecionouAno += new WK.Windows.Forms.DataTreeViewAnoEventHandler(this.radarDataTreeView_SelecionouAno);
			this.radarDataTreeView.SelecionouMesAno += new WK.Windows.Forms.DataTreeViewMesAnoEventHandler(this.radarDataTreeView_SelecionouMesAno);
			this.radarDataTreeView.SelecionouData += new WK.Windows.Forms.DataTreeViewDataEventHandler(this.radarDataTreeView_SelecionouData);
			this.radarDataTreeView.SelecionouElementoRaiz += new System.Windows.Forms.TreeViewEventHandler(this.radarDataTreeView_SelecionouElementoRaiz);
			// 
			// filialTabPage
			// 
			this.filialTabPage.Controls.Add(this.filialTreeView);
			this.filialTabPage.Location = new System.Drawing.Point(4, 4);
			this.filialTabPage.Name = "filialTabPage";
			this.filialTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.filialTabPage.Size = new System.Drawing.Size(130, 603);
			this.filialTabPage.TabIndex = 0;
			this.filialTabPage.Text = "Matriz";
			this.filialTabPage.UseVisualStyleBackColor = true;
			// 
			// filialTreeView
			// 
			this.formDataBinder.SetBindActions(this.filialTreeView, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.filialTreeView, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.filialTreeView, null);
			this.filialTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.filialTreeView.DemonstrarMatrizFilial = false;
			this.filialTreeView.DeveExpandir = false;
			this.filialTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.filialTreeView.FilialSelecionada = null;
			this.filialTreeView.HideSelection = false;
			this.filialTreeView.Location = new System.Drawing.Point(3, 3);
			this.filialTreeView.Modo = WK.Radar.Windows.ModoFilialTreeView.Matriz;
			this.filialTreeView.Name = "filialTreeView";
			this.filialTreeView.Size = new System.Drawing.Size(124, 597);
			this.filialTreeView.SomenteLeitura = false;
			this.filialTreeView.TabIndex = 0;
			this.filialTreeView.SelecionouFilial += new WK.Radar.Windows.FilialTreeViewEventHandler(this.filialTreeView_SelecionouFilial);
			this.filialTreeView.SelecionouElementoRaiz += new System.Windows.Forms.TreeViewEventHandler(this.filialTreeView_SelecionouElementoRaiz);
			// 
			// vertSplitter
			// 
			this.formDataBinder.SetBindActions(this.vertSplitter, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.vertSplitter, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.vertSplitter, null);
			this.vertSplitter.Location = new System.Drawing.Point(138, 0);
			this.vertSplitter.Name = "vertSplitter";
			this.vertSplitter.Size = new System.Drawing.Size(3, 629);
			this.vertSplitter.TabIndex = 9;
			this.vertSplitter.TabStop = false;
			// 
			// cancelarButton
			// 
			this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.cancelarButton, null);
			this.cancelarButton.CausesValidation = false;
			this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelarButton.Location = new System.Drawing.Point(937, 264);
			this.cancelarButton.Name = "cancelarButton";
			this.cancelarButton.Size = new System.Drawing.Size(75, 23);
			this.cancelarButton.TabIndex = 16;
			this.cancelarButton.Text = "C&ancelar";
			this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
			// 
			// acaoLabel
			// 
			this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.acaoLabel, null);
			this.acaoLabel.Location = new System.Drawing.Point(9, 8);
			this.acaoLabel.Name = "acaoLabel";
			this.acaoLabel.Size = new System.Drawing.Size(248, 16);
			this.acaoLabel.TabIndex = 0;
			this.acaoLabel.Text = "Inclusão";
			// 
			// codigoLabel
			// 
			this.codigoLabel.AutoSize = true;
			this.formDataBinder.SetBindActions(this.codigoLabel, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.codigoLabel, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.codigoLabel, null);
			this.codigoLabel.Location = new System.Drawing.Point(9, 37);
			this.codigoLabel.Name = "codigoLabel";
			this.codigoLabel.Size = new System.Drawing.Size(43, 13);
			this.codigoLabel.TabIndex = 1;
			this.codigoLabel.Text = "Código:";
			// 
			// filialLabel
			// 
			this.filialLabel.AutoSize = true;
			this.formDataBinder.SetBindActions(this.filialLabel, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.filialLabel, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.filialLabel, null);
			this.filialLabel.Location = new System.Drawing.Point(9, 64);
			this.filialLabel.Name = "filialLabel";
			this.filialLabel.Size = new System.Drawing.Size(38, 13);
			this.filialLabel.TabIndex = 3;
			this.filialLabel.Text = "Matriz:";
			// 
			// filialDescricaoLabel
			// 
			this.filialDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.filialDescricaoLabel, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.filialDescricaoLabel, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.filialDescricaoLabel, null);
			this.filialDescricaoLabel.Location = new System.Drawing.Point(199, 64);
			this.filialDescricaoLabel.Name = "filialDescricaoLabel";
			this.filialDescricaoLabel.Size = new System.Drawing.Size(813, 13);
			this.filialDescricaoLabel.TabIndex = 5;
			// 
			// responsavelLabel
			// 
			this.responsavelLabel.AutoSize = true;
			this.formDataBinder.SetBindActions(this.responsavelLabel, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.responsavelLabel, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.responsavelLabel, null);
			this.responsavelLabel.Location = new System.Drawing.Point(9, 199);
			this.responsavelLabel.Name = "responsavelLabel";
			this.responsavelLabel.Size = new System.Drawing.Size(72, 13);
			this.responsavelLabel.TabIndex = 6;
			this.responsavelLabel.Text = "Responsável:";
			// 
			// responsavelDescricaoLabel
			// 
			this.responsavelDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.responsavelDescricaoLabel, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.responsavelDescricaoLabel, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.responsavelDescricaoLabel, null);
			this.responsavelDescricaoLabel.Location = new System.Drawing.Point(193, 199);
			this.responsavelDescricaoLabel.Name = "responsavelDescricaoLabel";
			this.responsavelDescricaoLabel.Size = new System.Drawing.Size(829, 13);
			this.responsavelDescricaoLabel.TabIndex = 8;
			// 
			// enviarButton
			// 
			this.enviarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.enviarButton, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.enviarButton, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.enviarButton, null);
			this.enviarButton.Location = new System.Drawing.Point(694, 264);
			this.enviarButton.Name = "enviarButton";
			this.enviarButton.Size = new System.Drawing.Size(75, 23);
			this.enviarButton.TabIndex = 13;
			this.enviarButton.Text = "&Enviar";
			this.enviarButton.UseVisualStyleBackColor = true;
			this.enviarButton.Click += new System.EventHandler(this.enviarButton_Click);
			// 
			// consultaButton
			// 
			this.consultaButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.consultaButton, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.consultaButton, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.consultaButton, null);
			this.consultaButton.Enabled = false;
			this.consultaButton.Location = new System.Drawing.Point(775, 264);
			this.consultaButton.Name = "consultaButton";
			this.consultaButton.Size = new System.Drawing.Size(75, 23);
			this.consultaButton.TabIndex = 14;
			this.consultaButton.Text = "&Consultar";
			this.consultaButton.UseVisualStyleBackColor = true;
			this.consultaButton.Click += new System.EventHandler(this.consultaButton_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.formDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.label4, null);
			this.label4.Location = new System.Drawing.Point(9, 253);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(55, 13);
			this.label4.TabIndex = 11;
			this.label4.Text = "Protocolo:";
			// 
			// protocoloTextBox
			// 
			this.formDataBinder.SetBindActions(this.protocoloTextBox, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.protocoloTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.protocoloTextBox, "NumeroProtocolo");
			this.protocoloTextBox.Location = new System.Drawing.Point(112, 246);
			this.protocoloTextBox.Name = "protocoloTextBox";
			this.protocoloTextBox.ReadOnly = true;
			this.protocoloTextBox.Size = new System.Drawing.Size(224, 20);
			this.protocoloTextBox.TabIndex = 10;
			this.protocoloTextBox.TabStop = false;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.okButton, null);
			this.okButton.Location = new System.Drawing.Point(856, 264);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 15;
			this.okButton.Text = "&OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// responsavelTextBox
			// 
			this.formDataBinder.SetBindActions(this.responsavelTextBox, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.responsavelTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.responsavelTextBox, "IdResponsavel");
			this.responsavelTextBox.CoordenadorEstagio = false;
			this.responsavelTextBox.DescricaoLabel = this.responsavelDescricaoLabel;
			this.responsavelTextBox.Enabled = false;
			this.responsavelTextBox.GeneroMasculino = true;
			this.responsavelTextBox.Location = new System.Drawing.Point(112, 192);
			this.responsavelTextBox.Name = "responsavelTextBox";
			this.responsavelTextBox.Preposto = false;
			this.responsavelTextBox.Size = new System.Drawing.Size(75, 20);
			this.responsavelTextBox.TabIndex = 6;
			this.responsavelTextBox.TipoDocumentoEnvio = WK.Radar.Objetos.TipoDocumento.eSocial;
			// 
			// matrizTextBox
			// 
			this.matrizTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.formDataBinder.SetBindActions(this.matrizTextBox, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.matrizTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.matrizTextBox, "IdMatriz");
			this.matrizTextBox.DescricaoLabel = this.filialDescricaoLabel;
			this.matrizTextBox.GeneroMasculino = false;
			this.matrizTextBox.Location = new System.Drawing.Point(112, 57);
			this.matrizTextBox.Name = "matrizTextBox";
			this.matrizTextBox.Size = new System.Drawing.Size(75, 20);
			this.matrizTextBox.SomenteMatriz = true;
			this.matrizTextBox.TabIndex = 1;
			this.matrizTextBox.RegistroChanged += new System.EventHandler(this.matrizTextBox_RegistroChanged);
			// 
			// codigoTextBox
			// 
			this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.codigoTextBox, null);
			this.codigoTextBox.Location = new System.Drawing.Point(112, 30);
			this.codigoTextBox.Mascara = "####-##########";
			this.codigoTextBox.MensagemErro = null;
			this.codigoTextBox.MostrarMascaraSempre = false;
			this.codigoTextBox.Name = "codigoTextBox";
			this.codigoTextBox.ReadOnly = true;
			this.codigoTextBox.Size = new System.Drawing.Size(75, 20);
			this.codigoTextBox.TabIndex = 0;
			this.codigoTextBox.TabStop = false;
			this.codigoTextBox.Text = "-----";
			this.codigoTextBox.TextoNaoFormatado = "----";
			this.codigoTextBox.TipoDigito = WK.Radar.Windows.TipoDigito.Nenhum;
			this.codigoTextBox.ValidaZero = false;
			// 
			// tipoGRFGTSComboBox
			// 
			this.tipoGRFGTSComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.tipoGRFGTSComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.formDataBinder.SetBindActions(this.tipoGRFGTSComboBox, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.tipoGRFGTSComboBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.tipoGRFGTSComboBox, "TipoGuia");
			this.tipoGRFGTSComboBox.Filtro = new string[] {
		"CentralizacaoFolha",
		"ConsultarRemuneracao",
		"SaldoRecolher",
		"CentralizacaoFolha",
		"ConsultarRemuneracao",
		"SaldoRecolher"};
			this.tipoGRFGTSComboBox.FormattingEnabled = true;
			this.tipoGRFGTSComboBox.Location = new System.Drawing.Point(112, 84);
			this.tipoGRFGTSComboBox.Name = "tipoGRFGTSComboBox";
			this.tipoGRFGTSComboBox.Size = new System.Drawing.Size(322, 21);
			this.tipoGRFGTSComboBox.TabIndex = 2;
			this.tipoGRFGTSComboBox.SelectedIndexChanged += new System.EventHandler(this.tipoGRFGTSComboBox_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.label1, null);
			this.label1.Location = new System.Drawing.Point(9, 91);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 13);
			this.label1.TabIndex = 22;
			this.label1.Text = "Tipo:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.formDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.label2, null);
			this.label2.Location = new System.Drawing.Point(9, 118);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 13);
			this.label2.TabIndex = 23;
			this.label2.Text = "Competência:";
			// 
			// periodoTextBox
			// 
			this.formDataBinder.SetBindActions(this.periodoTextBox, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.periodoTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.periodoTextBox, "Competencia");
			this.periodoTextBox.Enabled = false;
			this.periodoTextBox.Location = new System.Drawing.Point(112, 111);
			this.periodoTextBox.Name = "periodoTextBox";
			this.periodoTextBox.Size = new System.Drawing.Size(75, 20);
			this.periodoTextBox.TabIndex = 3;
			this.periodoTextBox.Text = "00/0000";
			this.periodoTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
			// 
			// funcionariosDescricaoLabel
			// 
			this.funcionariosDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.funcionariosDescricaoLabel, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.funcionariosDescricaoLabel, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.funcionariosDescricaoLabel, null);
			this.funcionariosDescricaoLabel.Location = new System.Drawing.Point(193, 172);
			this.funcionariosDescricaoLabel.Name = "funcionariosDescricaoLabel";
			this.funcionariosDescricaoLabel.Size = new System.Drawing.Size(829, 13);
			this.funcionariosDescricaoLabel.TabIndex = 29;
			// 
			// funcionarioLabel
			// 
			this.funcionarioLabel.AutoSize = true;
			this.formDataBinder.SetBindActions(this.funcionarioLabel, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.funcionarioLabel, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.funcionarioLabel, null);
			this.funcionarioLabel.Location = new System.Drawing.Point(9, 172);
			this.funcionarioLabel.Name = "funcionarioLabel";
			this.funcionarioLabel.Size = new System.Drawing.Size(64, 13);
			this.funcionarioLabel.TabIndex = 28;
			this.funcionarioLabel.Text = "Empregado:";
			// 
			// funcionariosTextBox
			// 
			this.formDataBinder.SetBindActions(this.funcionariosTextBox, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.funcionariosTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.funcionariosTextBox, null);
			this.funcionariosTextBox.DescricaoLabel = this.funcionariosDescricaoLabel;
			this.funcionariosTextBox.FilialTextBox = null;
			this.funcionariosTextBox.GeneroMasculino = true;
			this.funcionariosTextBox.Location = new System.Drawing.Point(112, 165);
			this.funcionariosTextBox.Name = "funcionariosTextBox";
			this.funcionariosTextBox.Size = new System.Drawing.Size(75, 20);
			this.funcionariosTextBox.TabIndex = 5;
			this.funcionariosTextBox.ValidarDemitidos = false;
			// 
			// filiaisTextBox
			// 
			this.formDataBinder.SetBindActions(this.filiaisTextBox, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.filiaisTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.filiaisTextBox, null);
			this.filiaisTextBox.DescricaoLabel = this.filiaisDescricaoLabel;
			this.filiaisTextBox.Enabled = false;
			this.filiaisTextBox.GeneroMasculino = false;
			this.filiaisTextBox.Location = new System.Drawing.Point(112, 138);
			this.filiaisTextBox.Name = "filiaisTextBox";
			this.filiaisTextBox.Size = new System.Drawing.Size(75, 20);
			this.filiaisTextBox.SomenteMatriz = false;
			this.filiaisTextBox.TabIndex = 4;
			this.filiaisTextBox.TemBotaoF4 = true;
			this.filiaisTextBox.ZeroComoTodos = false;
			this.filiaisTextBox.RegistroChanged += new System.EventHandler(this.filiaisTextBox_RegistroChanged);
			// 
			// filiaisDescricaoLabel
			// 
			this.filiaisDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.filiaisDescricaoLabel, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.filiaisDescricaoLabel, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.filiaisDescricaoLabel, null);
			this.filiaisDescricaoLabel.Location = new System.Drawing.Point(193, 145);
			this.filiaisDescricaoLabel.Name = "filiaisDescricaoLabel";
			this.filiaisDescricaoLabel.Size = new System.Drawing.Size(829, 13);
			this.filiaisDescricaoLabel.TabIndex = 32;
			// 
			// filiaisLabel
			// 
			this.filiaisLabel.AutoSize = true;
			this.formDataBinder.SetBindActions(this.filiaisLabel, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.filiaisLabel, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.filiaisLabel, null);
			this.filiaisLabel.Location = new System.Drawing.Point(9, 145);
			this.filiaisLabel.Name = "filiaisLabel";
			this.filiaisLabel.Size = new System.Drawing.Size(35, 13);
			this.filiaisLabel.TabIndex = 30;
			this.filiaisLabel.Text = "Filiais:";
			// 
			// wkTextBox1
			// 
			this.formDataBinder.SetBindActions(this.wkTextBox1, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.wkTextBox1, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.wkTextBox1, "NumeroGuia");
			this.wkTextBox1.Location = new System.Drawing.Point(112, 219);
			this.wkTextBox1.Name = "wkTextBox1";
			this.wkTextBox1.ReadOnly = true;
			this.wkTextBox1.Size = new System.Drawing.Size(75, 20);
			this.wkTextBox1.TabIndex = 9;
			this.wkTextBox1.TabStop = false;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.label5, null);
			this.label5.Location = new System.Drawing.Point(9, 226);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(32, 13);
			this.label5.TabIndex = 34;
			this.label5.Text = "Guia:";
			// 
			// tipoGRFGTSDocumentoComboBox
			// 
			this.tipoGRFGTSDocumentoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.tipoGRFGTSDocumentoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.formDataBinder.SetBindActions(this.tipoGRFGTSDocumentoComboBox, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.tipoGRFGTSDocumentoComboBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.tipoGRFGTSDocumentoComboBox, "");
			this.tipoGRFGTSDocumentoComboBox.Enabled = false;
			this.tipoGRFGTSDocumentoComboBox.Filtro = new string[0];
			this.tipoGRFGTSDocumentoComboBox.FormattingEnabled = true;
			this.tipoGRFGTSDocumentoComboBox.Location = new System.Drawing.Point(112, 138);
			this.tipoGRFGTSDocumentoComboBox.Name = "tipoGRFGTSDocumentoComboBox";
			this.tipoGRFGTSDocumentoComboBox.Size = new System.Drawing.Size(197, 21);
			this.tipoGRFGTSDocumentoComboBox.TabIndex = 35;
			this.tipoGRFGTSDocumentoComboBox.Visible = false;
			// 
			// tipoGRFGTSFormatoComboBox
			// 
			this.tipoGRFGTSFormatoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.tipoGRFGTSFormatoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.formDataBinder.SetBindActions(this.tipoGRFGTSFormatoComboBox, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.tipoGRFGTSFormatoComboBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.tipoGRFGTSFormatoComboBox, "");
			this.tipoGRFGTSFormatoComboBox.Enabled = false;
			this.tipoGRFGTSFormatoComboBox.Filtro = new string[0];
			this.tipoGRFGTSFormatoComboBox.FormattingEnabled = true;
			this.tipoGRFGTSFormatoComboBox.Location = new System.Drawing.Point(112, 165);
			this.tipoGRFGTSFormatoComboBox.Name = "tipoGRFGTSFormatoComboBox";
			this.tipoGRFGTSFormatoComboBox.Size = new System.Drawing.Size(197, 21);
			this.tipoGRFGTSFormatoComboBox.TabIndex = 36;
			this.tipoGRFGTSFormatoComboBox.Visible = false;
			// 
			// tipoGRFGTSOrdenacaoComboBox
			// 
			this.tipoGRFGTSOrdenacaoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.tipoGRFGTSOrdenacaoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.formDataBinder.SetBindActions(this.tipoGRFGTSOrdenacaoComboBox, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.tipoGRFGTSOrdenacaoComboBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.tipoGRFGTSOrdenacaoComboBox, "");
			this.tipoGRFGTSOrdenacaoComboBox.Enabled = false;
			this.tipoGRFGTSOrdenacaoComboBox.Filtro = new string[0];
			this.tipoGRFGTSOrdenacaoComboBox.FormattingEnabled = true;
			this.tipoGRFGTSOrdenacaoComboBox.Location = new System.Drawing.Point(112, 192);
			this.tipoGRFGTSOrdenacaoComboBox.Name = "tipoGRFGTSOrdenacaoComboBox";
			this.tipoGRFGTSOrdenacaoComboBox.Size = new System.Drawing.Size(197, 21);
			this.tipoGRFGTSOrdenacaoComboBox.TabIndex = 37;
			this.tipoGRFGTSOrdenacaoComboBox.Visible = false;
			// 
			// emitirButton
			// 
			this.emitirButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.emitirButton, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.emitirButton, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.emitirButton, null);
			this.emitirButton.Location = new System.Drawing.Point(613, 264);
			this.emitirButton.Name = "emitirButton";
			this.emitirButton.Size = new System.Drawing.Size(75, 23);
			this.emitirButton.TabIndex = 12;
			this.emitirButton.Text = "E&mitir";
			this.emitirButton.UseVisualStyleBackColor = true;
			// 
			// eventoeSocialTextBox
			// 
			this.formDataBinder.SetBindActions(this.eventoeSocialTextBox, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.eventoeSocialTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.eventoeSocialTextBox, null);
			this.eventoeSocialTextBox.DescricaoLabel = this.eventoDescricaoLabel;
			this.eventoeSocialTextBox.Enabled = false;
			this.eventoeSocialTextBox.GeneroMasculino = true;
			this.eventoeSocialTextBox.Location = new System.Drawing.Point(112, 165);
			this.eventoeSocialTextBox.Name = "eventoeSocialTextBox";
			this.eventoeSocialTextBox.Size = new System.Drawing.Size(91, 20);
			this.eventoeSocialTextBox.TabIndex = 5;
			this.eventoeSocialTextBox.TemBotaoF4 = true;
			this.eventoeSocialTextBox.ZeroComoTodos = false;
			// 
			// eventoDescricaoLabel
			// 
			this.eventoDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.eventoDescricaoLabel, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this.eventoDescricaoLabel, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.eventoDescricaoLabel, null);
			this.eventoDescricaoLabel.Location = new System.Drawing.Point(211, 172);
			this.eventoDescricaoLabel.Name = "eventoDescricaoLabel";
			this.eventoDescricaoLabel.Size = new System.Drawing.Size(811, 13);
			this.eventoDescricaoLabel.TabIndex = 38;
			// 
			// formValidator
			// 
			this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
			this.filialRequiredFieldValidator,
			this.competenciaRequiredFieldValidator,
			this.funcionarioRequiredFieldValidator,
			this.responsavelRequiredFieldValidator,
			this.tipoGuiaValidator,
			this.personalizadaCustomValidator});
			// 
			// filialRequiredFieldValidator
			// 
			this.filialRequiredFieldValidator.ControlToValidate = this.matrizTextBox;
			this.filialRequiredFieldValidator.CustomMessage = false;
			this.filialRequiredFieldValidator.Enabled = true;
			this.filialRequiredFieldValidator.ErrorMessage = "Campo \"Matriz\" deve ser informado.";
			// 
			// competenciaRequiredFieldValidator
			// 
			this.competenciaRequiredFieldValidator.ControlToValidate = this.periodoTextBox;
			this.competenciaRequiredFieldValidator.CustomMessage = false;
			this.competenciaRequiredFieldValidator.Enabled = true;
			this.competenciaRequiredFieldValidator.ErrorMessage = "Campo \"Competência\" deve ser informado.";
			// 
			// funcionarioRequiredFieldValidator
			// 
			this.funcionarioRequiredFieldValidator.ControlToValidate = this.funcionariosTextBox;
			this.funcionarioRequiredFieldValidator.CustomMessage = false;
			this.funcionarioRequiredFieldValidator.Enabled = true;
			this.funcionarioRequiredFieldValidator.ErrorMessage = "Campo \"Empregado\" deve ser informado.";
			// 
			// responsavelRequiredFieldValidator
			// 
			this.responsavelRequiredFieldValidator.ControlToValidate = this.responsavelTextBox;
			this.responsavelRequiredFieldValidator.CustomMessage = false;
			this.responsavelRequiredFieldValidator.Enabled = true;
			this.responsavelRequiredFieldValidator.ErrorMessage = "Campo \"Responsável\" deve ser informado.";
			// 
			// tipoGuiaValidator
			// 
			this.tipoGuiaValidator.CaseSensitive = false;
			this.tipoGuiaValidator.ControlToValidate = this.tipoGRFGTSComboBox;
			this.tipoGuiaValidator.CustomMessage = false;
			this.tipoGuiaValidator.Enabled = true;
			this.tipoGuiaValidator.ErrorMessage = "Campo \"Tipo\" deve ser informado.";
			this.tipoGuiaValidator.ValorComparacao = "(Nenhum)";
			// 
			// personalizadaCustomValidator
			// 
			this.personalizadaCustomValidator.ControlToValidate = null;
			this.personalizadaCustomValidator.CustomMessage = false;
			this.personalizadaCustomValidator.Enabled = true;
			this.personalizadaCustomValidator.ErrorMessage = null;
			this.personalizadaCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.personalizadaCustomValidator_CustomValidation);
			// 
			// dataPanel
			// 
			this.dataPanel.AutoScroll = true;
			this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(480, 190);
			this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dataPanel.Controls.Add(this.emitirButton);
			this.dataPanel.Controls.Add(this.wkTextBox1);
			this.dataPanel.Controls.Add(this.label5);
			this.dataPanel.Controls.Add(this.filiaisDescricaoLabel);
			this.dataPanel.Controls.Add(this.filiaisLabel);
			this.dataPanel.Controls.Add(this.funcionarioLabel);
			this.dataPanel.Controls.Add(this.label2);
			this.dataPanel.Controls.Add(this.label1);
			this.dataPanel.Controls.Add(this.tipoGRFGTSComboBox);
			this.dataPanel.Controls.Add(this.okButton);
			this.dataPanel.Controls.Add(this.protocoloTextBox);
			this.dataPanel.Controls.Add(this.label4);
			this.dataPanel.Controls.Add(this.consultaButton);
			this.dataPanel.Controls.Add(this.enviarButton);
			this.dataPanel.Controls.Add(this.filialDescricaoLabel);
			this.dataPanel.Controls.Add(this.responsavelDescricaoLabel);
			this.dataPanel.Controls.Add(this.responsavelTextBox);
			this.dataPanel.Controls.Add(this.responsavelLabel);
			this.dataPanel.Controls.Add(this.matrizTextBox);
			this.dataPanel.Controls.Add(this.filialLabel);
			this.dataPanel.Controls.Add(this.codigoTextBox);
			this.dataPanel.Controls.Add(this.codigoLabel);
			this.dataPanel.Controls.Add(this.acaoLabel);
			this.dataPanel.Controls.Add(this.cancelarButton);
			this.dataPanel.Controls.Add(this.filiaisTextBox);
			this.dataPanel.Controls.Add(this.periodoTextBox);
			this.dataPanel.Controls.Add(this.tipoGRFGTSDocumentoComboBox);
			this.dataPanel.Controls.Add(this.tipoGRFGTSOrdenacaoComboBox);
			this.dataPanel.Controls.Add(this.eventoDescricaoLabel);
			this.dataPanel.Controls.Add(this.funcionariosTextBox);
			this.dataPanel.Controls.Add(this.eventoeSocialTextBox);
			this.dataPanel.Controls.Add(this.funcionariosDescricaoLabel);
			this.dataPanel.Controls.Add(this.tipoGRFGTSFormatoComboBox);
			this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataPanel.Location = new System.Drawing.Point(141, 330);
			this.dataPanel.MinimumSize = new System.Drawing.Size(584, 285);
			this.dataPanel.Name = "dataPanel";
			this.dataPanel.Size = new System.Drawing.Size(1032, 299);
			this.dataPanel.TabIndex = 0;
			// 
			// GRFGTSUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.Default);
			this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this, null);
			this.Controls.Add(this.dataPanel);
			this.Controls.Add(this.horzSplitter);
			this.Controls.Add(this.guiasGrid);
			this.Controls.Add(this.vertSplitter);
			this.Controls.Add(this.treeTabControl);
			this.Name = "GRFGTSUserControl";
			this.Size = new System.Drawing.Size(1173, 629);
			((System.ComponentModel.ISupportInitialize)(this.guiasGrid)).EndInit();
			this.treeTabControl.ResumeLayout(false);
			this.dataTabPage.ResumeLayout(false);
			this.filialTabPage.ResumeLayout(false);
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		private FPGRFGTS.GRFGTSGrid guiasGrid;
		private System.Windows.Forms.MenuItem exibirConfigurarListaPlaceHolderMenuItem;
		private WK.Windows.Forms.WKGridColumn codigoGridColumn;
		private WK.Windows.Forms.WKGridColumn matrizGridColumn;
		private WK.Windows.Forms.WKGridColumn responsavelGridColumn;
		private WK.Windows.Forms.WKGridColumn statusEnvioGridColumn;
		private WK.Windows.Forms.FormDataBinder formDataBinder;
		private System.Windows.Forms.Splitter horzSplitter;
		private WK.Windows.Forms.Validators.FormValidator formValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator filialRequiredFieldValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator responsavelRequiredFieldValidator;
		private WK.Windows.Forms.WKGridColumn statusConsultaGridColumn;
		private WK.Windows.Forms.WKTabControl treeTabControl;
		private System.Windows.Forms.TabPage dataTabPage;
		private WK.Windows.Forms.WKSplitter vertSplitter;
		private System.Windows.Forms.TabPage filialTabPage;
		private WK.Radar.Windows.FilialTextBox matrizTextBox;
		private WK.Windows.Forms.WKToolTipLabel filialDescricaoLabel;
		private WK.Radar.Windows.ResponsavelTextBox responsavelTextBox;
		private WK.Windows.Forms.WKToolTipLabel responsavelDescricaoLabel;
		private WK.Windows.Forms.WKTextBox protocoloTextBox;
		private System.Windows.Forms.Label label4;
		private WK.Windows.Forms.WKButton consultaButton;
		private WK.Windows.Forms.WKButton enviarButton;
		private System.Windows.Forms.Label responsavelLabel;
		private System.Windows.Forms.Label filialLabel;
		private WK.Radar.Windows.MascaraTextBox codigoTextBox;
		private System.Windows.Forms.Label codigoLabel;
		private System.Windows.Forms.Label acaoLabel;
		private System.Windows.Forms.Button cancelarButton;
		private System.Windows.Forms.Panel dataPanel;
		private WK.Radar.Windows.FilialTreeView filialTreeView;
		private WK.Radar.Windows.RadarDataTreeView radarDataTreeView;
		private WK.Windows.Forms.WKButton okButton;
		private WK.Windows.Forms.WKGridColumn descricaoGridColumn;
		private WK.Windows.Forms.WKGridColumn dataEnvioGridColumn;
		private WK.Windows.Forms.WKGridColumn dataGeracaoGridColumn;
		private WK.Radar.Folha.Windows.TipoGuiaFGTSComboBox tipoGRFGTSComboBox;
		private System.Windows.Forms.Label label1;
		private WK.Windows.Forms.DataTextBox periodoTextBox;
		private System.Windows.Forms.Label label2;
		private WK.Windows.Forms.WKToolTipLabel funcionariosDescricaoLabel;
		private System.Windows.Forms.Label funcionarioLabel;
		private WK.Radar.Windows.FuncionarioSelecaoTextBox funcionariosTextBox;
		private WK.Windows.Forms.WKToolTipLabel filiaisDescricaoLabel;
		private System.Windows.Forms.Label filiaisLabel;
		private WK.Radar.Windows.FilialTextBoxSelecaoMultipla filiaisTextBox;
		private WK.Windows.Forms.WKTextBox wkTextBox1;
		private System.Windows.Forms.Label label5;
		private WK.Radar.Folha.Windows.TipoGRFGTSOrdenacaoComboBox tipoGRFGTSOrdenacaoComboBox;
		private WK.Radar.Folha.Windows.TipoGRFGTSFormatoComboBox tipoGRFGTSFormatoComboBox;
		private WK.Radar.Folha.Windows.TipoGRFGTSDocumentoComboBox tipoGRFGTSDocumentoComboBox;
		private WK.Windows.Forms.WKButton emitirButton;
		private WK.Windows.Forms.WKGridColumn solicitacaoGridColumn;
		private WK.Windows.Forms.WKGridColumn guiaGridColumn;
		private WK.Windows.Forms.Validators.RequiredFieldValidator competenciaRequiredFieldValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator funcionarioRequiredFieldValidator;
		private WK.Windows.Forms.Validators.CompareValidator tipoGuiaValidator;
		private WK.Windows.Forms.WKGridColumn documentoGridColumn;
		private WK.Windows.Forms.WKGridColumn formatoGridColumn;
		private WK.Windows.Forms.WKGridColumn ordenacaoGridColumn;
		private WK.Windows.Forms.Validators.CustomValidator personalizadaCustomValidator;
		private WK.Radar.Folha.Windows.EventoeSocialTextBoxSelecaoMultipla eventoeSocialTextBox;
		private WK.Windows.Forms.WKToolTipLabel eventoDescricaoLabel;
	}
}
