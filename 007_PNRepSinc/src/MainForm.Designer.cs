namespace PNRepSinc
{
    using WK.Windows.Forms;
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WK.Radar.Windows.RadarToolBar radarToolBar;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem arquivoMenuItem;
        private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
        private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
        private System.Windows.Forms.MenuItem separator2MenuItem;
        private System.Windows.Forms.MenuItem arquivoSairMenuItem;
        private System.Windows.Forms.MenuItem exibirMenuItem;
        private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
        private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
        private System.Windows.Forms.MenuItem separadorMenuItem4;
        private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem exibirConfigurarListaMenuItem;
        private System.Windows.Forms.MenuItem exibirConfigurarListaPlaceHolderMenuItem;
        private System.Windows.Forms.MenuItem ajudaMenuItem;
        private System.Windows.Forms.MenuItem ajudaAjudaRadarMenuItem;
        private System.Windows.Forms.MenuItem ajudaConteudoIndiceMenuItem;
        private System.Windows.Forms.MenuItem separator5MenuItem;
        private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
        private WK.Radar.Windows.RadarStatusBar radarStatusBar;
        private WK.Radar.Windows.RadarCommandList radarCommandList;
        private WK.Windows.Forms.WKGrid wkGrid;
        private System.Windows.Forms.Panel dataPanel;
        private WK.Windows.Forms.FormDataBinder formDataBinder;
        private WK.Windows.Forms.WKGridColumn codigoGridColumn;
        private WK.Windows.Forms.WKGridColumn descricaoGridColumn;
        private WK.Windows.Forms.WKGridColumn numeroFabricacaoGridColumn;
        private WK.Windows.Forms.WKTabControl wkTabControl;
        private System.Windows.Forms.TabPage funcTabPage;
        private WK.Radar.Windows.SelecaoFuncionariosControl selecaoFuncionariosControl;
        private System.Windows.Forms.Button cancelarButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TabPage sincTabPage;
        private System.Windows.Forms.Button sincronizarButton;
        private System.Windows.Forms.CheckBox enviarFuncionariosCheckBox;
        protected System.Windows.Forms.CheckBox horaAtualCheckBox;
        protected System.Windows.Forms.CheckBox dadosEmpregadorCheckBox;
        private System.Windows.Forms.GroupBox enviarGroupBox;
        private System.Windows.Forms.TabPage coletaTabPage;
        private WK.Radar.Windows.Relatorio.SelecaoPeriodoUserControl selecaoPeriodoUserControl;
        private WK.Windows.Forms.WKGrid logGrid;
        private System.Windows.Forms.GroupBox logGroupBox;
        private WK.Windows.Forms.WKSplitter wkSplitter1;
        private WK.Windows.Forms.WKGridColumn codRepLogGridColumn;
        private WK.Windows.Forms.WKGridColumn descRepLogGridColumn;
        private WK.Windows.Forms.WKGridColumn nroFabRepLogGridColumn;
        private WK.Windows.Forms.WKGridColumn logLogGridColumn;
        private WK.Windows.Forms.WKGridColumn horaLogGridColumn;
        private System.Windows.Forms.Button coletaButton;
        private System.Windows.Forms.Button receberFuncsButton;
        private WK.Windows.Forms.WKGridColumn dataLogGridColumn;
        private System.Windows.Forms.Button statusButton;
        private System.Windows.Forms.GroupBox receberGroupBox;
        private System.Windows.Forms.CheckBox receberBioCartoesCheckBox;
        private System.Windows.Forms.CheckBox enviarBioCartoesCheckBox;
        private System.Windows.Forms.MenuItem exportarMenuItem;
        private System.Windows.Forms.MenuItem exportacaoTelematicaMenuItem;
        private System.Windows.Forms.MenuItem exportacaoDimepMenuItem;
        private System.Windows.Forms.MenuItem menuItem3;
        private WK.Windows.Forms.Command exportacaoTelematicaCommand;
        private WK.Windows.Forms.Command exportacaoDimepCommand;
        private System.Windows.Forms.MenuItem exportacaoSuperFacilMenuItem;
        private WK.Windows.Forms.Command exportacaoSuperFacilCommand;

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
            this.selecionadoColumn = new WK.Windows.Forms.WKGridColumn();
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.exportacaoTelematicaCommand = new WK.Windows.Forms.Command(this.components);
            this.exportacaoDimepCommand = new WK.Windows.Forms.Command(this.components);
            this.exportacaoSuperFacilCommand = new WK.Windows.Forms.Command(this.components);
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.separator2MenuItem = new System.Windows.Forms.MenuItem();
            this.exportarMenuItem = new System.Windows.Forms.MenuItem();
            this.exportacaoTelematicaMenuItem = new System.Windows.Forms.MenuItem();
            this.exportacaoDimepMenuItem = new System.Windows.Forms.MenuItem();
            this.exportacaoSuperFacilMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            this.separator5MenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.wkGrid = new WK.Windows.Forms.WKGrid();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.descricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.numeroFabricacaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.wkTabControl = new WK.Windows.Forms.WKTabControl();
            this.funcTabPage = new System.Windows.Forms.TabPage();
            this.receberFuncsButton = new System.Windows.Forms.Button();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.selecaoFuncionariosControl = new WK.Radar.Windows.SelecaoFuncionariosControl();
            this.okButton = new System.Windows.Forms.Button();
            this.sincTabPage = new System.Windows.Forms.TabPage();
            this.receberGroupBox = new System.Windows.Forms.GroupBox();
            this.receberBioCartoesCheckBox = new System.Windows.Forms.CheckBox();
            this.enviarGroupBox = new System.Windows.Forms.GroupBox();
            this.enviarBioCartoesCheckBox = new System.Windows.Forms.CheckBox();
            this.dadosEmpregadorCheckBox = new System.Windows.Forms.CheckBox();
            this.horaAtualCheckBox = new System.Windows.Forms.CheckBox();
            this.enviarFuncionariosCheckBox = new System.Windows.Forms.CheckBox();
            this.sincronizarButton = new System.Windows.Forms.Button();
            this.coletaTabPage = new System.Windows.Forms.TabPage();
            this.statusButton = new System.Windows.Forms.Button();
            this.coletaButton = new System.Windows.Forms.Button();
            this.logGroupBox = new System.Windows.Forms.GroupBox();
            this.logGrid = new WK.Windows.Forms.WKGrid();
            this.codRepLogGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.descRepLogGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.nroFabRepLogGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.logLogGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.dataLogGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.horaLogGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.selecaoPeriodoUserControl = new WK.Radar.Windows.Relatorio.SelecaoPeriodoUserControl();
            this.wkSplitter1 = new WK.Windows.Forms.WKSplitter();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.dataPanel = new System.Windows.Forms.Panel();
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            this.wkTabControl.SuspendLayout();
            this.funcTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selecaoFuncionariosControl)).BeginInit();
            this.sincTabPage.SuspendLayout();
            this.receberGroupBox.SuspendLayout();
            this.enviarGroupBox.SuspendLayout();
            this.coletaTabPage.SuspendLayout();
            this.logGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logGrid)).BeginInit();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // selecionadoColumn
            // 
            this.selecionadoColumn.DefaultWidth = 15;
            this.selecionadoColumn.FixedPosition = true;
            this.selecionadoColumn.MappingName = null;
            this.selecionadoColumn.MaximumWidth = 15;
            this.selecionadoColumn.MinimumWidth = 15;
            this.selecionadoColumn.Text = "";
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.radarToolBar, null);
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
            this.exportacaoTelematicaCommand,
            this.exportacaoDimepCommand,
            this.exportacaoSuperFacilCommand});
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // exportacaoTelematicaCommand
            // 
            this.exportacaoTelematicaCommand.Description = "Exportação Telemática";
            this.exportacaoTelematicaCommand.ToolTipText = "Exportação Telemática";
            this.exportacaoTelematicaCommand.UpdateOnly = false;
            this.exportacaoTelematicaCommand.CommandExecute += new System.EventHandler(this.exportacaoTelematicaCommand_CommandExecute);
            // 
            // exportacaoDimepCommand
            // 
            this.exportacaoDimepCommand.Description = "Exportação Dimep";
            this.exportacaoDimepCommand.ToolTipText = "Exportação Dimep";
            this.exportacaoDimepCommand.UpdateOnly = false;
            this.exportacaoDimepCommand.CommandExecute += new System.EventHandler(this.exportacaoDimepCommand_CommandExecute);
            // 
            // exportacaoSuperFacilCommand
            // 
            this.exportacaoSuperFacilCommand.Description = "Exportação Henry - Prisma Super Fácil";
            this.exportacaoSuperFacilCommand.ToolTipText = "Exportação Henry - Prisma Super Fácil";
            this.exportacaoSuperFacilCommand.UpdateOnly = false;
            this.exportacaoSuperFacilCommand.CommandExecute += new System.EventHandler(this.exportacaoSuperFacilCommand_CommandExecute);
            // 
            // radarStatusBar
            // 
            this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.ExibirFiltro = false;
            this.radarStatusBar.Location = new System.Drawing.Point(0, 695);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(896, 22);
            this.radarStatusBar.TabIndex = 3;
            // 
            // arquivoMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
            this.arquivoMenuItem.Index = 0;
            this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.separator2MenuItem,
            this.exportarMenuItem,
            this.menuItem3,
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
            // separator2MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator2MenuItem, null);
            this.separator2MenuItem.Index = 2;
            this.separator2MenuItem.Text = "-";
            // 
            // exportarMenuItem
            // 
            this.radarCommandList.SetCommand(this.exportarMenuItem, null);
            this.exportarMenuItem.Index = 3;
            this.exportarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exportacaoTelematicaMenuItem,
            this.exportacaoDimepMenuItem,
            this.exportacaoSuperFacilMenuItem});
            this.exportarMenuItem.Text = "&Exportar";
            // 
            // exportacaoTelematicaMenuItem
            // 
            this.radarCommandList.SetCommand(this.exportacaoTelematicaMenuItem, this.exportacaoTelematicaCommand);
            this.exportacaoTelematicaMenuItem.Index = 0;
            this.exportacaoTelematicaMenuItem.Text = "&Telemática...";
            // 
            // exportacaoDimepMenuItem
            // 
            this.radarCommandList.SetCommand(this.exportacaoDimepMenuItem, this.exportacaoDimepCommand);
            this.exportacaoDimepMenuItem.Index = 1;
            this.exportacaoDimepMenuItem.Text = "&Dimep...";
            // 
            // exportacaoSuperFacilMenuItem
            // 
            this.radarCommandList.SetCommand(this.exportacaoSuperFacilMenuItem, this.exportacaoSuperFacilCommand);
            this.exportacaoSuperFacilMenuItem.Index = 2;
            this.exportacaoSuperFacilMenuItem.Text = "&Henry - Prisma Super Fácil...";
            // 
            // menuItem3
            // 
            this.radarCommandList.SetCommand(this.menuItem3, null);
            this.menuItem3.Index = 4;
            this.menuItem3.Text = "-";
            // 
            // arquivoSairMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
            this.arquivoSairMenuItem.Index = 5;
            this.arquivoSairMenuItem.Text = "&Sair";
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
            this.exibirConfigurarListaMenuItem});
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
            // exibirConfigurarListaMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, null);
            this.exibirConfigurarListaMenuItem.Index = 5;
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
            // wkGrid
            // 
            this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.wkGrid, null);
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.selecionadoColumn,
            this.codigoGridColumn,
            this.descricaoGridColumn,
            this.numeroFabricacaoGridColumn});
            this.radarCommandList.SetCommand(this.wkGrid, null);
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkGrid.Location = new System.Drawing.Point(0, 27);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(896, 174);
            this.wkGrid.TabIndex = 1;
            this.wkGrid.TabStop = false;
            this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.DefaultWidth = 60;
            this.codigoGridColumn.MappingName = "Codigo";
            this.codigoGridColumn.Text = "Código";
            // 
            // descricaoGridColumn
            // 
            this.descricaoGridColumn.DefaultWidth = 250;
            this.descricaoGridColumn.MappingName = "Descricao";
            this.descricaoGridColumn.Text = "Descrição";
            // 
            // numeroFabricacaoGridColumn
            // 
            this.numeroFabricacaoGridColumn.DefaultWidth = 130;
            this.numeroFabricacaoGridColumn.MappingName = null;
            this.numeroFabricacaoGridColumn.Text = "Número Fabricação";
            // 
            // wkTabControl
            // 
            this.wkTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.wkTabControl, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.wkTabControl, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.wkTabControl, null);
            this.radarCommandList.SetCommand(this.wkTabControl, null);
            this.wkTabControl.Controls.Add(this.funcTabPage);
            this.wkTabControl.Controls.Add(this.sincTabPage);
            this.wkTabControl.Controls.Add(this.coletaTabPage);
            this.wkTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.wkTabControl.Location = new System.Drawing.Point(3, 7);
            this.wkTabControl.Name = "wkTabControl";
            this.wkTabControl.SelectedIndex = 0;
            this.wkTabControl.Size = new System.Drawing.Size(886, 479);
            this.wkTabControl.TabIndex = 0;
            // 
            // funcTabPage
            // 
            this.funcTabPage.Controls.Add(this.receberFuncsButton);
            this.funcTabPage.Controls.Add(this.cancelarButton);
            this.funcTabPage.Controls.Add(this.selecaoFuncionariosControl);
            this.funcTabPage.Controls.Add(this.okButton);
            this.funcTabPage.Location = new System.Drawing.Point(4, 22);
            this.funcTabPage.Name = "funcTabPage";
            this.funcTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.funcTabPage.Size = new System.Drawing.Size(878, 453);
            this.funcTabPage.TabIndex = 0;
            this.funcTabPage.Text = "Empregados";
            this.funcTabPage.UseVisualStyleBackColor = true;
            // 
            // receberFuncsButton
            // 
            this.receberFuncsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.receberFuncsButton, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.receberFuncsButton, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.receberFuncsButton, null);
            this.radarCommandList.SetCommand(this.receberFuncsButton, null);
            this.receberFuncsButton.Location = new System.Drawing.Point(7, 418);
            this.receberFuncsButton.Name = "receberFuncsButton";
            this.receberFuncsButton.Size = new System.Drawing.Size(119, 23);
            this.receberFuncsButton.TabIndex = 1;
            this.receberFuncsButton.Text = "Importar do REP";
            this.receberFuncsButton.UseVisualStyleBackColor = true;
            this.receberFuncsButton.Click += new System.EventHandler(this.receberFuncsButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(797, 418);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 3;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // selecaoFuncionariosControl
            // 
            this.selecaoFuncionariosControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.selecaoFuncionariosControl, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.selecaoFuncionariosControl, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.selecaoFuncionariosControl, null);
            this.radarCommandList.SetCommand(this.selecaoFuncionariosControl, null);
            this.selecaoFuncionariosControl.ExibirContextMenuDemitidos = false;
            this.selecaoFuncionariosControl.ExibirDemitidos = false;
            this.selecaoFuncionariosControl.IniciarSelecionados = false;
            this.selecaoFuncionariosControl.Location = new System.Drawing.Point(6, 6);
            this.selecaoFuncionariosControl.MultiEmpresa = false;
            this.selecaoFuncionariosControl.Name = "selecaoFuncionariosControl";
            this.selecaoFuncionariosControl.Size = new System.Drawing.Size(866, 399);
            this.selecaoFuncionariosControl.TabIndex = 0;
            this.selecaoFuncionariosControl.TreeCentroCusto = false;
            this.selecaoFuncionariosControl.TreeEscalas = false;
            this.selecaoFuncionariosControl.UtilizaFiltroHistorico = false;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(709, 418);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(82, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // sincTabPage
            // 
            this.sincTabPage.Controls.Add(this.receberGroupBox);
            this.sincTabPage.Controls.Add(this.enviarGroupBox);
            this.sincTabPage.Controls.Add(this.sincronizarButton);
            this.sincTabPage.Location = new System.Drawing.Point(4, 22);
            this.sincTabPage.Name = "sincTabPage";
            this.sincTabPage.Size = new System.Drawing.Size(878, 453);
            this.sincTabPage.TabIndex = 1;
            this.sincTabPage.Text = "Sincronização";
            this.sincTabPage.UseVisualStyleBackColor = true;
            // 
            // receberGroupBox
            // 
            this.receberGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.receberGroupBox, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.receberGroupBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.receberGroupBox, null);
            this.radarCommandList.SetCommand(this.receberGroupBox, null);
            this.receberGroupBox.Controls.Add(this.receberBioCartoesCheckBox);
            this.receberGroupBox.Location = new System.Drawing.Point(10, 127);
            this.receberGroupBox.Name = "receberGroupBox";
            this.receberGroupBox.Size = new System.Drawing.Size(862, 45);
            this.receberGroupBox.TabIndex = 1;
            this.receberGroupBox.TabStop = false;
            this.receberGroupBox.Text = "Receber";
            // 
            // receberBioCartoesCheckBox
            // 
            this.receberBioCartoesCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.receberBioCartoesCheckBox, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.receberBioCartoesCheckBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.receberBioCartoesCheckBox, null);
            this.radarCommandList.SetCommand(this.receberBioCartoesCheckBox, null);
            this.receberBioCartoesCheckBox.Location = new System.Drawing.Point(17, 20);
            this.receberBioCartoesCheckBox.Name = "receberBioCartoesCheckBox";
            this.receberBioCartoesCheckBox.Size = new System.Drawing.Size(121, 17);
            this.receberBioCartoesCheckBox.TabIndex = 0;
            this.receberBioCartoesCheckBox.Text = "Cartões e biometrias";
            this.receberBioCartoesCheckBox.UseVisualStyleBackColor = true;
            this.receberBioCartoesCheckBox.CheckedChanged += new System.EventHandler(this.receberEmpregadosCheckBox_CheckedChanged);
            // 
            // enviarGroupBox
            // 
            this.enviarGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.enviarGroupBox, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.enviarGroupBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.enviarGroupBox, null);
            this.radarCommandList.SetCommand(this.enviarGroupBox, null);
            this.enviarGroupBox.Controls.Add(this.enviarBioCartoesCheckBox);
            this.enviarGroupBox.Controls.Add(this.dadosEmpregadorCheckBox);
            this.enviarGroupBox.Controls.Add(this.horaAtualCheckBox);
            this.enviarGroupBox.Controls.Add(this.enviarFuncionariosCheckBox);
            this.enviarGroupBox.Location = new System.Drawing.Point(10, 6);
            this.enviarGroupBox.Name = "enviarGroupBox";
            this.enviarGroupBox.Size = new System.Drawing.Size(862, 115);
            this.enviarGroupBox.TabIndex = 0;
            this.enviarGroupBox.TabStop = false;
            this.enviarGroupBox.Text = "Enviar";
            // 
            // enviarBioCartoesCheckBox
            // 
            this.enviarBioCartoesCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.enviarBioCartoesCheckBox, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.enviarBioCartoesCheckBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.enviarBioCartoesCheckBox, null);
            this.radarCommandList.SetCommand(this.enviarBioCartoesCheckBox, null);
            this.enviarBioCartoesCheckBox.Location = new System.Drawing.Point(16, 88);
            this.enviarBioCartoesCheckBox.Name = "enviarBioCartoesCheckBox";
            this.enviarBioCartoesCheckBox.Size = new System.Drawing.Size(121, 17);
            this.enviarBioCartoesCheckBox.TabIndex = 3;
            this.enviarBioCartoesCheckBox.Text = "Cartões e biometrias";
            this.enviarBioCartoesCheckBox.UseVisualStyleBackColor = true;
            this.enviarBioCartoesCheckBox.CheckedChanged += new System.EventHandler(this.enviarBioCartoesCheckBox_CheckedChanged);
            // 
            // dadosEmpregadorCheckBox
            // 
            this.dadosEmpregadorCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.dadosEmpregadorCheckBox, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.dadosEmpregadorCheckBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.dadosEmpregadorCheckBox, null);
            this.radarCommandList.SetCommand(this.dadosEmpregadorCheckBox, null);
            this.dadosEmpregadorCheckBox.Location = new System.Drawing.Point(6, 19);
            this.dadosEmpregadorCheckBox.Name = "dadosEmpregadorCheckBox";
            this.dadosEmpregadorCheckBox.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.dadosEmpregadorCheckBox.Size = new System.Drawing.Size(141, 17);
            this.dadosEmpregadorCheckBox.TabIndex = 0;
            this.dadosEmpregadorCheckBox.Text = "Dados do empregador";
            this.dadosEmpregadorCheckBox.UseVisualStyleBackColor = true;
            // 
            // horaAtualCheckBox
            // 
            this.horaAtualCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.horaAtualCheckBox, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.horaAtualCheckBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.horaAtualCheckBox, null);
            this.radarCommandList.SetCommand(this.horaAtualCheckBox, null);
            this.horaAtualCheckBox.Location = new System.Drawing.Point(6, 42);
            this.horaAtualCheckBox.Name = "horaAtualCheckBox";
            this.horaAtualCheckBox.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.horaAtualCheckBox.Size = new System.Drawing.Size(85, 17);
            this.horaAtualCheckBox.TabIndex = 1;
            this.horaAtualCheckBox.Text = "Hora atual";
            this.horaAtualCheckBox.UseVisualStyleBackColor = true;
            // 
            // enviarFuncionariosCheckBox
            // 
            this.enviarFuncionariosCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.enviarFuncionariosCheckBox, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.enviarFuncionariosCheckBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.enviarFuncionariosCheckBox, null);
            this.radarCommandList.SetCommand(this.enviarFuncionariosCheckBox, null);
            this.enviarFuncionariosCheckBox.Location = new System.Drawing.Point(6, 65);
            this.enviarFuncionariosCheckBox.Name = "enviarFuncionariosCheckBox";
            this.enviarFuncionariosCheckBox.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.enviarFuncionariosCheckBox.Size = new System.Drawing.Size(95, 17);
            this.enviarFuncionariosCheckBox.TabIndex = 2;
            this.enviarFuncionariosCheckBox.Text = "Empregados";
            this.enviarFuncionariosCheckBox.UseVisualStyleBackColor = true;
            // 
            // sincronizarButton
            // 
            this.sincronizarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.sincronizarButton, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.sincronizarButton, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.sincronizarButton, null);
            this.radarCommandList.SetCommand(this.sincronizarButton, null);
            this.sincronizarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sincronizarButton.Location = new System.Drawing.Point(791, 418);
            this.sincronizarButton.Name = "sincronizarButton";
            this.sincronizarButton.Size = new System.Drawing.Size(81, 23);
            this.sincronizarButton.TabIndex = 2;
            this.sincronizarButton.Text = "Sincronizar";
            this.sincronizarButton.Click += new System.EventHandler(this.sincronizarButton_Click);
            // 
            // coletaTabPage
            // 
            this.coletaTabPage.Controls.Add(this.statusButton);
            this.coletaTabPage.Controls.Add(this.coletaButton);
            this.coletaTabPage.Controls.Add(this.logGroupBox);
            this.coletaTabPage.Controls.Add(this.selecaoPeriodoUserControl);
            this.coletaTabPage.Location = new System.Drawing.Point(4, 22);
            this.coletaTabPage.Name = "coletaTabPage";
            this.coletaTabPage.Size = new System.Drawing.Size(878, 453);
            this.coletaTabPage.TabIndex = 2;
            this.coletaTabPage.Text = "Coleta";
            this.coletaTabPage.UseVisualStyleBackColor = true;
            // 
            // statusButton
            // 
            this.statusButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.statusButton, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.statusButton, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.statusButton, null);
            this.radarCommandList.SetCommand(this.statusButton, null);
            this.statusButton.Location = new System.Drawing.Point(791, 418);
            this.statusButton.Name = "statusButton";
            this.statusButton.Size = new System.Drawing.Size(75, 23);
            this.statusButton.TabIndex = 3;
            this.statusButton.Text = "Status";
            this.statusButton.UseVisualStyleBackColor = true;
            this.statusButton.Click += new System.EventHandler(this.statusButton_Click);
            // 
            // coletaButton
            // 
            this.formDataBinder.SetBindActions(this.coletaButton, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.coletaButton, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.coletaButton, null);
            this.radarCommandList.SetCommand(this.coletaButton, null);
            this.coletaButton.Location = new System.Drawing.Point(288, 6);
            this.coletaButton.Name = "coletaButton";
            this.coletaButton.Size = new System.Drawing.Size(75, 23);
            this.coletaButton.TabIndex = 1;
            this.coletaButton.Text = "Coletar";
            this.coletaButton.UseVisualStyleBackColor = true;
            this.coletaButton.Click += new System.EventHandler(this.coletaButton_Click);
            // 
            // logGroupBox
            // 
            this.logGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.logGroupBox, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.logGroupBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.logGroupBox, null);
            this.radarCommandList.SetCommand(this.logGroupBox, null);
            this.logGroupBox.Controls.Add(this.logGrid);
            this.logGroupBox.Location = new System.Drawing.Point(0, 35);
            this.logGroupBox.Name = "logGroupBox";
            this.logGroupBox.Size = new System.Drawing.Size(872, 377);
            this.logGroupBox.TabIndex = 2;
            this.logGroupBox.TabStop = false;
            this.logGroupBox.Text = "Logs";
            // 
            // logGrid
            // 
            this.logGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.logGrid, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.logGrid, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.logGrid, null);
            this.logGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codRepLogGridColumn,
            this.descRepLogGridColumn,
            this.nroFabRepLogGridColumn,
            this.logLogGridColumn,
            this.dataLogGridColumn,
            this.horaLogGridColumn});
            this.radarCommandList.SetCommand(this.logGrid, null);
            this.logGrid.Location = new System.Drawing.Point(6, 14);
            this.logGrid.Name = "logGrid";
            this.logGrid.Size = new System.Drawing.Size(860, 357);
            this.logGrid.TabIndex = 0;
            this.logGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.logGrid_LoadCellStyle);
            // 
            // codRepLogGridColumn
            // 
            this.codRepLogGridColumn.DefaultWidth = 50;
            this.codRepLogGridColumn.MappingName = null;
            this.codRepLogGridColumn.MaximumWidth = 50;
            this.codRepLogGridColumn.MinimumWidth = 50;
            this.codRepLogGridColumn.Text = "Cod.";
            // 
            // descRepLogGridColumn
            // 
            this.descRepLogGridColumn.MappingName = null;
            this.descRepLogGridColumn.Text = "Descrição";
            // 
            // nroFabRepLogGridColumn
            // 
            this.nroFabRepLogGridColumn.MappingName = null;
            this.nroFabRepLogGridColumn.Text = "Nro. Fabricação";
            // 
            // logLogGridColumn
            // 
            this.logLogGridColumn.MappingName = null;
            this.logLogGridColumn.Text = "Log";
            // 
            // dataLogGridColumn
            // 
            this.dataLogGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.dataLogGridColumn.MappingName = null;
            this.dataLogGridColumn.Text = "Data";
            // 
            // horaLogGridColumn
            // 
            this.horaLogGridColumn.MappingName = null;
            this.horaLogGridColumn.Text = "Hora";
            // 
            // selecaoPeriodoUserControl
            // 
            this.formDataBinder.SetBindActions(this.selecaoPeriodoUserControl, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.selecaoPeriodoUserControl, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.selecaoPeriodoUserControl, null);
            this.radarCommandList.SetCommand(this.selecaoPeriodoUserControl, null);
            this.selecaoPeriodoUserControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.selecaoPeriodoUserControl.Location = new System.Drawing.Point(0, 0);
            this.selecaoPeriodoUserControl.Name = "selecaoPeriodoUserControl";
            this.selecaoPeriodoUserControl.Size = new System.Drawing.Size(878, 35);
            this.selecaoPeriodoUserControl.TabIndex = 0;
            // 
            // wkSplitter1
            // 
            this.formDataBinder.SetBindActions(this.wkSplitter1, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this.wkSplitter1, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.wkSplitter1, null);
            this.wkSplitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.radarCommandList.SetCommand(this.wkSplitter1, null);
            this.wkSplitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkSplitter1.Location = new System.Drawing.Point(0, 201);
            this.wkSplitter1.Name = "wkSplitter1";
            this.wkSplitter1.Size = new System.Drawing.Size(896, 3);
            this.wkSplitter1.TabIndex = 2;
            this.wkSplitter1.TabStop = false;
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoMenuItem,
            this.exibirMenuItem,
            this.ajudaMenuItem});
            // 
            // dataPanel
            // 
            this.dataPanel.AutoScroll = true;
            this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(480, 190);
            this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPanel.Controls.Add(this.wkTabControl);
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Location = new System.Drawing.Point(0, 201);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(896, 494);
            this.dataPanel.TabIndex = 4;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.BindAndRead);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this, null);
            this.ClientSize = new System.Drawing.Size(896, 717);
            this.radarCommandList.SetCommand(this, null);
            this.Controls.Add(this.wkSplitter1);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.wkGrid);
            this.Controls.Add(this.radarStatusBar);
            this.Controls.Add(this.radarToolBar);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DataControlsParent = this.dataPanel;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.Text = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            this.wkTabControl.ResumeLayout(false);
            this.funcTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selecaoFuncionariosControl)).EndInit();
            this.sincTabPage.ResumeLayout(false);
            this.receberGroupBox.ResumeLayout(false);
            this.receberGroupBox.PerformLayout();
            this.enviarGroupBox.ResumeLayout(false);
            this.enviarGroupBox.PerformLayout();
            this.coletaTabPage.ResumeLayout(false);
            this.logGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logGrid)).EndInit();
            this.dataPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
