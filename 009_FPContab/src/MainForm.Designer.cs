namespace FPContab
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using WK.Radar;
    using WK.Radar.Windows;
    using WK.Windows.Forms;

    partial class MainForm
    {
        private WK.Radar.Windows.RadarStatusBar radarStatusBar;
        private WK.Radar.Windows.RadarCommandList radarCommandList;
        private WK.Radar.Windows.RadarToolBar radarToolBar;

        private WK.Windows.Forms.WKGrid wkGrid;
        private WK.Windows.Forms.WKSplitter horzSplitter;

        private System.Windows.Forms.MenuItem exibirConfigurarListaPlaceHolderMenuItem;
        private System.Windows.Forms.MenuItem exibirConfigurarListaMenuItem;
        private System.Windows.Forms.Panel dataPanel;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem arquivoMenuItem;
        private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
        private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
        private System.Windows.Forms.MenuItem arquivoImprimirMenuItem;
        private System.Windows.Forms.MenuItem arquivoSairMenuItem;
        private System.Windows.Forms.MenuItem editarMenuItem;
        private System.Windows.Forms.MenuItem editarIncluirMenuItem;
        private System.Windows.Forms.MenuItem exibirMenuItem;
        private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
        private System.Windows.Forms.MenuItem exibirFiltroMenuItem;
        private System.Windows.Forms.MenuItem separatorSAPMenuItem;
        private System.Windows.Forms.MenuItem separator2MenuItem;
        private System.Windows.Forms.MenuItem separadorMenuItem4;
        private System.Windows.Forms.MenuItem ajudaMenuItem;
        private System.Windows.Forms.MenuItem ajudaAjudaRadarMenuItem;
        private System.Windows.Forms.MenuItem ajudaConteudoIndiceMenuItem;
        private System.Windows.Forms.MenuItem separator5MenuItem;
        private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
        private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
        private System.Windows.Forms.MenuItem menuItem2;
        private WK.Windows.Forms.FormDataBinder formDataBinder;
        private WK.Windows.Forms.Validators.FormValidator formValidator;
        private System.Windows.Forms.MenuItem editarExcluirMenuItem;
        private System.Windows.Forms.MenuItem editarLimparMenuItem;
        private WKSplitter vertSplitter;
        private WK.Radar.Windows.RadarDataTreeView dataTreeView;
        private WK.Windows.Forms.WKGridColumn codigoGridColumn;
        private WK.Windows.Forms.WKGridColumn calculoGridColumn;
        private WK.Windows.Forms.WKGridColumn dataGridColumn;
        private WK.Windows.Forms.WKGridColumn numeroGridColumn;
        private WK.Windows.Forms.WKGridColumn situacaoGridColumn;

        private System.ComponentModel.IContainer components;
        private MenuItem exibirBarraFerramentasMenuItem;
        private Command exibirConfigurarListaCommand;
        private WK.Windows.Forms.Validators.RequiredFieldValidator caminhoRequiredFieldValidator;
        private System.Windows.Forms.Form filtroForm;
        private WK.Windows.Filtro.FiltroHelper<WK.Radar.Folha.Objetos.Contabilizacao> filtroHelper;
        private WK.Windows.Forms.WKTabControl contabilizacaoTabControl;
        private System.Windows.Forms.TabPage contabilizacaoTabPage;
        private System.Windows.Forms.CheckBox naoContabilizaCheckBox;
        private WK.Windows.Forms.WKToolTipLabel descricaoGradeLabel;
        private System.Windows.Forms.Label label5;
        private Panel exportacaoPanel;
        private System.Windows.Forms.Label label;
        private WK.Windows.Forms.ArquivoTextBox caminhoTextBox;
        private System.Windows.Forms.CheckBox juntarValoresIguaisCheckBox;
        private WK.Windows.Forms.CompetenciaTextBox calculoCompetenciaTextBox;
        private WK.Windows.Forms.WKToolTipLabel calculoLabel;
        private WK.Windows.Forms.WKTextBox numeroTextBox;
        private WK.Windows.Forms.DataTextBox dataTextBox;
        private WK.Radar.Windows.MascaraTextBox codigoTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label acaoLabel;
        private System.Windows.Forms.Label situacaoLabel;
        private System.Windows.Forms.Label descricaoSituacaoLabel;
        private WK.Radar.Folha.Windows.GradeContabilTextBox gradeContabilTextBox;
        private System.Windows.Forms.TabPage filiaisTabPage;
        private System.Windows.Forms.CheckBox individualizadaCheckBox;
        private ContabilizacaoFilialUserControl contabilizacaoFilialUserControl;
        private System.Windows.Forms.Button cancelarButton;
        private System.Windows.Forms.Button okButton;
        private WK.Windows.Forms.WKGridColumn gradeGridColumn;
        private System.Windows.Forms.Label descricaoFilialLabel;
        private System.Windows.Forms.Label label6;
        private WK.Radar.Windows.FilialSelecaoTextBox filialTextBox;
        private System.Windows.Forms.ToolTip filiaisToolTip;
        private System.Windows.Forms.ToolTip convocacoesToolTip;
        private WK.Windows.Forms.WKGridColumn filiaisGridColumn;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolBarButton ToolBarButtonTitulos;
        private WK.Windows.Forms.Command commandTitulos;
        private System.Windows.Forms.ToolBarButton toolBarSeparator;
        private System.Windows.Forms.MenuItem separator4MenuItem;
        private System.Windows.Forms.MenuItem integracoesMenuItem;
        private System.Windows.Forms.MenuItem integracoesContabilMenuItem;
        private WK.Windows.Forms.Command SAPcommand;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem exportarSAPMenuItem;
        private System.Windows.Forms.CheckBox contabilizarProvisoesCheckBox;
        private WK.Windows.Forms.WKGridColumn convocacoesGridColumn;
        private WK.Windows.Forms.Validators.CustomValidator DataTextBoxCustomValidator;
        private WK.Radar.Folha.Biz.ExportacaoContabilizacaoBiz exportacaoContabilizacaoBiz;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                RadarInstance.InicializouEmpresa -= this.OnInicializouEmpresa;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.wkGrid = new WK.Windows.Forms.WKGrid();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.calculoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.dataGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.numeroGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.gradeGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.situacaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.filiaisGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
            this.horzSplitter = new WK.Windows.Forms.WKSplitter();
            this.vertSplitter = new WK.Windows.Forms.WKSplitter();
            this.dataTreeView = new WK.Radar.Windows.RadarDataTreeView();
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.toolBarSeparator = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButtonTitulos = new System.Windows.Forms.ToolBarButton();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.commandTitulos = new WK.Windows.Forms.Command(this.components);
            this.SAPcommand = new WK.Windows.Forms.Command(this.components);
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.exportarSAPMenuItem = new System.Windows.Forms.MenuItem();
            this.separatorSAPMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoImprimirMenuItem = new System.Windows.Forms.MenuItem();
            this.separator2MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.editarMenuItem = new System.Windows.Forms.MenuItem();
            this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.exibirFiltroMenuItem = new System.Windows.Forms.MenuItem();
            this.separator4MenuItem = new System.Windows.Forms.MenuItem();
            this.integracoesMenuItem = new System.Windows.Forms.MenuItem();
            this.integracoesContabilMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            this.separator5MenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.contabilizacaoTabControl = new WK.Windows.Forms.WKTabControl();
            this.contabilizacaoTabPage = new System.Windows.Forms.TabPage();
            this.descricaoFilialLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.exportacaoPanel = new System.Windows.Forms.Panel();
            this.label = new System.Windows.Forms.Label();
            this.caminhoTextBox = new WK.Windows.Forms.ArquivoTextBox();
            this.naoContabilizaCheckBox = new System.Windows.Forms.CheckBox();
            this.descricaoGradeLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.juntarValoresIguaisCheckBox = new System.Windows.Forms.CheckBox();
            this.calculoCompetenciaTextBox = new WK.Windows.Forms.CompetenciaTextBox();
            this.calculoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.numeroTextBox = new WK.Windows.Forms.WKTextBox();
            this.dataTextBox = new WK.Windows.Forms.DataTextBox();
            this.codigoTextBox = new WK.Radar.Windows.MascaraTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.situacaoLabel = new System.Windows.Forms.Label();
            this.descricaoSituacaoLabel = new System.Windows.Forms.Label();
            this.gradeContabilTextBox = new WK.Radar.Folha.Windows.GradeContabilTextBox();
            this.contabilizarProvisoesCheckBox = new System.Windows.Forms.CheckBox();
            this.individualizadaCheckBox = new System.Windows.Forms.CheckBox();
            this.filialTextBox = new WK.Radar.Windows.FilialSelecaoTextBox();
            this.filiaisTabPage = new System.Windows.Forms.TabPage();
            this.contabilizacaoFilialUserControl = new FPContab.ContabilizacaoFilialUserControl();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.dataPanel = new System.Windows.Forms.Panel();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.caminhoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.DataTextBoxCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.exibirConfigurarListaCommand = new WK.Windows.Forms.Command(this.components);
            this.filiaisToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.convocacoesToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.convocacoesGridColumn = new WK.Windows.Forms.WKGridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            this.contabilizacaoTabControl.SuspendLayout();
            this.contabilizacaoTabPage.SuspendLayout();
            this.exportacaoPanel.SuspendLayout();
            this.filiaisTabPage.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // wkGrid
            // 
            this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.wkGrid, null);
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.calculoGridColumn,
            this.dataGridColumn,
            this.numeroGridColumn,
            this.gradeGridColumn,
            this.situacaoGridColumn,
            this.filiaisGridColumn,
            this.convocacoesGridColumn});
            this.radarCommandList.SetCommand(this.wkGrid, null);
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkGrid.Location = new System.Drawing.Point(124, 27);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(719, 208);
            this.wkGrid.TabIndex = 3;
            this.wkGrid.TabStop = false;
            this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.DefaultWidth = 60;
            this.codigoGridColumn.MappingName = "Codigo";
            this.codigoGridColumn.Text = "Código";
            // 
            // calculoGridColumn
            // 
            this.calculoGridColumn.DefaultWidth = 200;
            this.calculoGridColumn.MappingName = null;
            this.calculoGridColumn.Text = "Cálculo";
            // 
            // dataGridColumn
            // 
            this.dataGridColumn.DefaultWidth = 80;
            this.dataGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.dataGridColumn.MappingName = "Data";
            this.dataGridColumn.Text = "Data";
            // 
            // numeroGridColumn
            // 
            this.numeroGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.numeroGridColumn.MappingName = "Numero";
            this.numeroGridColumn.Text = "Nº Docto.";
            // 
            // gradeGridColumn
            // 
            this.gradeGridColumn.DefaultWidth = 160;
            this.gradeGridColumn.MappingName = null;
            this.gradeGridColumn.Text = "Grade Contábil";
            // 
            // situacaoGridColumn
            // 
            this.situacaoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.situacaoGridColumn.MappingName = "Situacao";
            this.situacaoGridColumn.Text = "Situação";
            // 
            // filiaisGridColumn
            // 
            this.filiaisGridColumn.DefaultWidth = 200;
            this.filiaisGridColumn.MappingName = null;
            this.filiaisGridColumn.Text = "Filiais";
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
            this.exibirConfigurarListaPlaceHolderMenuItem.Text = "";
            // 
            // horzSplitter
            // 
            this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.horzSplitter, null);
            this.radarCommandList.SetCommand(this.horzSplitter, null);
            this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.horzSplitter.Location = new System.Drawing.Point(124, 235);
            this.horzSplitter.Name = "horzSplitter";
            this.horzSplitter.Size = new System.Drawing.Size(719, 3);
            this.horzSplitter.TabIndex = 1;
            this.horzSplitter.TabStop = false;
            // 
            // vertSplitter
            // 
            this.formDataBinder.SetBindActions(this.vertSplitter, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.vertSplitter, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.vertSplitter, null);
            this.radarCommandList.SetCommand(this.vertSplitter, null);
            this.vertSplitter.Location = new System.Drawing.Point(121, 27);
            this.vertSplitter.Name = "vertSplitter";
            this.vertSplitter.Size = new System.Drawing.Size(3, 638);
            this.vertSplitter.TabIndex = 2;
            this.vertSplitter.TabStop = false;
            // 
            // dataTreeView
            // 
            this.formDataBinder.SetBindActions(this.dataTreeView, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.dataTreeView, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.dataTreeView, null);
            this.dataTreeView.CausesValidation = false;
            this.radarCommandList.SetCommand(this.dataTreeView, null);
            this.dataTreeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataTreeView.HideSelection = false;
            this.dataTreeView.Location = new System.Drawing.Point(0, 27);
            this.dataTreeView.MostrarData = false;
            this.dataTreeView.Name = "dataTreeView";
            this.dataTreeView.RootName = "Competências";
            this.dataTreeView.Size = new System.Drawing.Size(121, 638);
            this.dataTreeView.TabIndex = 5;
            this.dataTreeView.SelecionouAno += new WK.Windows.Forms.DataTreeViewAnoEventHandler(this.dataTreeView_SelecionouAno);
            this.dataTreeView.SelecionouMesAno += new WK.Windows.Forms.DataTreeViewMesAnoEventHandler(this.dataTreeView_SelecionouMesAno);
            this.dataTreeView.SelecionouElementoRaiz += new System.Windows.Forms.TreeViewEventHandler(this.dataTreeView_SelecionouElementoRaiz);
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = ToolBarAppearance.Flat;
            this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.radarToolBar, null);
            this.radarToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarSeparator,
            this.ToolBarButtonTitulos});
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(843, 27);
            this.radarToolBar.TabIndex = 4;
            // 
            // toolBarSeparator
            // 
            this.radarCommandList.SetCommand(this.toolBarSeparator, null);
            this.toolBarSeparator.Name = "toolBarSeparator";
            this.toolBarSeparator.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // ToolBarButtonTitulos
            // 
            this.radarCommandList.SetCommand(this.ToolBarButtonTitulos, this.commandTitulos);
            this.ToolBarButtonTitulos.Name = "ToolBarButtonTitulos";
            // 
            // radarCommandList
            // 
            this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
            this.commandTitulos,
            this.SAPcommand});
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // commandTitulos
            // 
            this.commandTitulos.Description = "Visualização Integração - Lançamento Contábil";
            this.commandTitulos.ToolTipText = "Lançamento Contábil";
            this.commandTitulos.UpdateOnly = false;
            this.commandTitulos.CommandExecute += new System.EventHandler(this.commandTitulos_CommandExecute);
            this.commandTitulos.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.commandTitulos_CommandUpdate);
            // 
            // SAPcommand
            // 
            this.SAPcommand.Description = "Exportar contabilização para SAP";
            this.SAPcommand.ToolTipText = "Exportar SAP";
            this.SAPcommand.UpdateOnly = false;
            this.SAPcommand.CommandExecute += new System.EventHandler(this.SAPcommand_CommandExecute);
            // 
            // radarStatusBar
            // 
            this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.ExibirFiltro = false;
            this.radarStatusBar.Location = new System.Drawing.Point(0, 665);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(843, 22);
            this.radarStatusBar.TabIndex = 6;
            // 
            // arquivoMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
            this.arquivoMenuItem.Index = 0;
            this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.menuItem1,
            this.exportarSAPMenuItem,
            this.separatorSAPMenuItem,
            this.arquivoImprimirMenuItem,
            this.separator2MenuItem,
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
            // menuItem1
            // 
            this.radarCommandList.SetCommand(this.menuItem1, null);
            this.menuItem1.Index = 2;
            this.menuItem1.Text = "-";
            // 
            // exportarSAPMenuItem
            // 
            this.radarCommandList.SetCommand(this.exportarSAPMenuItem, this.SAPcommand);
            this.exportarSAPMenuItem.Index = 3;
            this.exportarSAPMenuItem.Text = "&Exportar SAP...";
            // 
            // separatorSAPMenuItem
            // 
            this.radarCommandList.SetCommand(this.separatorSAPMenuItem, null);
            this.separatorSAPMenuItem.Index = 4;
            this.separatorSAPMenuItem.Text = "-";
            // 
            // arquivoImprimirMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, null);
            this.arquivoImprimirMenuItem.Index = 5;
            this.arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.arquivoImprimirMenuItem.Text = "&Imprimir...";
            // 
            // separator2MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator2MenuItem, null);
            this.separator2MenuItem.Index = 6;
            this.separator2MenuItem.Text = "-";
            // 
            // arquivoSairMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
            this.arquivoSairMenuItem.Index = 7;
            this.arquivoSairMenuItem.Text = "&Sair";
            this.arquivoSairMenuItem.Click += new System.EventHandler(this.OnSair);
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
            this.exibirBarraFerramentasMenuItem,
            this.exibirBarraStatusMenuItem,
            this.separadorMenuItem4,
            this.exibirAtualizarMenuItem,
            this.menuItem2,
            this.exibirFiltroMenuItem,
            this.exibirConfigurarListaMenuItem,
            this.separator4MenuItem,
            this.integracoesMenuItem});
            this.exibirMenuItem.Text = "E&xibir";
            // 
            // exibirBarraFerramentasMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, null);
            this.exibirBarraFerramentasMenuItem.Index = 0;
            this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
            // 
            // exibirBarraStatusMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, null);
            this.exibirBarraStatusMenuItem.Index = 1;
            this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
            // 
            // separadorMenuItem4
            // 
            this.radarCommandList.SetCommand(this.separadorMenuItem4, null);
            this.separadorMenuItem4.Index = 2;
            this.separadorMenuItem4.Text = "-";
            // 
            // exibirAtualizarMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, null);
            this.exibirAtualizarMenuItem.Index = 3;
            this.exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.exibirAtualizarMenuItem.Text = "&Atualizar";
            // 
            // menuItem2
            // 
            this.radarCommandList.SetCommand(this.menuItem2, null);
            this.menuItem2.Index = 4;
            this.menuItem2.Text = "-";
            // 
            // exibirFiltroMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirFiltroMenuItem, null);
            this.exibirFiltroMenuItem.Index = 5;
            this.exibirFiltroMenuItem.Shortcut = System.Windows.Forms.Shortcut.F9;
            this.exibirFiltroMenuItem.Text = "F&iltro...";
            // 
            // separator4MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator4MenuItem, null);
            this.separator4MenuItem.Index = 7;
            this.separator4MenuItem.Text = "-";
            // 
            // integracoesMenuItem
            // 
            this.radarCommandList.SetCommand(this.integracoesMenuItem, null);
            this.integracoesMenuItem.Index = 8;
            this.integracoesMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.integracoesContabilMenuItem});
            this.integracoesMenuItem.Text = "I&ntegrações";
            // 
            // integracoesContabilMenuItem
            // 
            this.radarCommandList.SetCommand(this.integracoesContabilMenuItem, this.commandTitulos);
            this.integracoesContabilMenuItem.Index = 0;
            this.integracoesContabilMenuItem.Text = "&Contábil - Lançamentos...";
            // 
            // ajudaMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaMenuItem, null);
            this.ajudaMenuItem.Index = 3;
            this.ajudaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ajudaAjudaRadarMenuItem,
            this.ajudaConteudoIndiceMenuItem,
            this.separator5MenuItem,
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
            // separator5MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator5MenuItem, null);
            this.separator5MenuItem.Index = 2;
            this.separator5MenuItem.Text = "-";
            // 
            // ajudaSobreMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, null);
            this.ajudaSobreMenuItem.Index = 3;
            this.ajudaSobreMenuItem.Text = "&Sobre";
            // 
            // contabilizacaoTabControl
            // 
            this.contabilizacaoTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.formDataBinder.SetBindActions(this.contabilizacaoTabControl, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.contabilizacaoTabControl, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.contabilizacaoTabControl, null);
            this.radarCommandList.SetCommand(this.contabilizacaoTabControl, null);
            this.contabilizacaoTabControl.Controls.Add(this.contabilizacaoTabPage);
            this.contabilizacaoTabControl.Controls.Add(this.filiaisTabPage);
            this.contabilizacaoTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.contabilizacaoTabControl.Location = new System.Drawing.Point(0, 10);
            this.contabilizacaoTabControl.Name = "contabilizacaoTabControl";
            this.contabilizacaoTabControl.SelectedIndex = 0;
            this.contabilizacaoTabControl.Size = new System.Drawing.Size(715, 376);
            this.contabilizacaoTabControl.TabIndex = 0;
            // 
            // contabilizacaoTabPage
            // 
            this.contabilizacaoTabPage.Controls.Add(this.descricaoFilialLabel);
            this.contabilizacaoTabPage.Controls.Add(this.label6);
            this.contabilizacaoTabPage.Controls.Add(this.exportacaoPanel);
            this.contabilizacaoTabPage.Controls.Add(this.naoContabilizaCheckBox);
            this.contabilizacaoTabPage.Controls.Add(this.descricaoGradeLabel);
            this.contabilizacaoTabPage.Controls.Add(this.label5);
            this.contabilizacaoTabPage.Controls.Add(this.juntarValoresIguaisCheckBox);
            this.contabilizacaoTabPage.Controls.Add(this.calculoCompetenciaTextBox);
            this.contabilizacaoTabPage.Controls.Add(this.calculoLabel);
            this.contabilizacaoTabPage.Controls.Add(this.numeroTextBox);
            this.contabilizacaoTabPage.Controls.Add(this.dataTextBox);
            this.contabilizacaoTabPage.Controls.Add(this.codigoTextBox);
            this.contabilizacaoTabPage.Controls.Add(this.label4);
            this.contabilizacaoTabPage.Controls.Add(this.label3);
            this.contabilizacaoTabPage.Controls.Add(this.label2);
            this.contabilizacaoTabPage.Controls.Add(this.label1);
            this.contabilizacaoTabPage.Controls.Add(this.acaoLabel);
            this.contabilizacaoTabPage.Controls.Add(this.situacaoLabel);
            this.contabilizacaoTabPage.Controls.Add(this.descricaoSituacaoLabel);
            this.contabilizacaoTabPage.Controls.Add(this.gradeContabilTextBox);
            this.contabilizacaoTabPage.Controls.Add(this.contabilizarProvisoesCheckBox);
            this.contabilizacaoTabPage.Controls.Add(this.individualizadaCheckBox);
            this.contabilizacaoTabPage.Controls.Add(this.filialTextBox);
            this.contabilizacaoTabPage.Location = new System.Drawing.Point(4, 22);
            this.contabilizacaoTabPage.Name = "contabilizacaoTabPage";
            this.contabilizacaoTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.contabilizacaoTabPage.Size = new System.Drawing.Size(707, 350);
            this.contabilizacaoTabPage.TabIndex = 0;
            this.contabilizacaoTabPage.Text = "Contabilização ";
            this.contabilizacaoTabPage.UseVisualStyleBackColor = true;
            // 
            // descricaoFilialLabel
            // 
            this.descricaoFilialLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descricaoFilialLabel, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.descricaoFilialLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.descricaoFilialLabel, null);
            this.radarCommandList.SetCommand(this.descricaoFilialLabel, null);
            this.descricaoFilialLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descricaoFilialLabel.Location = new System.Drawing.Point(218, 67);
            this.descricaoFilialLabel.Name = "descricaoFilialLabel";
            this.descricaoFilialLabel.Size = new System.Drawing.Size(483, 13);
            this.descricaoFilialLabel.TabIndex = 42;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label6, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.label6, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.label6, null);
            this.radarCommandList.SetCommand(this.label6, null);
            this.label6.Location = new System.Drawing.Point(9, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 43;
            this.label6.Text = "Filial:";
            // 
            // exportacaoPanel
            // 
            this.exportacaoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.exportacaoPanel.Controls.Add(this.label);
            this.exportacaoPanel.Controls.Add(this.caminhoTextBox);
            this.exportacaoPanel.Location = new System.Drawing.Point(2, 240);
            this.exportacaoPanel.Name = "exportacaoPanel";
            this.exportacaoPanel.Size = new System.Drawing.Size(703, 63);
            this.exportacaoPanel.TabIndex = 27;
            this.exportacaoPanel.Visible = false;
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.label, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.label, null);
            this.radarCommandList.SetCommand(this.label, null);
            this.label.Location = new System.Drawing.Point(9, 9);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(92, 13);
            this.label.TabIndex = 20;
            this.label.Text = "Local exportação:";
            // 
            // caminhoTextBox
            // 
            this.caminhoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.caminhoTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.caminhoTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.formDataBinder.SetBindActions(this.caminhoTextBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.caminhoTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.caminhoTextBox, null);
            this.radarCommandList.SetCommand(this.caminhoTextBox, null);
            this.caminhoTextBox.Location = new System.Drawing.Point(110, 6);
            this.caminhoTextBox.Name = "caminhoTextBox";
            this.caminhoTextBox.Size = new System.Drawing.Size(590, 20);
            this.caminhoTextBox.TabIndex = 0;
            // 
            // naoContabilizaCheckBox
            // 
            this.naoContabilizaCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.naoContabilizaCheckBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.naoContabilizaCheckBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.naoContabilizaCheckBox, "NaoContabiliza");
            this.radarCommandList.SetCommand(this.naoContabilizaCheckBox, null);
            this.naoContabilizaCheckBox.Location = new System.Drawing.Point(9, 217);
            this.naoContabilizaCheckBox.Name = "naoContabilizaCheckBox";
            this.naoContabilizaCheckBox.Size = new System.Drawing.Size(102, 17);
            this.naoContabilizaCheckBox.TabIndex = 7;
            this.naoContabilizaCheckBox.Text = "Não contabilizar";
            this.naoContabilizaCheckBox.UseVisualStyleBackColor = true;
            // 
            // descricaoGradeLabel
            // 
            this.descricaoGradeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descricaoGradeLabel, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.descricaoGradeLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.descricaoGradeLabel, null);
            this.radarCommandList.SetCommand(this.descricaoGradeLabel, null);
            this.descricaoGradeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descricaoGradeLabel.Location = new System.Drawing.Point(214, 171);
            this.descricaoGradeLabel.Name = "descricaoGradeLabel";
            this.descricaoGradeLabel.Size = new System.Drawing.Size(487, 13);
            this.descricaoGradeLabel.TabIndex = 39;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.label5, null);
            this.radarCommandList.SetCommand(this.label5, null);
            this.label5.Location = new System.Drawing.Point(9, 170);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 38;
            this.label5.Text = "Grade Contábil:";
            // 
            // juntarValoresIguaisCheckBox
            // 
            this.juntarValoresIguaisCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.juntarValoresIguaisCheckBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.juntarValoresIguaisCheckBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.juntarValoresIguaisCheckBox, "JuntarValoresIguais");
            this.radarCommandList.SetCommand(this.juntarValoresIguaisCheckBox, null);
            this.juntarValoresIguaisCheckBox.Location = new System.Drawing.Point(9, 263);
            this.juntarValoresIguaisCheckBox.Name = "juntarValoresIguaisCheckBox";
            this.juntarValoresIguaisCheckBox.Size = new System.Drawing.Size(270, 17);
            this.juntarValoresIguaisCheckBox.TabIndex = 8;
            this.juntarValoresIguaisCheckBox.Text = "Agrupar lançamentos com contas e históricos iguais";
            // 
            // calculoCompetenciaTextBox
            // 
            this.formDataBinder.SetBindActions(this.calculoCompetenciaTextBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.calculoCompetenciaTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.calculoCompetenciaTextBox, null);
            this.radarCommandList.SetCommand(this.calculoCompetenciaTextBox, null);
            this.calculoCompetenciaTextBox.Location = new System.Drawing.Point(112, 86);
            this.calculoCompetenciaTextBox.Name = "calculoCompetenciaTextBox";
            this.calculoCompetenciaTextBox.ReadOnly = true;
            this.calculoCompetenciaTextBox.Size = new System.Drawing.Size(88, 20);
            this.calculoCompetenciaTextBox.TabIndex = 2;
            this.calculoCompetenciaTextBox.TabStop = false;
            this.calculoCompetenciaTextBox.Text = "00/0000";
            // 
            // calculoLabel
            // 
            this.calculoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.calculoLabel, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.calculoLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.calculoLabel, null);
            this.radarCommandList.SetCommand(this.calculoLabel, null);
            this.calculoLabel.Location = new System.Drawing.Point(218, 90);
            this.calculoLabel.Name = "calculoLabel";
            this.calculoLabel.Size = new System.Drawing.Size(487, 16);
            this.calculoLabel.TabIndex = 33;
            // 
            // numeroTextBox
            // 
            this.formDataBinder.SetBindActions(this.numeroTextBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.numeroTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.numeroTextBox, "Numero");
            this.radarCommandList.SetCommand(this.numeroTextBox, null);
            this.numeroTextBox.Location = new System.Drawing.Point(112, 138);
            this.numeroTextBox.Name = "numeroTextBox";
            this.numeroTextBox.Numerico = true;
            this.numeroTextBox.Size = new System.Drawing.Size(88, 20);
            this.numeroTextBox.TabIndex = 4;
            // 
            // dataTextBox
            // 
            this.formDataBinder.SetBindActions(this.dataTextBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.dataTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.dataTextBox, "Data");
            this.radarCommandList.SetCommand(this.dataTextBox, null);
            this.dataTextBox.Location = new System.Drawing.Point(112, 112);
            this.dataTextBox.Name = "dataTextBox";
            this.dataTextBox.Size = new System.Drawing.Size(88, 20);
            this.dataTextBox.TabIndex = 3;
            this.dataTextBox.Text = "00/00/0000";
            // 
            // codigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.codigoTextBox, null);
            this.codigoTextBox.Location = new System.Drawing.Point(112, 34);
            this.codigoTextBox.Mascara = "####-######";
            this.codigoTextBox.MensagemErro = null;
            this.codigoTextBox.MostrarMascaraSempre = false;
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.ReadOnly = true;
            this.codigoTextBox.Size = new System.Drawing.Size(88, 20);
            this.codigoTextBox.TabIndex = 0;
            this.codigoTextBox.TabStop = false;
            this.codigoTextBox.Text = "-----";
            this.codigoTextBox.TextoNaoFormatado = "----";
            this.codigoTextBox.ValidaZero = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.label4, null);
            this.radarCommandList.SetCommand(this.label4, null);
            this.label4.Location = new System.Drawing.Point(9, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "Nº Docto.:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label3, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.label3, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.label3, null);
            this.radarCommandList.SetCommand(this.label3, null);
            this.label3.Location = new System.Drawing.Point(9, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 31;
            this.label3.Text = "Data:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.label2, null);
            this.radarCommandList.SetCommand(this.label2, null);
            this.label2.Location = new System.Drawing.Point(9, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 35;
            this.label2.Text = "Cálculo:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.label1, null);
            this.radarCommandList.SetCommand(this.label1, null);
            this.label1.Location = new System.Drawing.Point(9, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Código:";
            // 
            // acaoLabel
            // 
            this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.acaoLabel, null);
            this.radarCommandList.SetCommand(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(8, 10);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(248, 16);
            this.acaoLabel.TabIndex = 37;
            this.acaoLabel.Text = "Inclusão";
            // 
            // situacaoLabel
            // 
            this.situacaoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.situacaoLabel, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.situacaoLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.situacaoLabel, null);
            this.radarCommandList.SetCommand(this.situacaoLabel, null);
            this.situacaoLabel.Location = new System.Drawing.Point(9, 196);
            this.situacaoLabel.Name = "situacaoLabel";
            this.situacaoLabel.Size = new System.Drawing.Size(52, 13);
            this.situacaoLabel.TabIndex = 32;
            this.situacaoLabel.Text = "Situação:";
            // 
            // descricaoSituacaoLabel
            // 
            this.descricaoSituacaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descricaoSituacaoLabel, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.descricaoSituacaoLabel, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.descricaoSituacaoLabel, null);
            this.radarCommandList.SetCommand(this.descricaoSituacaoLabel, null);
            this.descricaoSituacaoLabel.Location = new System.Drawing.Point(112, 193);
            this.descricaoSituacaoLabel.Name = "descricaoSituacaoLabel";
            this.descricaoSituacaoLabel.Size = new System.Drawing.Size(590, 13);
            this.descricaoSituacaoLabel.TabIndex = 6;
            // 
            // gradeContabilTextBox
            // 
            this.formDataBinder.SetBindActions(this.gradeContabilTextBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.gradeContabilTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.gradeContabilTextBox, "IdGradeContabil");
            this.radarCommandList.SetCommand(this.gradeContabilTextBox, null);
            this.gradeContabilTextBox.DescricaoLabel = this.descricaoGradeLabel;
            this.gradeContabilTextBox.GeneroMasculino = true;
            this.gradeContabilTextBox.Location = new System.Drawing.Point(112, 164);
            this.gradeContabilTextBox.Name = "gradeContabilTextBox";
            this.gradeContabilTextBox.Size = new System.Drawing.Size(88, 20);
            this.gradeContabilTextBox.TabIndex = 5;
            // 
            // contabilizarProvisoesCheckBox
            // 
            this.contabilizarProvisoesCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.contabilizarProvisoesCheckBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.contabilizarProvisoesCheckBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.contabilizarProvisoesCheckBox, null);
            this.radarCommandList.SetCommand(this.contabilizarProvisoesCheckBox, null);
            this.contabilizarProvisoesCheckBox.Location = new System.Drawing.Point(9, 240);
            this.contabilizarProvisoesCheckBox.Name = "contabilizarProvisoesCheckBox";
            this.contabilizarProvisoesCheckBox.Size = new System.Drawing.Size(128, 17);
            this.contabilizarProvisoesCheckBox.TabIndex = 10;
            this.contabilizarProvisoesCheckBox.Text = "Contabilizar provisões";
            this.contabilizarProvisoesCheckBox.UseVisualStyleBackColor = true;
            // 
            // individualizadaCheckBox
            // 
            this.individualizadaCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.individualizadaCheckBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.individualizadaCheckBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.individualizadaCheckBox, "Individualizada");
            this.radarCommandList.SetCommand(this.individualizadaCheckBox, null);
            this.individualizadaCheckBox.Location = new System.Drawing.Point(9, 286);
            this.individualizadaCheckBox.Name = "individualizadaCheckBox";
            this.individualizadaCheckBox.Size = new System.Drawing.Size(247, 17);
            this.individualizadaCheckBox.TabIndex = 9;
            this.individualizadaCheckBox.Text = "Efetuar contabilização de filiais individualmente";
            this.individualizadaCheckBox.CheckedChanged += new System.EventHandler(this.individualizadaCheckBox_CheckedChanged);
            // 
            // filialTextBox
            // 
            this.formDataBinder.SetBindActions(this.filialTextBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.filialTextBox, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.filialTextBox, "");
            this.radarCommandList.SetCommand(this.filialTextBox, null);
            this.filialTextBox.DescricaoLabel = this.descricaoFilialLabel;
            this.filialTextBox.ExibirInativos = false;
            this.filialTextBox.GeneroMasculino = false;
            this.filialTextBox.Location = new System.Drawing.Point(112, 60);
            this.filialTextBox.Name = "filialTextBox";
            this.filialTextBox.ReadOnly = true;
            this.filialTextBox.Size = new System.Drawing.Size(89, 20);
            this.filialTextBox.TabIndex = 1;
            this.filialTextBox.ZeroComoTodos = true;
            // 
            // filiaisTabPage
            // 
            this.filiaisTabPage.Controls.Add(this.contabilizacaoFilialUserControl);
            this.filiaisTabPage.Location = new System.Drawing.Point(4, 22);
            this.filiaisTabPage.Name = "filiaisTabPage";
            this.filiaisTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.filiaisTabPage.Size = new System.Drawing.Size(707, 350);
            this.filiaisTabPage.TabIndex = 1;
            this.filiaisTabPage.Text = "Filiais";
            this.filiaisTabPage.UseVisualStyleBackColor = true;
            // 
            // contabilizacaoFilialUserControl
            // 
            this.formDataBinder.SetBindActions(this.contabilizacaoFilialUserControl, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.contabilizacaoFilialUserControl, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.contabilizacaoFilialUserControl, null);
            this.radarCommandList.SetCommand(this.contabilizacaoFilialUserControl, null);
            this.contabilizacaoFilialUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contabilizacaoFilialUserControl.Enabled = false;
            this.contabilizacaoFilialUserControl.Location = new System.Drawing.Point(3, 3);
            this.contabilizacaoFilialUserControl.Name = "contabilizacaoFilialUserControl";
            this.contabilizacaoFilialUserControl.Size = new System.Drawing.Size(701, 344);
            this.contabilizacaoFilialUserControl.TabIndex = 0;
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.cancelarButton.CausesValidation = false;
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(636, 394);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 2;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.OnSair);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(556, 394);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // dataPanel
            // 
            this.dataPanel.AutoScroll = true;
            this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(480, 172);
            this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPanel.Controls.Add(this.cancelarButton);
            this.dataPanel.Controls.Add(this.okButton);
            this.dataPanel.Controls.Add(this.contabilizacaoTabControl);
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Location = new System.Drawing.Point(124, 238);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(719, 427);
            this.dataPanel.TabIndex = 0;
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoMenuItem,
            this.editarMenuItem,
            this.exibirMenuItem,
            this.ajudaMenuItem});
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.caminhoRequiredFieldValidator,
            this.DataTextBoxCustomValidator});
            // 
            // caminhoRequiredFieldValidator
            // 
            this.caminhoRequiredFieldValidator.ControlToValidate = this.caminhoTextBox;
            this.caminhoRequiredFieldValidator.CustomMessage = false;
            this.caminhoRequiredFieldValidator.Enabled = false;
            this.caminhoRequiredFieldValidator.ErrorMessage = "O Local de Exportação deve ser informado.";
            // 
            // DataTextBoxCustomValidator
            // 
            this.DataTextBoxCustomValidator.ControlToValidate = this.dataTextBox;
            this.DataTextBoxCustomValidator.CustomMessage = false;
            this.DataTextBoxCustomValidator.Enabled = true;
            this.DataTextBoxCustomValidator.ErrorMessage = null;
            this.DataTextBoxCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.DataTextBoxCustomValidator_CustomValidation);
            // 
            // exibirConfigurarListaCommand
            // 
            this.exibirConfigurarListaCommand.Description = " ";
            this.exibirConfigurarListaCommand.UpdateOnly = false;
            // 
            // filiaisToolTip
            // 
            this.filiaisToolTip.AutoPopDelay = 5000;
            this.filiaisToolTip.InitialDelay = 500;
            this.filiaisToolTip.ReshowDelay = 100;
            this.filiaisToolTip.ShowAlways = true;
            this.filiaisToolTip.ToolTipTitle = "Filiais selecionadas:";
            // 
            // convocacoesToolTip
            // 
            this.convocacoesToolTip.AutoPopDelay = 5000;
            this.convocacoesToolTip.InitialDelay = 500;
            this.convocacoesToolTip.ReshowDelay = 100;
            this.convocacoesToolTip.ShowAlways = true;
            this.convocacoesToolTip.ToolTipTitle = "Convocações selecionadas:";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Teal;
            this.imageList.Images.SetKeyName(0, "CNCLAN.png");
            // 
            // convocacoesGridColumn
            // 
            this.convocacoesGridColumn.DefaultWidth = 200;
            this.convocacoesGridColumn.MappingName = null;
            this.convocacoesGridColumn.Text = "Convocações";
            // 
            // MainForm
            // 
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this, null);
            this.radarCommandList.SetCommand(this, null);
            this.ClientSize = new System.Drawing.Size(843, 687);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.horzSplitter);
            this.Controls.Add(this.wkGrid);
            this.Controls.Add(this.vertSplitter);
            this.Controls.Add(this.dataTreeView);
            this.Controls.Add(this.radarStatusBar);
            this.Controls.Add(this.radarToolBar);
            this.DataControlsParent = this.dataPanel;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.Text = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            this.contabilizacaoTabControl.ResumeLayout(false);
            this.contabilizacaoTabPage.ResumeLayout(false);
            this.contabilizacaoTabPage.PerformLayout();
            this.exportacaoPanel.ResumeLayout(false);
            this.exportacaoPanel.PerformLayout();
            this.filiaisTabPage.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
