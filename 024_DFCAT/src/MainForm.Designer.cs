using System;
using System.Drawing;
using System.Windows.Forms;
using DFCAT;
using WK;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Filtro.Campos;
using WK.Windows.Filtro.Enums;
using WK.Windows.Filtro.Objetos;

namespace DFCAT
{
	partial class MainForm
	{
		private WK.Radar.Windows.RadarStatusBar radarStatusBar;
		private WK.Radar.Windows.RadarCommandList radarCommandList;
		private ToolBarButton finalSeparatorToolBarButton;
		private WK.Radar.Windows.RadarToolBar radarToolBar;
		private WK.Windows.Forms.WKGrid wkGrid;
		private WK.Windows.Forms.WKSplitter horzSplitter;
		private MenuItem exibirConfigurarListaPlaceHolderMenuItem;
		private MenuItem exibirConfigurarListaMenuItem;
		private Panel dataPanel;
		private Button okButton;
		private Button cancelarButton;
		private Label acaoLabel;
		private MainMenu mainMenu;
		private MenuItem arquivoMenuItem;
		private MenuItem arquivoAbrirEmpresaMenuItem;
		private MenuItem arquivoFecharEmpresaMenuItem;
		private MenuItem arquivoImprimirMenuItem;
		private MenuItem arquivoSairMenuItem;
		private MenuItem editarMenuItem;
		private MenuItem editarIncluirMenuItem;
		private MenuItem exibirMenuItem;
		private MenuItem exibirBarraStatusMenuItem;
		private MenuItem arquivoSeparator1MenuItem;
		private MenuItem arquivoSeparator2MenuItem;
		private MenuItem arquivoSeparator3MenuItem;
		private MenuItem separadorMenuItem3;
		private MenuItem ajudaMenuItem;
		private MenuItem ajudaAjudaRadarMenuItem;
		private MenuItem ajudaConteudoIndiceMenuItem;
		private MenuItem separator5MenuItem;
		private MenuItem ajudaSobreMenuItem;
		private MenuItem exibirAtualizarMenuItem;
		private WK.Windows.Forms.FormDataBinder formDataBinder;
		private WK.Windows.Forms.Validators.FormValidator formValidator;
		private MenuItem editarExcluirMenuItem;
		private MenuItem editarLimparMenuItem;
		private MenuItem exibirBarraFerramentasMenuItem;
		private WK.Windows.Forms.WKSplitter vertSplitter;
		private System.Windows.Forms.Panel	            treePanel;
		private WK.Windows.Forms.WKTabControl            treeTabControl;
		private System.Windows.Forms.TabPage	            dataTabPage;
		private System.Windows.Forms.TabPage            funcionarioTabPage;
		private WK.Windows.Forms.WKGridColumn codigoGridColumn;
		private WK.Windows.Forms.WKGridColumn funcionarioGridColumn;
		private WK.Windows.Forms.WKGridColumn numeroGridColumn;
		private WK.Windows.Forms.WKGridColumn dataGridColumn;
		private Label nomeEmpregadoLabel;
		private WK.Radar.Windows.FuncionarioTextBox funcionarioTextBox;
		private Label empregadoLabel;
		private Label label1;
		private WK.Windows.Forms.Validators.RequiredFieldValidator funcionarioRequiredFieldValidator;
		private WK.Windows.Forms.Command statusEditCodigoCommand;
        private WK.Radar.Windows.RadarDataTreeView dataTreeView;
        private WK.Radar.Windows.FuncionarioTreeView funcionarioTreeView;
        private WK.Radar.Windows.MascaraTextBox codigoTextBox;
        private WK.Windows.Forms.Command conteudoIndiceCommand;
        private MenuItem separadorMenuItem1;
		private MenuItem arquivoImportacaoMenuItem;
		private WK.Windows.Forms.Command importacaoCATCommand;
		private WK.Windows.Forms.Command exportacaoCATCommand;
		private MenuItem arquivoExportacaoMenuItem;
		private System.ComponentModel.IContainer components;
		private MenuItem filtrarMenuItem;
		private WK.Windows.Forms.WKGridColumn excluidoGridColumn;
		private Label codigoeSocialLabel;
		private WK.Windows.Forms.WKTextBox codigoeSocialTextBox;
		private MenuItem editarSeparator4MenuItem;
		private MenuItem gerarPendenciaeSocialMenuItem;
		private MenuItem menuItem1;
		private MenuItem exibirEventoseSocialMenuItem;
		private WK.Radar.Windows.CATUserControl catUserControl;
		private WK.Windows.Forms.WKGridColumn tipoGridColumn;
		private WK.Windows.Forms.Command gerarPendenciaeSocialCommand;
		private MenuItem exibirBuscarDocumentosMenuitem;
		private MenuItem editarVincularDocumentosMenuItem;
		private MenuItem editarSeparator6MenuItem;
		private MenuItem exibirSeparator7MenuItem;

		internal new CATRegistroEditor Editor
		{
			get { return base.Editor as CATRegistroEditor; }
		}

		/// <summary>
		/// Id do funcionario para o filtro
		/// </summary>
		uint IdFuncionario { get; set; }

		/// <summary>
		/// Data para o filtro
		/// </summary>
		DateTime Data { get; set; }

		/// <summary>
		/// Data inicial do intervalo
		/// </summary>
		DateTime DataInicial { get; set; }

		/// <summary>
		/// Data final do intervalo
		/// </summary>
		DateTime DataFinal { get; set; }

		/// <summary>
		/// Metodo de inicialização do form
		/// </summary>
		private void WKInitializeForm()
		{
			this.arquivoSeparator3MenuItem.Visible = false;
			this.arquivoImprimirMenuItem.Shortcut = Shortcut.None;
			this.arquivoImprimirMenuItem.Visible = false;

			Editor.StatusBar	                    = this.radarStatusBar;
			this.wkGrid.Editor	                    = this.Editor;
			Editor.MostraRegistros			        += this.OnMostraRegistros;
			Editor.RecuperaRegistros		        += this.OnRecuperaRegistros;

			this.radarCommandList.Grid			    = this.wkGrid;
			this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, 	    this.radarCommandList.AbreEmpresaCommand);
			this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem,     this.radarCommandList.FechaEmpresaCommand);
			this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, 		    this.radarCommandList.AtualizarCommand);
			this.radarCommandList.SetCommand(this.acaoLabel, 			            this.radarCommandList.AlteracaoConsultaCommand);
			this.radarCommandList.SetCommand(this.editarIncluirMenuItem, 		    this.radarCommandList.IncluirCommand);
			this.radarCommandList.SetCommand(this.editarExcluirMenuItem, 		    this.radarCommandList.ExcluirCommand);
			this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem,	    this.radarCommandList.ExibirBarraStatusCommand);
			this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem,   this.radarCommandList.ExibirBarraFerramentasCommand);
			this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem,  	    this.radarCommandList.ImprimirCommand);
			this.radarCommandList.SetCommand(this.editarLimparMenuItem,      	    this.radarCommandList.LimparCommand);
			this.radarCommandList.SetCommand(this.ajudaSobreMenuItem,        	    this.radarCommandList.SobreCommand);
			this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem,          this.radarCommandList.AjudaDoRadarCommand);
			this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem,      this.radarCommandList.ConteudoEIndiceCommand );
			this.radarCommandList.SetCommand(this.arquivoSairMenuItem,       	    this.radarCommandList.SairCommand);
			this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem,    this.radarCommandList.EmptyCommand);
			this.radarCommandList.SetCommand(this.arquivoImportacaoMenuItem, 		this.importacaoCATCommand );
			this.radarCommandList.SetCommand(this.arquivoExportacaoMenuItem, 		this.exportacaoCATCommand );
			this.radarCommandList.SetCommand(filtrarMenuItem,    					this.radarCommandList.FiltroCommand);
			this.radarCommandList.SetCommand(this.exibirBuscarDocumentosMenuitem, this.radarCommandList.IntegrarGedBuscarDocCommand);
			this.radarCommandList.SetCommand(this.editarVincularDocumentosMenuItem, this.radarCommandList.IntegrarGedVincularDocCommand);

			this.ajudaSobreMenuItem.Text 				=  "&Sobre " + WK.Windows.WinApp.Current.Nome;
			this.radarToolBar.FiltroToolBarButton.Visible = true;
			this.radarToolBar.LocalizarToolBarButton.Visible = false;
			this.radarToolBar.SobreToolBarButton.Visible = false;

			this.radarToolBar.HabilitarGeracaoPendenciaseSocial();
			this.radarCommandList.SetCommand(this.radarToolBar.GerarPendenciaeSocialButton, this.gerarPendenciaeSocialCommand);
			this.radarToolBar.HabilitarVisualizacaoEventoseSocial();
			this.radarCommandList.SetCommand(this.exibirEventoseSocialMenuItem,     this.radarCommandList.VisualizarEventosCommand);
			this.radarToolBar.HabilitarSeparadorInicioIntegracaoGed();
			this.radarToolBar.HabilitarIntegracaoGedBuscarDoc();
			this.radarToolBar.HabilitarIntegracaoGedVincularDoc();
      		Editor.OnInclusao();
            
            WK.Radar.RadarInstance.InicializouEmpresa += OnInicializouEmpresa;

            this.formValidator.Modulo = WK.Radar.Modulo.Desenvolvimento;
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
			this.tipoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.funcionarioGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.dataGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.numeroGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.excluidoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
			this.horzSplitter = new WK.Windows.Forms.WKSplitter();
			this.vertSplitter = new WK.Windows.Forms.WKSplitter();
			this.treePanel = new System.Windows.Forms.Panel();
			this.treeTabControl = new WK.Windows.Forms.WKTabControl();
            this.dataTabPage = new TabPage();
            this.dataTreeView = new WK.Radar.Windows.RadarDataTreeView();
            this.funcionarioTabPage = new TabPage();
            this.funcionarioTreeView = new WK.Radar.Windows.FuncionarioTreeView();
			this.finalSeparatorToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
			this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
			this.importacaoCATCommand = new WK.Windows.Forms.Command(this.components);
			this.exportacaoCATCommand = new WK.Windows.Forms.Command(this.components);
			this.gerarPendenciaeSocialCommand = new WK.Windows.Forms.Command(this.components);
			this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelarButton = new System.Windows.Forms.Button();
			this.acaoLabel = new System.Windows.Forms.Label();
			this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSeparator1MenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoImportacaoMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoExportacaoMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSeparator2MenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoImprimirMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSeparator3MenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
			this.editarMenuItem = new System.Windows.Forms.MenuItem();
			this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
			this.editarSeparator4MenuItem = new System.Windows.Forms.MenuItem();
			this.gerarPendenciaeSocialMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
			this.separadorMenuItem3 = new System.Windows.Forms.MenuItem();
			this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
			this.separadorMenuItem1 = new System.Windows.Forms.MenuItem();
			this.filtrarMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.exibirEventoseSocialMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
			this.separator5MenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
			this.nomeEmpregadoLabel = new System.Windows.Forms.Label();
			this.funcionarioTextBox = new WK.Radar.Windows.FuncionarioTextBox();
			this.empregadoLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.codigoTextBox = new WK.Radar.Windows.MascaraTextBox();
			this.codigoeSocialLabel = new System.Windows.Forms.Label();
			this.codigoeSocialTextBox = new WK.Windows.Forms.WKTextBox();
			this.catUserControl = new WK.Radar.Windows.CATUserControl();
			this.conteudoIndiceCommand = new WK.Windows.Forms.Command(this.components);
			this.statusEditCodigoCommand = new WK.Windows.Forms.Command(this.components);
			this.dataPanel = new System.Windows.Forms.Panel();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
			this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
			this.funcionarioRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.exibirBuscarDocumentosMenuitem = new System.Windows.Forms.MenuItem();
			this.editarVincularDocumentosMenuItem = new System.Windows.Forms.MenuItem();
			this.editarSeparator6MenuItem = new System.Windows.Forms.MenuItem();
			this.exibirSeparator7MenuItem = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();

			this.treePanel.SuspendLayout();
			this.treeTabControl.SuspendLayout();
			this.dataTabPage.SuspendLayout();
			this.funcionarioTabPage.SuspendLayout();

			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// wkGrid
			// 
			this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.TwoWay);
			this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.wkGrid, null);
			this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
			codigoGridColumn,
			tipoGridColumn,
			funcionarioGridColumn,
			dataGridColumn,
			numeroGridColumn,
			this.excluidoGridColumn});
			this.radarCommandList.SetCommand(this.wkGrid, null);
			this.wkGrid.Dock = DockStyle.Top;
			this.wkGrid.Location = new System.Drawing.Point(187, 27);
			this.wkGrid.Name = "wkGrid";
			this.wkGrid.Size = new System.Drawing.Size(826, 107);
			this.wkGrid.TabIndex = 3;
			this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
			// 
			// codigoGridColumn
			// 
			this.codigoGridColumn.DefaultWidth = 80;
			this.codigoGridColumn.MappingName = "Codigo";
			this.codigoGridColumn.Text = "Código";
			// 
            // tipoGridColumn
			// 
			this.tipoGridColumn.DefaultWidth = 120;
			this.tipoGridColumn.MappingName = "TipoCAT";
			this.tipoGridColumn.Text = "Tipo";
			// 
			// funcionarioGridColumn
			// 
			this.funcionarioGridColumn.DefaultWidth = 200;
			this.funcionarioGridColumn.MappingName = null;
			this.funcionarioGridColumn.Text = "Empregado";
			// 
			// dataGridColumn
			// 
			this.dataGridColumn.DefaultWidth = 90;
			this.dataGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			this.dataGridColumn.MappingName = "DataHoraAcidente";
			this.dataGridColumn.Text = "Data";
			// 
			// numeroGridColumn
			// 
			this.numeroGridColumn.DefaultWidth = 180;
			this.numeroGridColumn.MappingName = "NumeroCAT";
			this.numeroGridColumn.Text = "Número";
			// 
            // excluidoGridColumn
			// 
			this.excluidoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			this.excluidoGridColumn.MappingName = null;
			this.excluidoGridColumn.Text = "Excluído";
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
			// horzSplitter
			// 
			this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.TwoWay);
			this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.horzSplitter, null);
			this.radarCommandList.SetCommand(this.horzSplitter, null);
			this.horzSplitter.Dock = DockStyle.Top;
			this.horzSplitter.Location = new System.Drawing.Point(187, 134);
			this.horzSplitter.Name = "horzSplitter";
			this.horzSplitter.Size = new System.Drawing.Size(826, 3);
			this.horzSplitter.TabIndex = 4;
			this.horzSplitter.TabStop = false;
			// 
			// vertSplitter
			// 
			this.formDataBinder.SetBindActions(this.vertSplitter, WK.Windows.Forms.DataBindActions.TwoWay);
			this.formDataBinder.SetBindFormat(this.vertSplitter, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.vertSplitter, null);
			this.radarCommandList.SetCommand(this.vertSplitter, null);
			this.vertSplitter.Location = new System.Drawing.Point(184, 27);
			this.vertSplitter.Name = "vertSplitter";
			this.vertSplitter.Size = new System.Drawing.Size(3, 870);
			this.vertSplitter.TabIndex = 2;
			this.vertSplitter.TabStop = false;
			// 
			// treePanel
			// 
			this.treePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.treePanel.Controls.Add(this.treeTabControl);
			this.treePanel.Dock = DockStyle.Left;
			this.treePanel.Location = new System.Drawing.Point(0, 27);
			this.treePanel.Name = "treePanel";
			this.treePanel.Size = new System.Drawing.Size(184, 870);
			this.treePanel.TabIndex = 1;
            // 
            // treeTabControl
            // 
            this.treeTabControl.Alignment = TabAlignment.Bottom;
            this.formDataBinder.SetBindActions(this.treeTabControl, WK.Windows.Forms.DataBindActions.TwoWay);
            this.formDataBinder.SetBindFormat(this.treeTabControl, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.treeTabControl, null);
            this.radarCommandList.SetCommand(this.treeTabControl, null);
            this.treeTabControl.Controls.Add(this.dataTabPage);
            this.treeTabControl.Controls.Add(this.funcionarioTabPage);
            this.treeTabControl.Dock = DockStyle.Fill;
            this.treeTabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.treeTabControl.Location = new System.Drawing.Point(0, 0);
            this.treeTabControl.Multiline = true;
            this.treeTabControl.Name = "treeTabControl";
            this.treeTabControl.SelectedIndex = 0;
            this.treeTabControl.Size = new System.Drawing.Size(180, 866);
            this.treeTabControl.TabIndex = 0;
            // 
            // dataTabPage
            // 
            this.dataTabPage.Controls.Add(this.dataTreeView);
            this.dataTabPage.Location = new System.Drawing.Point(4, 4);
            this.dataTabPage.Name = "dataTabPage";
            this.dataTabPage.Size = new System.Drawing.Size(172, 840);
            this.dataTabPage.TabIndex = 0;
            this.dataTabPage.Text = "Data";
            this.dataTabPage.UseVisualStyleBackColor = true;
            // 
            // dataTreeView
            // 
            this.formDataBinder.SetBindActions(this.dataTreeView, WK.Windows.Forms.DataBindActions.TwoWay);
            this.formDataBinder.SetBindFormat(this.dataTreeView, WK.Windows.Forms.DataBindFormat.Default);
            this.formDataBinder.SetBindProperty(this.dataTreeView, null);
            this.radarCommandList.SetCommand(this.dataTreeView, null);
            this.dataTreeView.Dock = DockStyle.Fill;
            this.dataTreeView.HideSelection = false;
            this.dataTreeView.Location = new System.Drawing.Point(0, 0);
            this.dataTreeView.Name = "dataTreeView";
            this.dataTreeView.RootName = "Datas";
            this.dataTreeView.Size = new System.Drawing.Size(172, 840);
            this.dataTreeView.TabIndex = 0;
            this.dataTreeView.SelecionouAno                 += this.dataTreeView_SelecionouAno;
            this.dataTreeView.SelecionouMesAno              += this.dataTreeView_SelecionouMesAno;
            this.dataTreeView.SelecionouData                += this.dataTreeView_SelecionouData;
            this.dataTreeView.SelecionouElementoRaiz        += this.dataTreeView_SelecionouElementoRaiz;
            // 
            // funcionarioTabPage
            // 
            this.funcionarioTabPage.Controls.Add(this.funcionarioTreeView);
            this.funcionarioTabPage.Location = new System.Drawing.Point(4, 4);
            this.funcionarioTabPage.Name = "funcionarioTabPage";
            this.funcionarioTabPage.Size = new System.Drawing.Size(172, 840);
            this.funcionarioTabPage.TabIndex = 1;
            this.funcionarioTabPage.UseVisualStyleBackColor = true;
			// 
			// funcionarioTreeView
			// 
			this.formDataBinder.SetBindActions(this.funcionarioTreeView, WK.Windows.Forms.DataBindActions.TwoWay);
            this.formDataBinder.SetBindFormat(this.funcionarioTreeView, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.funcionarioTreeView, null);
			this.radarCommandList.SetCommand(this.funcionarioTreeView, null);
			this.funcionarioTreeView.DeveExpandir = false;
			this.funcionarioTreeView.Dock = DockStyle.Fill;
            this.funcionarioTreeView.ExibirCodigo = false;
            this.funcionarioTreeView.ExibirNome = false;
			this.funcionarioTreeView.HideSelection = false;
			this.funcionarioTreeView.Location = new System.Drawing.Point(0, 0);
			this.funcionarioTreeView.Name = "funcionarioTreeView";
            this.funcionarioTreeView.Ordenar = TipoOrdenacaoTreeView.Codigo;
            this.funcionarioTreeView.RootName = "";
			this.funcionarioTreeView.Size = new System.Drawing.Size(172, 840);
            this.funcionarioTreeView.TabIndex = 0;
            this.funcionarioTreeView.SelecionouFuncionario          += this.funcionarioTreeView_SelecionouFuncionario;
            this.funcionarioTreeView.SelecionouElementoRaiz         += this.funcionarioTreeView_SelecionouElementoRaiz;
			// 
			// finalSeparatorToolBarButton
			// 
            this.radarCommandList.SetCommand(this.finalSeparatorToolBarButton, null);
			this.finalSeparatorToolBarButton.Name = "finalSeparatorToolBarButton";
			this.finalSeparatorToolBarButton.Style = ToolBarButtonStyle.Separator;
			// 
			// radarToolBar
			// 
            this.radarToolBar.Appearance = ToolBarAppearance.Flat;
			this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.TwoWay);
			this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.radarToolBar, null);
			this.radarToolBar.Buttons.AddRange(new ToolBarButton[] {
			this.finalSeparatorToolBarButton});
			this.radarToolBar.ButtonSize = new Size(16, 15);
			this.radarToolBar.DropDownArrows = true;
			this.radarToolBar.Location = new System.Drawing.Point(0, 0);
			this.radarToolBar.Name = "radarToolBar";
			this.radarToolBar.RadarCommandList = this.radarCommandList;
			this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(1013, 27);
			this.radarToolBar.TabIndex = 0;
			// 
			// radarCommandList
			// 
            this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
            this.importacaoCATCommand,
            this.exportacaoCATCommand,
            this.gerarPendenciaeSocialCommand});
			this.radarCommandList.StatusBar = this.radarStatusBar;
			this.radarCommandList.ToolBar = this.radarToolBar;
			// 
			// importacaoCATCommand
			// 
			this.importacaoCATCommand.Description = "Importar CATs";
			this.importacaoCATCommand.UpdateOnly = false;
			this.importacaoCATCommand.CommandExecute += new System.EventHandler(this.importacaoCATCommand_CommandExecute);
			this.importacaoCATCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.importacaoCATCommand_CommandUpdate);
			// 
			// exportacaoCATCommand
			// 
			this.exportacaoCATCommand.Description = "Exportar CATs";
			this.exportacaoCATCommand.UpdateOnly = false;
			this.exportacaoCATCommand.CommandExecute += new System.EventHandler(this.exportacaoCATCommand_CommandExecute);
			this.exportacaoCATCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.exportacaoCATCommand_CommandUpdate);
			// 
			// gerarPendenciaeSocialCommand
			// 
			this.gerarPendenciaeSocialCommand.Description = "Gerar pendência eSocial";
			this.gerarPendenciaeSocialCommand.UpdateOnly = false;
			this.gerarPendenciaeSocialCommand.CommandExecute += new System.EventHandler(this.gerarPendenciaeSocialCommand_CommandExecute);
			this.gerarPendenciaeSocialCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.gerarPendenciaeSocialCommand_CommandUpdate);
            // 
			// radarStatusBar
			// 
			this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.TwoWay);
			this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
			this.radarCommandList.SetCommand(this.radarStatusBar, null);
			this.radarStatusBar.ExibirFiltro = false;
            this.radarStatusBar.Location = new System.Drawing.Point(0, 897);
			this.radarStatusBar.Name = "radarStatusBar";
			this.radarStatusBar.ShowPanels = true;
			this.radarStatusBar.Size = new System.Drawing.Size(1013, 22);
			this.radarStatusBar.TabIndex = 6;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.TwoWay);
			this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.okButton, null);
			this.radarCommandList.SetCommand(this.okButton, null);
			this.okButton.Location = new System.Drawing.Point(661, 729);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 4;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelarButton
			// 
			this.cancelarButton.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.TwoWay);
			this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.cancelarButton, null);
			this.cancelarButton.CausesValidation = false;
			this.radarCommandList.SetCommand(this.cancelarButton, null);
			this.cancelarButton.DialogResult = DialogResult.Cancel;
			this.cancelarButton.Location = new System.Drawing.Point(741, 729);
			this.cancelarButton.Name = "cancelarButton";
			this.cancelarButton.Size = new System.Drawing.Size(75, 23);
			this.cancelarButton.TabIndex = 5;
			this.cancelarButton.Text = "Cancelar";
			this.cancelarButton.Click += new System.EventHandler(this.OnSair);
			// 
			// acaoLabel
			// 
			this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.TwoWay);
			this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.acaoLabel, null);
			this.radarCommandList.SetCommand(this.acaoLabel, null);
			this.acaoLabel.Location = new System.Drawing.Point(12, 9);
			this.acaoLabel.Name = "acaoLabel";
			this.acaoLabel.Size = new System.Drawing.Size(248, 16);
			this.acaoLabel.TabIndex = 0;
			this.acaoLabel.Text = "Inclusão";
			// 
			// arquivoMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
			this.arquivoMenuItem.Index = 0;
			this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.arquivoAbrirEmpresaMenuItem,
			this.arquivoFecharEmpresaMenuItem,
			this.arquivoSeparator1MenuItem,
			this.arquivoImportacaoMenuItem,
			this.arquivoExportacaoMenuItem,
			this.arquivoSeparator2MenuItem,
			this.arquivoImprimirMenuItem,
			this.arquivoSeparator3MenuItem,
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
			// arquivoSeparator1MenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoSeparator1MenuItem, null);
			this.arquivoSeparator1MenuItem.Index = 2;
			this.arquivoSeparator1MenuItem.Text = "-";
			// 
			// arquivoImportacaoMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoImportacaoMenuItem, this.importacaoCATCommand);
			this.arquivoImportacaoMenuItem.Index = 3;
			this.arquivoImportacaoMenuItem.Text = "&Importar...";
			// 
			// arquivoExportacaoMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoExportacaoMenuItem, this.exportacaoCATCommand);
			this.arquivoExportacaoMenuItem.Index = 4;
			this.arquivoExportacaoMenuItem.Text = "&Exportar...";
			// 
			// arquivoSeparator2MenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoSeparator2MenuItem, null);
			this.arquivoSeparator2MenuItem.Index = 5;
			this.arquivoSeparator2MenuItem.Text = "-";
			// 
			// arquivoImprimirMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, null);
			this.arquivoImprimirMenuItem.Index = 6;
			this.arquivoImprimirMenuItem.Shortcut = Shortcut.CtrlP;
			this.arquivoImprimirMenuItem.Text = "I&mprimir...";
			// 
			// arquivoSeparator3MenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoSeparator3MenuItem, null);
			this.arquivoSeparator3MenuItem.Index = 7;
			this.arquivoSeparator3MenuItem.Text = "-";
			// 
			// arquivoSairMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
			this.arquivoSairMenuItem.Index = 8;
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
			this.editarLimparMenuItem,
			this.editarSeparator4MenuItem,
			this.gerarPendenciaeSocialMenuItem,
            this.editarVincularDocumentosMenuItem,
			this.editarSeparator6MenuItem});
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
			// editarSeparator4MenuItem
			// 
			this.radarCommandList.SetCommand(this.editarSeparator4MenuItem, null);
			this.editarSeparator4MenuItem.Index = 3;
			this.editarSeparator4MenuItem.Text = "-";
			// 
			// gerarPendenciaeSocialMenuItem
			// 
			this.radarCommandList.SetCommand(this.gerarPendenciaeSocialMenuItem, this.gerarPendenciaeSocialCommand);
			this.gerarPendenciaeSocialMenuItem.Index = 4;
			this.gerarPendenciaeSocialMenuItem.Text = "&Gerar Pendência eSocial";
			// 
			// editarSeparator6MenuItem
			// 
			this.radarCommandList.SetCommand(this.editarSeparator6MenuItem, null);
			this.editarSeparator6MenuItem.Index = 5;
			this.editarSeparator6MenuItem.Text = "-";
			// 
			// editarVincularDocumentosMenuItem
			// 
			this.radarCommandList.SetCommand(this.editarVincularDocumentosMenuItem, null);
			this.editarVincularDocumentosMenuItem.Index = 6;
			this.editarVincularDocumentosMenuItem.Text = "&Vincular documentos digitais...";
			// 
			// exibirMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirMenuItem, null);
			this.exibirMenuItem.Index = 2;
			this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.exibirBarraStatusMenuItem,
			this.exibirBarraFerramentasMenuItem,
			this.separadorMenuItem3,
			this.exibirAtualizarMenuItem,
			this.separadorMenuItem1,
			this.exibirConfigurarListaMenuItem,
			this.filtrarMenuItem,
            this.menuItem1,
			this.exibirEventoseSocialMenuItem,
			this.exibirBuscarDocumentosMenuitem,
			this.exibirSeparator7MenuItem});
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
			// separadorMenuItem3
			// 
			this.radarCommandList.SetCommand(this.separadorMenuItem3, null);
			this.separadorMenuItem3.Index = 2;
			this.separadorMenuItem3.Text = "-";
			// 
			// exibirAtualizarMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, null);
			this.exibirAtualizarMenuItem.Index = 3;
			this.exibirAtualizarMenuItem.Shortcut = Shortcut.F5;
			this.exibirAtualizarMenuItem.Text = "&Atualizar";
			// 
			// separadorMenuItem1
			// 
			this.radarCommandList.SetCommand(this.separadorMenuItem1, null);
			this.separadorMenuItem1.Index = 4;
			this.separadorMenuItem1.Text = "-";
			// 
			// filtrarMenuItem
			// 
			this.radarCommandList.SetCommand(this.filtrarMenuItem, null);
			this.filtrarMenuItem.Index = 6;
			this.filtrarMenuItem.Shortcut = Shortcut.F9;
			this.filtrarMenuItem.Text = "F&iltro...";
			// 
			// menuItem1
			// 
			this.radarCommandList.SetCommand(this.menuItem1, null);
			this.menuItem1.Index = 7;
			this.menuItem1.Text = "-";
            // 
            // exibirEventoseSocialMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirEventoseSocialMenuItem, null);
            this.exibirEventoseSocialMenuItem.Index = 8;
            this.exibirEventoseSocialMenuItem.Text = "&Eventos eSocial...";
			// 
			// exibirSeparator7MenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirSeparator7MenuItem, null);
			this.exibirSeparator7MenuItem.Index = 9;
			this.exibirSeparator7MenuItem.Text = "-";
			// 
			// exibirBuscarDocumentosMenuitem
			// 
			this.radarCommandList.SetCommand(this.exibirBuscarDocumentosMenuitem, null);
			this.exibirBuscarDocumentosMenuitem.Index = 10;
			this.exibirBuscarDocumentosMenuitem.Text = "&Filtro documentos digitais...";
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
			// nomeEmpregadoLabel
			// 
			this.nomeEmpregadoLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.nomeEmpregadoLabel, WK.Windows.Forms.DataBindActions.TwoWay);
			this.formDataBinder.SetBindFormat(this.nomeEmpregadoLabel, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.nomeEmpregadoLabel, null);
			this.radarCommandList.SetCommand(this.nomeEmpregadoLabel, null);
			this.nomeEmpregadoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nomeEmpregadoLabel.Location = new System.Drawing.Point(209, 90);
			this.nomeEmpregadoLabel.Name = "nomeEmpregadoLabel";
			this.nomeEmpregadoLabel.Size = new System.Drawing.Size(521, 13);
			this.nomeEmpregadoLabel.TabIndex = 7;
			this.nomeEmpregadoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// funcionarioTextBox
			// 
			this.formDataBinder.SetBindActions(this.funcionarioTextBox, WK.Windows.Forms.DataBindActions.OneWayFromSource);
			this.formDataBinder.SetBindFormat(this.funcionarioTextBox, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.funcionarioTextBox, "");
			this.radarCommandList.SetCommand(this.funcionarioTextBox, null);
			this.funcionarioTextBox.DescricaoLabel = this.nomeEmpregadoLabel;
			this.funcionarioTextBox.ExibirDemitidos = true;
			this.funcionarioTextBox.FilialTextBox = null;
			this.funcionarioTextBox.GeneroMasculino = true;
			this.funcionarioTextBox.Location = new System.Drawing.Point(106, 83);
			this.funcionarioTextBox.MaxLength = 10;
			this.funcionarioTextBox.Name = "funcionarioTextBox";
			this.funcionarioTextBox.Numerico = true;
			this.funcionarioTextBox.Size = new System.Drawing.Size(97, 20);
			this.funcionarioTextBox.TabIndex = 2;
			this.funcionarioTextBox.RegistroChanged += new System.EventHandler(this.funcionarioTextBox_RegistroChanged);
			// 
			// empregadoLabel
			// 
			this.empregadoLabel.AutoSize = true;
			this.formDataBinder.SetBindActions(this.empregadoLabel, WK.Windows.Forms.DataBindActions.TwoWay);
			this.formDataBinder.SetBindFormat(this.empregadoLabel, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.empregadoLabel, null);
			this.radarCommandList.SetCommand(this.empregadoLabel, null);
			this.empregadoLabel.Location = new System.Drawing.Point(16, 90);
			this.empregadoLabel.Name = "empregadoLabel";
			this.empregadoLabel.Size = new System.Drawing.Size(64, 13);
			this.empregadoLabel.TabIndex = 5;
			this.empregadoLabel.Text = "Empregado:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.TwoWay);
			this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.label1, null);
			this.radarCommandList.SetCommand(this.label1, null);
			this.label1.Location = new System.Drawing.Point(16, 38);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Código:";
			// 
			// codigoTextBox
			// 
			this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.TwoWay | WK.Windows.Forms.DataBindActions.FormatEnabled);
			this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
			this.radarCommandList.SetCommand(this.codigoTextBox, null);
			this.codigoTextBox.Location = new System.Drawing.Point(106, 31);
			this.codigoTextBox.Mascara = "####-######";
			this.codigoTextBox.MensagemErro = "";
			this.codigoTextBox.MostrarMascaraSempre = true;
			this.codigoTextBox.Name = "codigoTextBox";
			this.codigoTextBox.ReadOnly = true;
			this.codigoTextBox.Size = new System.Drawing.Size(97, 20);
			this.codigoTextBox.TabIndex = 0;
			this.codigoTextBox.TabStop = false;
			this.codigoTextBox.Text = "-----";
			this.codigoTextBox.TextoNaoFormatado = "----";
			this.codigoTextBox.TipoDigito = WK.Radar.Windows.TipoDigito.Texto;
			this.codigoTextBox.ValidaZero = true;
			// 
			// codigoeSocialLabel
			// 
			this.codigoeSocialLabel.AutoSize = true;
			this.formDataBinder.SetBindActions(this.codigoeSocialLabel, WK.Windows.Forms.DataBindActions.TwoWay);
			this.formDataBinder.SetBindFormat(this.codigoeSocialLabel, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.codigoeSocialLabel, null);
			this.radarCommandList.SetCommand(this.codigoeSocialLabel, null);
			this.codigoeSocialLabel.Location = new System.Drawing.Point(16, 64);
			this.codigoeSocialLabel.Name = "codigoeSocialLabel";
			this.codigoeSocialLabel.Size = new System.Drawing.Size(81, 13);
			this.codigoeSocialLabel.TabIndex = 3;
			this.codigoeSocialLabel.Text = "Código eSocial:";
			// 
			// codigoeSocialTextBox
			// 
			this.formDataBinder.SetBindActions(this.codigoeSocialTextBox, WK.Windows.Forms.DataBindActions.TwoWay);
			this.formDataBinder.SetBindFormat(this.codigoeSocialTextBox, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.codigoeSocialTextBox, null);
			this.radarCommandList.SetCommand(this.codigoeSocialTextBox, null);
			this.codigoeSocialTextBox.Location = new System.Drawing.Point(106, 57);
			this.codigoeSocialTextBox.Name = "codigoeSocialTextBox";
			this.codigoeSocialTextBox.ReadOnly = true;
			this.codigoeSocialTextBox.Size = new System.Drawing.Size(97, 20);
			this.codigoeSocialTextBox.TabIndex = 1;
			this.codigoeSocialTextBox.TabStop = false;
			// 
			// catUserControl
			// 
			this.catUserControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.catUserControl, WK.Windows.Forms.DataBindActions.TwoWay);
			this.formDataBinder.SetBindFormat(this.catUserControl, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this.catUserControl, null);
			this.radarCommandList.SetCommand(this.catUserControl, null);
			this.catUserControl.Location = new System.Drawing.Point(4, 117);
			this.catUserControl.Name = "catUserControl";
			this.catUserControl.Size = new System.Drawing.Size(815, 606);
			this.catUserControl.TabIndex = 8;
			// 
			// conteudoIndiceCommand
			// 
			this.conteudoIndiceCommand.Description = "Conteúdo e índice";
			this.conteudoIndiceCommand.UpdateOnly = false;
			// 
			// statusEditCodigoCommand
			// 
			this.statusEditCodigoCommand.Description = null;
			this.statusEditCodigoCommand.UpdateOnly = true;
			// 
			// dataPanel
			// 
			this.dataPanel.AutoScroll = true;
			this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(550, 630);
			this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dataPanel.Controls.Add(this.catUserControl);
			this.dataPanel.Controls.Add(this.codigoeSocialTextBox);
			this.dataPanel.Controls.Add(this.codigoeSocialLabel);
			this.dataPanel.Controls.Add(this.cancelarButton);
			this.dataPanel.Controls.Add(this.okButton);
			this.dataPanel.Controls.Add(this.codigoTextBox);
			this.dataPanel.Controls.Add(this.nomeEmpregadoLabel);
			this.dataPanel.Controls.Add(this.empregadoLabel);
			this.dataPanel.Controls.Add(this.label1);
			this.dataPanel.Controls.Add(this.acaoLabel);
			this.dataPanel.Controls.Add(this.funcionarioTextBox);
			this.dataPanel.Dock = DockStyle.Fill;
			this.dataPanel.Location = new System.Drawing.Point(187, 137);
			this.dataPanel.Name = "dataPanel";
			this.dataPanel.Size = new System.Drawing.Size(826, 760);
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
			this.funcionarioRequiredFieldValidator});
			// 
			// funcionarioRequiredFieldValidator
			// 
			this.funcionarioRequiredFieldValidator.ControlToValidate = this.funcionarioTextBox;
			this.funcionarioRequiredFieldValidator.CustomMessage = false;
			this.funcionarioRequiredFieldValidator.Enabled = true;
			this.funcionarioRequiredFieldValidator.ErrorMessage = "O empregado da CAT deve ser informado.";
			// 
			// MainForm
			// 
			this.AcceptButton = this.okButton;
			this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.TwoWay);
			this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.Default);
			this.formDataBinder.SetBindProperty(this, null);
            this.ClientSize = new System.Drawing.Size(1013, 919);
			this.radarCommandList.SetCommand(this, null);
			this.Controls.Add(this.dataPanel);
			this.Controls.Add(this.horzSplitter);
			this.Controls.Add(this.wkGrid);
			this.Controls.Add(this.vertSplitter);
			this.Controls.Add(this.treePanel);
			this.Controls.Add(this.radarToolBar);
			this.Controls.Add(this.radarStatusBar);
            this.DataControlsParent = this.dataPanel;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.Text = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();

			this.treePanel.ResumeLayout(false);
            this.treeTabControl.ResumeLayout(false);
            this.dataTabPage.ResumeLayout(false);
            this.funcionarioTabPage.ResumeLayout(false);

			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
