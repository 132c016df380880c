namespace FPRem {
    partial class MainForm {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para o suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.editarMenuItem = new System.Windows.Forms.MenuItem();
            this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.MenuItem();
            this.filtroMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.wkGrid = new WK.Windows.Forms.WKGrid();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.nomeGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.horzSplitter = new System.Windows.Forms.Splitter();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.terceiroTextBox = new WK.Radar.Windows.TerceiroTextBox();
            this.terceiroLabel = new System.Windows.Forms.Label();
            this.okButton = new WK.Windows.Forms.WKButton();
            this.cancelarButton = new WK.Windows.Forms.WKButton();
            this.remuneracoesGroupBox = new System.Windows.Forms.GroupBox();
            this.alterarButton = new WK.Windows.Forms.WKButton();
            this.removerButton = new WK.Windows.Forms.WKButton();
            this.adicionarButton = new WK.Windows.Forms.WKButton();
            this.competenciaTextBox = new WK.Windows.Forms.DataTextBox();
            this.valorRecolherTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.valorDeducaoTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.valorContribuicaoTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.salarioContribuicaoTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.valorRemuneracaoTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.competenciasGrid = new WK.Windows.Forms.WKGrid();
            this.competenciaGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.vlrRemuneracaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.salContribuicaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.vlrContribuicaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.vlrDeducaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.vlrRecolherGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.dataPanel = new System.Windows.Forms.Panel();
            this.competenciasItensEditor = new WK.Windows.Forms.ItensEditor();
            this.formDataBinderRemuneracao = new WK.Windows.Forms.FormDataBinder();
            this.formValidatorRemuneracao = new WK.Windows.Forms.Validators.FormValidator();
            this.competenciaCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.competenciaIgualCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.vlrRemuneracaoValidator = new WK.Windows.Forms.Validators.NumericValidator();
            this.salContribuicaoValidator = new WK.Windows.Forms.Validators.NumericValidator();
            this.vlrContribuicaoValidator = new WK.Windows.Forms.Validators.NumericValidator();
            this.vlrRecolherValidator = new WK.Windows.Forms.Validators.NumericValidator();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.terceiroRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.remuneracoesCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.arquivoExportarMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoImportarMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoImportarCommand = new WK.Windows.Forms.Command(this.components);
            this.arquivoExportarCommand = new WK.Windows.Forms.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            this.remuneracoesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.competenciasGrid)).BeginInit();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoMenuItem,
            this.editarMenuItem,
            this.exibirMenuItem,
            this.ajudaMenuItem});
            this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
            // 
            // arquivoMenuItem
            // 
            this.arquivoMenuItem.Index = 0;
            this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.menuItem1,
            this.arquivoImportarMenuItem,
            this.arquivoExportarMenuItem,
            this.toolStripMenuItem2,
            this.arquivoSairMenuItem});
            this.arquivoMenuItem.Text = "&Arquivo";
            // 
            // arquivoAbrirEmpresaMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, null);
            this.arquivoAbrirEmpresaMenuItem.Index = 0;
            this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
            // 
            // arquivoFecharEmpresaMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, null);
            this.arquivoFecharEmpresaMenuItem.Index = 1;
            this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
            // 
            // toolStripMenuItem2
            // 
            this.radarCommandList.SetCommand(this.toolStripMenuItem2, null);
            this.toolStripMenuItem2.Index = 5;
            this.toolStripMenuItem2.Text = "-";
            // 
            // arquivoSairMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
            this.arquivoSairMenuItem.Index = 6;
            this.arquivoSairMenuItem.Text = "&Sair";
            // 
            // editarMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarMenuItem, null);
            this.editarMenuItem.Index = 1;
            this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.editarIncluirMenuItem,
            this.editarExcluirMenuItem,
            this.editarLimparMenuItem});
            this.editarMenuItem.Text = "&Editar";
            // 
            // editarIncluirMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarIncluirMenuItem, null);
            this.editarIncluirMenuItem.Index = 0;
            this.editarIncluirMenuItem.Text = "&Incluir";
            // 
            // editarExcluirMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarExcluirMenuItem, null);
            this.editarExcluirMenuItem.Index = 1;
            this.editarExcluirMenuItem.Text = "&Excluir";
            // 
            // editarLimparMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarLimparMenuItem, null);
            this.editarLimparMenuItem.Index = 2;
            this.editarLimparMenuItem.Text = "&Limpar";
            // 
            // exibirMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirMenuItem, null);
            this.exibirMenuItem.Index = 2;
            this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirBarraStatusMenuItem,
            this.exibirBarraFerramentasMenuItem,
            this.toolStripMenuItem3,
            this.exibirAtualizarMenuItem,
            this.toolStripMenuItem4,
            this.filtroMenuItem,
            this.exibirConfigurarListaMenuItem});
            this.exibirMenuItem.Text = "E&xibir";
            // 
            // exibirBarraStatusMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, null);
            this.exibirBarraStatusMenuItem.Index = 0;
            this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
            // 
            // exibirBarraFerramentasMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, null);
            this.exibirBarraFerramentasMenuItem.Index = 1;
            this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
            // 
            // toolStripMenuItem3
            // 
            this.radarCommandList.SetCommand(this.toolStripMenuItem3, null);
            this.toolStripMenuItem3.Index = 2;
            this.toolStripMenuItem3.Text = "-";
            // 
            // exibirAtualizarMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, null);
            this.exibirAtualizarMenuItem.Index = 3;
            this.exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.exibirAtualizarMenuItem.Text = "&Atualizar";
            // 
            // toolStripMenuItem4
            // 
            this.radarCommandList.SetCommand(this.toolStripMenuItem4, null);
            this.toolStripMenuItem4.Index = 4;
            this.toolStripMenuItem4.Text = "-";
            // 
            // filtroMenuItem
            // 
            this.radarCommandList.SetCommand(this.filtroMenuItem, null);
            this.filtroMenuItem.Index = 5;
            this.filtroMenuItem.Text = "F&iltro";
            // 
            // exibirConfigurarListaMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, null);
            this.exibirConfigurarListaMenuItem.Index = 6;
            this.exibirConfigurarListaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirConfigurarListaPlaceHolderMenuItem});
            this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
            this.exibirConfigurarListaMenuItem.Select += new System.EventHandler(this.exibirConfigurarListaMenuItem_Select);
            // 
            // exibirConfigurarListaPlaceHolderMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirConfigurarListaPlaceHolderMenuItem, null);
            this.exibirConfigurarListaPlaceHolderMenuItem.Index = 0;
            this.exibirConfigurarListaPlaceHolderMenuItem.Text = " ";
            // 
            // ajudaMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaMenuItem, null);
            this.ajudaMenuItem.Index = 3;
            this.ajudaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ajudaAjudaRadarMenuItem,
            this.ajudaConteudoIndiceMenuItem,
            this.toolStripMenuItem5,
            this.ajudaSobreMenuItem});
            this.ajudaMenuItem.Text = "Aj&uda";
            // 
            // ajudaAjudaRadarMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, null);
            this.ajudaAjudaRadarMenuItem.Index = 0;
            this.ajudaAjudaRadarMenuItem.Text = "&Ajuda do Radar";
            // 
            // ajudaConteudoIndiceMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, null);
            this.ajudaConteudoIndiceMenuItem.Index = 1;
            this.ajudaConteudoIndiceMenuItem.Text = "&Conteúdo e Índice";
            // 
            // toolStripMenuItem5
            // 
            this.radarCommandList.SetCommand(this.toolStripMenuItem5, null);
            this.toolStripMenuItem5.Index = 2;
            this.toolStripMenuItem5.Text = "-";
            // 
            // ajudaSobreMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, null);
            this.ajudaSobreMenuItem.Index = 3;
            this.ajudaSobreMenuItem.Text = "&Sobre";
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.formDataBinderRemuneracao.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.radarToolBar, null);
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(896, 27);
            this.radarToolBar.TabIndex = 0;
            // 
            // radarCommandList
            // 
            this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
            this.arquivoImportarCommand,
            this.arquivoExportarCommand});
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // radarStatusBar
            // 
            this.formDataBinderRemuneracao.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.radarStatusBar, null);
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.ExibirFiltro = false;
            this.radarStatusBar.Location = new System.Drawing.Point(0, 563);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(896, 22);
            this.radarStatusBar.TabIndex = 4;
            this.radarStatusBar.Text = "radarStatusBar";
            // 
            // wkGrid
            // 
            this.formDataBinderRemuneracao.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.wkGrid, null);
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.nomeGridColumn});
            this.radarCommandList.SetCommand(this.wkGrid, null);
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkGrid.Location = new System.Drawing.Point(0, 27);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(896, 150);
            this.wkGrid.TabIndex = 1;
            this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.MappingName = null;
            this.codigoGridColumn.Text = "Código";
            // 
            // nomeGridColumn
            // 
            this.nomeGridColumn.MappingName = null;
            this.nomeGridColumn.Text = "Nome";
            // 
            // horzSplitter
            // 
            this.formDataBinderRemuneracao.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.horzSplitter, null);
            this.radarCommandList.SetCommand(this.horzSplitter, null);
            this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.horzSplitter.Location = new System.Drawing.Point(0, 177);
            this.horzSplitter.Name = "horzSplitter";
            this.horzSplitter.Size = new System.Drawing.Size(896, 3);
            this.horzSplitter.TabIndex = 2;
            this.horzSplitter.TabStop = false;
            // 
            // acaoLabel
            // 
            this.acaoLabel.AutoSize = true;
            this.formDataBinderRemuneracao.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.acaoLabel, null);
            this.radarCommandList.SetCommand(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(12, 3);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(47, 13);
            this.acaoLabel.TabIndex = 0;
            this.acaoLabel.Text = "Inclusão";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.formDataBinderRemuneracao.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.label2, null);
            this.radarCommandList.SetCommand(this.label2, null);
            this.label2.Location = new System.Drawing.Point(12, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Terceiro:";
            // 
            // terceiroTextBox
            // 
            this.formDataBinderRemuneracao.SetBindActions(this.terceiroTextBox, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.terceiroTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.terceiroTextBox, null);
            this.radarCommandList.SetCommand(this.terceiroTextBox, null);
            this.terceiroTextBox.DescricaoLabel = this.terceiroLabel;
            this.terceiroTextBox.GeneroMasculino = true;
            this.terceiroTextBox.Location = new System.Drawing.Point(68, 28);
            this.terceiroTextBox.Name = "terceiroTextBox";
            this.terceiroTextBox.Size = new System.Drawing.Size(100, 20);
            this.terceiroTextBox.TabIndex = 2;
            this.terceiroTextBox.Validated += new System.EventHandler(this.terceiroTextBox_Validated);
            // 
            // terceiroLabel
            // 
            this.formDataBinderRemuneracao.SetBindActions(this.terceiroLabel, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.terceiroLabel, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.terceiroLabel, null);
            this.radarCommandList.SetCommand(this.terceiroLabel, null);
            this.terceiroLabel.Location = new System.Drawing.Point(174, 31);
            this.terceiroLabel.Name = "terceiroLabel";
            this.terceiroLabel.Size = new System.Drawing.Size(161, 14);
            this.terceiroLabel.TabIndex = 3;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinderRemuneracao.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.okButton, null);
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(728, 354);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinderRemuneracao.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.cancelarButton, null);
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(809, 354);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 6;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.UseVisualStyleBackColor = true;
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // remuneracoesGroupBox
            // 
            this.remuneracoesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinderRemuneracao.SetBindActions(this.remuneracoesGroupBox, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.remuneracoesGroupBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.remuneracoesGroupBox, null);
            this.radarCommandList.SetCommand(this.remuneracoesGroupBox, null);
            this.remuneracoesGroupBox.Controls.Add(this.alterarButton);
            this.remuneracoesGroupBox.Controls.Add(this.removerButton);
            this.remuneracoesGroupBox.Controls.Add(this.adicionarButton);
            this.remuneracoesGroupBox.Controls.Add(this.competenciaTextBox);
            this.remuneracoesGroupBox.Controls.Add(this.valorRecolherTextBox);
            this.remuneracoesGroupBox.Controls.Add(this.valorDeducaoTextBox);
            this.remuneracoesGroupBox.Controls.Add(this.valorContribuicaoTextBox);
            this.remuneracoesGroupBox.Controls.Add(this.salarioContribuicaoTextBox);
            this.remuneracoesGroupBox.Controls.Add(this.valorRemuneracaoTextBox);
            this.remuneracoesGroupBox.Controls.Add(this.label7);
            this.remuneracoesGroupBox.Controls.Add(this.label6);
            this.remuneracoesGroupBox.Controls.Add(this.label5);
            this.remuneracoesGroupBox.Controls.Add(this.label4);
            this.remuneracoesGroupBox.Controls.Add(this.label3);
            this.remuneracoesGroupBox.Controls.Add(this.label1);
            this.remuneracoesGroupBox.Controls.Add(this.competenciasGrid);
            this.remuneracoesGroupBox.Location = new System.Drawing.Point(12, 54);
            this.remuneracoesGroupBox.Name = "remuneracoesGroupBox";
            this.remuneracoesGroupBox.Size = new System.Drawing.Size(872, 286);
            this.remuneracoesGroupBox.TabIndex = 4;
            this.remuneracoesGroupBox.TabStop = false;
            this.remuneracoesGroupBox.Text = "Remunerações";
            // 
            // alterarButton
            // 
            this.alterarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinderRemuneracao.SetBindActions(this.alterarButton, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.alterarButton, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.alterarButton, null);
            this.radarCommandList.SetCommand(this.alterarButton, null);
            this.alterarButton.Location = new System.Drawing.Point(704, 257);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.TabIndex = 14;
            this.alterarButton.Text = "A&lterar";
            this.alterarButton.UseVisualStyleBackColor = true;
            // 
            // removerButton
            // 
            this.removerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinderRemuneracao.SetBindActions(this.removerButton, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.removerButton, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.removerButton, null);
            this.radarCommandList.SetCommand(this.removerButton, null);
            this.removerButton.Location = new System.Drawing.Point(785, 257);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.TabIndex = 15;
            this.removerButton.Text = "&Remover";
            this.removerButton.UseVisualStyleBackColor = true;
            // 
            // adicionarButton
            // 
            this.adicionarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinderRemuneracao.SetBindActions(this.adicionarButton, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.adicionarButton, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.adicionarButton, null);
            this.radarCommandList.SetCommand(this.adicionarButton, null);
            this.adicionarButton.Location = new System.Drawing.Point(623, 257);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.TabIndex = 13;
            this.adicionarButton.Text = "&Adicionar";
            this.adicionarButton.UseVisualStyleBackColor = true;
            // 
            // competenciaTextBox
            // 
            this.competenciaTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinderRemuneracao.SetBindActions(this.competenciaTextBox, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.competenciaTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.competenciaTextBox, "Competencia");
            this.radarCommandList.SetCommand(this.competenciaTextBox, null);
            this.competenciaTextBox.Location = new System.Drawing.Point(129, 177);
            this.competenciaTextBox.Name = "competenciaTextBox";
            this.competenciaTextBox.Size = new System.Drawing.Size(100, 20);
            this.competenciaTextBox.TabIndex = 2;
            this.competenciaTextBox.Text = "00/00/0000";
            this.competenciaTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
            // 
            // valorRecolherTextBox
            // 
            this.valorRecolherTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinderRemuneracao.SetBindActions(this.valorRecolherTextBox, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.valorRecolherTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.valorRecolherTextBox, "ValorRecolher");
            this.valorRecolherTextBox.CasasDecimais = ((byte)(2));
            this.radarCommandList.SetCommand(this.valorRecolherTextBox, null);
            this.valorRecolherTextBox.Location = new System.Drawing.Point(685, 203);
            this.valorRecolherTextBox.MaximoInteiros = 14;
            this.valorRecolherTextBox.Name = "valorRecolherTextBox";
            this.valorRecolherTextBox.ReadOnly = true;
            this.valorRecolherTextBox.Size = new System.Drawing.Size(100, 20);
            this.valorRecolherTextBox.TabIndex = 12;
            this.valorRecolherTextBox.Text = "0,00";
            this.valorRecolherTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // valorDeducaoTextBox
            // 
            this.valorDeducaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinderRemuneracao.SetBindActions(this.valorDeducaoTextBox, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.valorDeducaoTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.valorDeducaoTextBox, "ValorDeducao");
            this.valorDeducaoTextBox.CasasDecimais = ((byte)(2));
            this.radarCommandList.SetCommand(this.valorDeducaoTextBox, null);
            this.valorDeducaoTextBox.Location = new System.Drawing.Point(407, 203);
            this.valorDeducaoTextBox.MaximoInteiros = 14;
            this.valorDeducaoTextBox.Name = "valorDeducaoTextBox";
            this.valorDeducaoTextBox.Size = new System.Drawing.Size(100, 20);
            this.valorDeducaoTextBox.TabIndex = 10;
            this.valorDeducaoTextBox.Text = "0,00";
            this.valorDeducaoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.valorDeducaoTextBox.Leave += new System.EventHandler(this.valorDeducaoTextBox_Leave);
            // 
            // valorContribuicaoTextBox
            // 
            this.valorContribuicaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinderRemuneracao.SetBindActions(this.valorContribuicaoTextBox, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.valorContribuicaoTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.valorContribuicaoTextBox, "ValorContribuicao");
            this.valorContribuicaoTextBox.CasasDecimais = ((byte)(2));
            this.radarCommandList.SetCommand(this.valorContribuicaoTextBox, null);
            this.valorContribuicaoTextBox.Location = new System.Drawing.Point(129, 203);
            this.valorContribuicaoTextBox.MaximoInteiros = 14;
            this.valorContribuicaoTextBox.Name = "valorContribuicaoTextBox";
            this.valorContribuicaoTextBox.ReadOnly = true;
            this.valorContribuicaoTextBox.Size = new System.Drawing.Size(100, 20);
            this.valorContribuicaoTextBox.TabIndex = 8;
            this.valorContribuicaoTextBox.Text = "0,00";
            this.valorContribuicaoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // salarioContribuicaoTextBox
            // 
            this.salarioContribuicaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinderRemuneracao.SetBindActions(this.salarioContribuicaoTextBox, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.salarioContribuicaoTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.salarioContribuicaoTextBox, "SalarioContribuicao");
            this.salarioContribuicaoTextBox.CasasDecimais = ((byte)(2));
            this.radarCommandList.SetCommand(this.salarioContribuicaoTextBox, null);
            this.salarioContribuicaoTextBox.Location = new System.Drawing.Point(685, 177);
            this.salarioContribuicaoTextBox.MaximoInteiros = 14;
            this.salarioContribuicaoTextBox.Name = "salarioContribuicaoTextBox";
            this.salarioContribuicaoTextBox.Size = new System.Drawing.Size(100, 20);
            this.salarioContribuicaoTextBox.TabIndex = 6;
            this.salarioContribuicaoTextBox.Text = "0,00";
            this.salarioContribuicaoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.salarioContribuicaoTextBox.Leave += new System.EventHandler(this.salarioContribuicaoTextBox_Leave);
            // 
            // valorRemuneracaoTextBox
            // 
            this.valorRemuneracaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinderRemuneracao.SetBindActions(this.valorRemuneracaoTextBox, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.valorRemuneracaoTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.valorRemuneracaoTextBox, "ValorRemuneracao");
            this.valorRemuneracaoTextBox.CasasDecimais = ((byte)(2));
            this.radarCommandList.SetCommand(this.valorRemuneracaoTextBox, null);
            this.valorRemuneracaoTextBox.Location = new System.Drawing.Point(407, 177);
            this.valorRemuneracaoTextBox.MaximoInteiros = 14;
            this.valorRemuneracaoTextBox.Name = "valorRemuneracaoTextBox";
            this.valorRemuneracaoTextBox.Size = new System.Drawing.Size(100, 20);
            this.valorRemuneracaoTextBox.TabIndex = 4;
            this.valorRemuneracaoTextBox.Text = "0,00";
            this.valorRemuneracaoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.valorRemuneracaoTextBox.Leave += new System.EventHandler(this.valorRemuneracaoTextBox_Leave);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.formDataBinderRemuneracao.SetBindActions(this.label7, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.label7, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.label7, null);
            this.radarCommandList.SetCommand(this.label7, null);
            this.label7.Location = new System.Drawing.Point(562, 210);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Valor Recolher:";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.formDataBinderRemuneracao.SetBindActions(this.label6, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.label6, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.label6, null);
            this.radarCommandList.SetCommand(this.label6, null);
            this.label6.Location = new System.Drawing.Point(284, 210);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(81, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Valor Dedução:";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.formDataBinderRemuneracao.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.label5, null);
            this.radarCommandList.SetCommand(this.label5, null);
            this.label5.Location = new System.Drawing.Point(6, 210);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Valor Contribuição:";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.formDataBinderRemuneracao.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.label4, null);
            this.radarCommandList.SetCommand(this.label4, null);
            this.label4.Location = new System.Drawing.Point(562, 184);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Salário Contribuição:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.formDataBinderRemuneracao.SetBindActions(this.label3, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.label3, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.label3, null);
            this.radarCommandList.SetCommand(this.label3, null);
            this.label3.Location = new System.Drawing.Point(284, 184);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Valor Remuneração:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.formDataBinderRemuneracao.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.label1, null);
            this.radarCommandList.SetCommand(this.label1, null);
            this.label1.Location = new System.Drawing.Point(6, 184);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Competência:";
            // 
            // competenciasGrid
            // 
            this.competenciasGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinderRemuneracao.SetBindActions(this.competenciasGrid, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this.competenciasGrid, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this.competenciasGrid, null);
            this.competenciasGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.competenciaGridColumn,
            this.vlrRemuneracaoGridColumn,
            this.salContribuicaoGridColumn,
            this.vlrContribuicaoGridColumn,
            this.vlrDeducaoGridColumn,
            this.vlrRecolherGridColumn});
            this.radarCommandList.SetCommand(this.competenciasGrid, null);
            this.competenciasGrid.Location = new System.Drawing.Point(6, 19);
            this.competenciasGrid.Name = "competenciasGrid";
            this.competenciasGrid.Size = new System.Drawing.Size(854, 152);
            this.competenciasGrid.TabIndex = 0;
            // 
            // competenciaGridColumn
            // 
            this.competenciaGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.competenciaGridColumn.MappingName = "Competencia";
            this.competenciaGridColumn.Text = "Competência";
            // 
            // vlrRemuneracaoGridColumn
            // 
            this.vlrRemuneracaoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.vlrRemuneracaoGridColumn.MappingName = "ValorRemuneracao";
            this.vlrRemuneracaoGridColumn.Text = "Valor Remuneração";
            // 
            // salContribuicaoGridColumn
            // 
            this.salContribuicaoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.salContribuicaoGridColumn.MappingName = "SalarioContribuicao";
            this.salContribuicaoGridColumn.Text = "Salário Contribuição";
            // 
            // vlrContribuicaoGridColumn
            // 
            this.vlrContribuicaoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.vlrContribuicaoGridColumn.MappingName = "ValorContribuicao";
            this.vlrContribuicaoGridColumn.Text = "Valor Contribuição";
            // 
            // vlrDeducaoGridColumn
            // 
            this.vlrDeducaoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.vlrDeducaoGridColumn.MappingName = "ValorDeducao";
            this.vlrDeducaoGridColumn.Text = "Valor Dedução";
            // 
            // vlrRecolherGridColumn
            // 
            this.vlrRecolherGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.vlrRecolherGridColumn.MappingName = "ValorRecolher";
            this.vlrRecolherGridColumn.Text = "Valor Recolher";
            // 
            // dataPanel
            // 
            this.dataPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataPanel.Controls.Add(this.remuneracoesGroupBox);
            this.dataPanel.Controls.Add(this.terceiroLabel);
            this.dataPanel.Controls.Add(this.cancelarButton);
            this.dataPanel.Controls.Add(this.okButton);
            this.dataPanel.Controls.Add(this.terceiroTextBox);
            this.dataPanel.Controls.Add(this.label2);
            this.dataPanel.Controls.Add(this.acaoLabel);
            this.dataPanel.Location = new System.Drawing.Point(0, 180);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(896, 405);
            this.dataPanel.TabIndex = 3;
            // 
            // competenciasItensEditor
            // 
            this.competenciasItensEditor.AdicionarButton = this.adicionarButton;
            this.competenciasItensEditor.AlterarButton = this.alterarButton;
            this.competenciasItensEditor.Grid = this.competenciasGrid;
            this.competenciasItensEditor.RemoverButton = this.removerButton;
            this.competenciasItensEditor.TipoDadoEdicao = null;
            this.competenciasItensEditor.Acao += new WK.Windows.Forms.ItensEditorEventHandler(this.competenciasItensEditor_Acao);
            // 
            // formValidatorRemuneracao
            // 
            this.formValidatorRemuneracao.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.competenciaCustomValidator,
            this.competenciaIgualCustomValidator,
            this.vlrRemuneracaoValidator,
            this.salContribuicaoValidator,
            this.vlrContribuicaoValidator,
            this.vlrRecolherValidator});
            // 
            // competenciaCustomValidator
            // 
            this.competenciaCustomValidator.ControlToValidate = this.competenciaTextBox;
            this.competenciaCustomValidator.CustomMessage = false;
            this.competenciaCustomValidator.Enabled = true;
            this.competenciaCustomValidator.ErrorMessage = "A competência deve ser informada.";
            this.competenciaCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.competenciaCustomValidator_CustomValidation);
            // 
            // competenciaIgualCustomValidator
            // 
            this.competenciaIgualCustomValidator.ControlToValidate = this.competenciasGrid;
            this.competenciaIgualCustomValidator.CustomMessage = false;
            this.competenciaIgualCustomValidator.Enabled = true;
            this.competenciaIgualCustomValidator.ErrorMessage = "Já existe uma remuneração para a competência informada.";
            this.competenciaIgualCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.competenciaIgualCustomValidator_CustomValidation);
            // 
            // vlrRemuneracaoValidator
            // 
            this.vlrRemuneracaoValidator.ControlToValidate = this.valorRemuneracaoTextBox;
            this.vlrRemuneracaoValidator.CustomMessage = false;
            this.vlrRemuneracaoValidator.Enabled = true;
            this.vlrRemuneracaoValidator.ErrorMessage = "O valor da remuneração deve ser informado.";
            this.vlrRemuneracaoValidator.MaxValue = null;
            this.vlrRemuneracaoValidator.MinValue = "0,01";
            this.vlrRemuneracaoValidator.NumericDataType = WK.Windows.Forms.Validators.NumericDataType.Decimal2Casas;
            // 
            // salContribuicaoValidator
            // 
            this.salContribuicaoValidator.ControlToValidate = this.salarioContribuicaoTextBox;
            this.salContribuicaoValidator.CustomMessage = false;
            this.salContribuicaoValidator.Enabled = true;
            this.salContribuicaoValidator.ErrorMessage = "O salário de contribuição deve ser informado.";
            this.salContribuicaoValidator.MaxValue = null;
            this.salContribuicaoValidator.MinValue = "0,01";
            this.salContribuicaoValidator.NumericDataType = WK.Windows.Forms.Validators.NumericDataType.Decimal2Casas;
            // 
            // vlrContribuicaoValidator
            // 
            this.vlrContribuicaoValidator.ControlToValidate = this.valorContribuicaoTextBox;
            this.vlrContribuicaoValidator.CustomMessage = false;
            this.vlrContribuicaoValidator.Enabled = true;
            this.vlrContribuicaoValidator.ErrorMessage = "O valor da contribuição deve ser informado.";
            this.vlrContribuicaoValidator.MaxValue = null;
            this.vlrContribuicaoValidator.MinValue = "0,01";
            this.vlrContribuicaoValidator.NumericDataType = WK.Windows.Forms.Validators.NumericDataType.Decimal2Casas;
            // 
            // vlrRecolherValidator
            // 
            this.vlrRecolherValidator.ControlToValidate = this.valorRecolherTextBox;
            this.vlrRecolherValidator.CustomMessage = false;
            this.vlrRecolherValidator.Enabled = true;
            this.vlrRecolherValidator.ErrorMessage = "O valor a recolher deve ser informado.";
            this.vlrRecolherValidator.MaxValue = null;
            this.vlrRecolherValidator.MinValue = "0,01";
            this.vlrRecolherValidator.NumericDataType = WK.Windows.Forms.Validators.NumericDataType.Decimal2Casas;
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.terceiroRequiredFieldValidator,
            this.remuneracoesCustomValidator});
            // 
            // terceiroRequiredFieldValidator
            // 
            this.terceiroRequiredFieldValidator.ControlToValidate = this.terceiroTextBox;
            this.terceiroRequiredFieldValidator.CustomMessage = false;
            this.terceiroRequiredFieldValidator.Enabled = true;
            this.terceiroRequiredFieldValidator.ErrorMessage = "O terceiro deve ser informado.";
            // 
            // remuneracoesCustomValidator
            // 
            this.remuneracoesCustomValidator.ControlToValidate = this.competenciasGrid;
            this.remuneracoesCustomValidator.CustomMessage = false;
            this.remuneracoesCustomValidator.Enabled = true;
            this.remuneracoesCustomValidator.ErrorMessage = "Deve ser informada ao menos uma remuneração.";
            this.remuneracoesCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.remuneracoesCustomValidator_CustomValidation);
            // 
            // menuItem1
            // 
            this.radarCommandList.SetCommand(this.menuItem1, null);
            this.menuItem1.Index = 2;
            this.menuItem1.Text = "-";
            // 
            // arquivoExportarMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoExportarMenuItem, this.arquivoExportarCommand);
            this.arquivoExportarMenuItem.Index = 4;
            this.arquivoExportarMenuItem.Text = "Exportar...";
            // 
            // arquivoImportarMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoImportarMenuItem, this.arquivoImportarCommand);
            this.arquivoImportarMenuItem.Index = 3;
            this.arquivoImportarMenuItem.Text = "Importar...";
            // 
            // arquivoImportarCommand
            // 
            this.arquivoImportarCommand.Description = "Importar remunerações";
            this.arquivoImportarCommand.ToolTipText = "Importar remunerações";
            this.arquivoImportarCommand.UpdateOnly = false;
            this.arquivoImportarCommand.CommandExecute += new System.EventHandler(this.arquivoImportarCommand_CommandExecute);
            // 
            // arquivoExportarCommand
            // 
            this.arquivoExportarCommand.Description = "Exportar remunerações";
            this.arquivoExportarCommand.ToolTipText = "Exportar remunerações";
            this.arquivoExportarCommand.UpdateOnly = false;
            this.arquivoExportarCommand.CommandExecute += new System.EventHandler(this.arquivoExportarCommand_CommandExecute);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.formDataBinderRemuneracao.SetBindActions(this, WK.Windows.Forms.DataBindActions.Cancel);
            this.formDataBinderRemuneracao.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinderRemuneracao.SetBindProperty(this, null);
            this.ClientSize = new System.Drawing.Size(896, 585);
            this.radarCommandList.SetCommand(this, null);
            this.Controls.Add(this.radarStatusBar);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.horzSplitter);
            this.Controls.Add(this.wkGrid);
            this.Controls.Add(this.radarToolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.Text = "MainForm";
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            this.remuneracoesGroupBox.ResumeLayout(false);
            this.remuneracoesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.competenciasGrid)).EndInit();
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem arquivoMenuItem;
        private System.Windows.Forms.MenuItem editarMenuItem;
        private System.Windows.Forms.MenuItem exibirMenuItem;
        private System.Windows.Forms.MenuItem ajudaMenuItem;
        private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
        private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
        private System.Windows.Forms.MenuItem toolStripMenuItem2;
        private System.Windows.Forms.MenuItem arquivoSairMenuItem;
        private System.Windows.Forms.MenuItem editarIncluirMenuItem;
        private System.Windows.Forms.MenuItem editarExcluirMenuItem;
        private System.Windows.Forms.MenuItem editarLimparMenuItem;
        private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
        private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
        private System.Windows.Forms.MenuItem toolStripMenuItem3;
        private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
        private System.Windows.Forms.MenuItem toolStripMenuItem4;
        private System.Windows.Forms.MenuItem filtroMenuItem;
        private System.Windows.Forms.MenuItem exibirConfigurarListaMenuItem;
        private System.Windows.Forms.MenuItem ajudaAjudaRadarMenuItem;
        private System.Windows.Forms.MenuItem ajudaConteudoIndiceMenuItem;
        private System.Windows.Forms.MenuItem toolStripMenuItem5;
        private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
        private WK.Radar.Windows.RadarToolBar radarToolBar;
        private WK.Windows.Forms.WKGrid wkGrid;
        private System.Windows.Forms.Splitter horzSplitter;
        private System.Windows.Forms.Panel dataPanel;
        private WK.Radar.Windows.RadarStatusBar radarStatusBar;
        private WK.Radar.Windows.RadarCommandList radarCommandList;
        private WK.Radar.Windows.TerceiroTextBox terceiroTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label acaoLabel;
        private WK.Windows.Forms.WKButton cancelarButton;
        private WK.Windows.Forms.WKButton okButton;
        private System.Windows.Forms.Label terceiroLabel;
        private System.Windows.Forms.GroupBox remuneracoesGroupBox;
        private WK.Windows.Forms.ItensEditor competenciasItensEditor;
        private WK.Windows.Forms.WKGridColumn competenciaGridColumn;
        private WK.Windows.Forms.WKGridColumn vlrRemuneracaoGridColumn;
        private WK.Windows.Forms.WKGridColumn salContribuicaoGridColumn;
        private WK.Windows.Forms.WKGridColumn vlrContribuicaoGridColumn;
        private WK.Windows.Forms.WKGridColumn vlrDeducaoGridColumn;
        private WK.Windows.Forms.WKGridColumn vlrRecolherGridColumn;
        private WK.Windows.Forms.WKGridColumn codigoGridColumn;
        private WK.Windows.Forms.WKGridColumn nomeGridColumn;
        private WK.Windows.Forms.FormDataBinder formDataBinderRemuneracao;
        private WK.Windows.Forms.Validators.FormValidator formValidatorRemuneracao;
        private WK.Windows.Forms.Validators.CustomValidator competenciaCustomValidator;
        private WK.Windows.Forms.Validators.NumericValidator vlrRemuneracaoValidator;
        private WK.Windows.Forms.Validators.NumericValidator salContribuicaoValidator;
        private WK.Windows.Forms.Validators.NumericValidator vlrContribuicaoValidator;
        private WK.Windows.Forms.Validators.NumericValidator vlrRecolherValidator;
        private WK.Windows.Forms.Validators.FormValidator formValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator terceiroRequiredFieldValidator;
        private WK.Windows.Forms.Validators.CustomValidator remuneracoesCustomValidator;
        private System.Windows.Forms.MenuItem exibirConfigurarListaPlaceHolderMenuItem;
        private WK.Windows.Forms.WKButton alterarButton;
        private WK.Windows.Forms.WKButton removerButton;
        private WK.Windows.Forms.WKButton adicionarButton;
        private WK.Windows.Forms.DataTextBox competenciaTextBox;
        private WK.Windows.Forms.WKValorTextBox valorRecolherTextBox;
        private WK.Windows.Forms.WKValorTextBox valorDeducaoTextBox;
        private WK.Windows.Forms.WKValorTextBox valorContribuicaoTextBox;
        private WK.Windows.Forms.WKValorTextBox salarioContribuicaoTextBox;
        private WK.Windows.Forms.WKValorTextBox valorRemuneracaoTextBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private WK.Windows.Forms.WKGrid competenciasGrid;
        private WK.Windows.Forms.Validators.CustomValidator competenciaIgualCustomValidator;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem arquivoImportarMenuItem;
        private System.Windows.Forms.MenuItem arquivoExportarMenuItem;
        private WK.Windows.Forms.Command arquivoImportarCommand;
        private WK.Windows.Forms.Command arquivoExportarCommand;
    }
}
