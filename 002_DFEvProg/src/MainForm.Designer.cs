namespace DFEvProg
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem arquivoMenuItem;
		private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoSeparadorMenuItem;
		private System.Windows.Forms.MenuItem arquivoSairMenuItem;
		private System.Windows.Forms.MenuItem editarMenuItem;
		private System.Windows.Forms.MenuItem editarIncluirMenuItem;
		private System.Windows.Forms.MenuItem editarIncluirPorCompetenciaMenuItem;
		private System.Windows.Forms.MenuItem editarIncluirPorNEventosMenuItem;
		private System.Windows.Forms.MenuItem editarIncluirPorNEmpregadosMenuItem;
		private System.Windows.Forms.MenuItem editarIncluirColetivosMenuItem;
		private System.Windows.Forms.MenuItem editarExcluirMenuItem;
		private System.Windows.Forms.MenuItem editarLimparMenuItem;
		private System.Windows.Forms.MenuItem exibirMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
		private System.Windows.Forms.MenuItem exibirSeparadorMenuItem;
		private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
		private System.Windows.Forms.MenuItem exibirFiltroMenuItem;
		private System.Windows.Forms.MenuItem ajudaMenuItem;
		private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
		private WK.Radar.Windows.RadarCommandList radarCommandList;
		private WK.Radar.Windows.RadarToolBar radarToolBar;
		private WK.Radar.Windows.RadarStatusBar radarStatusBar;
		private WK.Windows.Forms.Validators.FormValidator formValidator;
		private WK.Radar.Windows.CompetenciaTreeView competenciaTreeView;
		private WK.Windows.Forms.WKSplitter vertSplitter;
		private WK.Windows.Forms.WKPanel wkPanel;
		private WK.Windows.Forms.WKGrid wkGrid;
		private WK.Windows.Forms.WKGridColumn compInicialGridColumn;
		private WK.Windows.Forms.WKGridColumn compFinalGridColumn;
		private WK.Windows.Forms.WKGridColumn tipoFolhaGridColumn;
		private WK.Windows.Forms.WKGridColumn empregadoGridColumn;
		private WK.Windows.Forms.WKGridColumn rubricaGridColumn;
		private WK.Windows.Forms.WKGridColumn origemGridColumn;
		private WK.Windows.Forms.WKSplitter horzSplitter;
		private System.Windows.Forms.Panel lancamentoPanel;
		private System.Windows.Forms.Label acaoLabel;
		private WK.Windows.Forms.WKButton okButton;
		private WK.Windows.Forms.WKButton cancelarButton;
		private System.Windows.Forms.Panel botoesPanel;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSeparadorMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
			this.editarMenuItem = new System.Windows.Forms.MenuItem();
			this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarIncluirPorCompetenciaMenuItem = new System.Windows.Forms.MenuItem();
			this.editarIncluirPorNEventosMenuItem = new System.Windows.Forms.MenuItem();
			this.editarIncluirPorNEmpregadosMenuItem = new System.Windows.Forms.MenuItem();
			this.editarIncluirColetivosMenuItem = new System.Windows.Forms.MenuItem();
			this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirSeparadorMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirFiltroMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
			this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
			this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
			this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
			this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
			this.competenciaTreeView = new WK.Radar.Windows.CompetenciaTreeView();
			this.vertSplitter = new WK.Windows.Forms.WKSplitter();
			this.wkPanel = new WK.Windows.Forms.WKPanel();
			this.wkGrid = new WK.Windows.Forms.WKGrid();
			this.compInicialGridColumn = new WK.Windows.Forms.WKGridColumn("Comp. Inicial", 80, "CompetenciaInicial");
			this.compFinalGridColumn = new WK.Windows.Forms.WKGridColumn("Comp. Final", 80, "CompetenciaFinal");
			this.tipoFolhaGridColumn = new WK.Windows.Forms.WKGridColumn("Tipo Folha", 110, "TipoFolha");
			this.empregadoGridColumn = new WK.Windows.Forms.WKGridColumn("Empregado", 160, null);
			this.rubricaGridColumn = new WK.Windows.Forms.WKGridColumn("Rubrica", 160, null);
			this.origemGridColumn = new WK.Windows.Forms.WKGridColumn("Origem", 80, null);
			this.horzSplitter = new WK.Windows.Forms.WKSplitter();
			this.lancamentoPanel = new System.Windows.Forms.Panel();
			this.acaoLabel = new System.Windows.Forms.Label();
			this.okButton = new WK.Windows.Forms.WKButton();
			this.cancelarButton = new WK.Windows.Forms.WKButton();
			this.botoesPanel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
			this.wkPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// menus
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.arquivoMenuItem, this.editarMenuItem, this.exibirMenuItem, this.ajudaMenuItem });
			this.arquivoMenuItem.Text = "&Arquivo";
			this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.arquivoAbrirEmpresaMenuItem, this.arquivoFecharEmpresaMenuItem, this.arquivoSeparadorMenuItem, this.arquivoSairMenuItem });
			this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
			this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
			this.arquivoSeparadorMenuItem.Text = "-";
			this.arquivoSairMenuItem.Text = "Sai&r";
			this.editarMenuItem.Text = "&Editar";
			this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.editarIncluirMenuItem, this.editarExcluirMenuItem, this.editarLimparMenuItem });
			this.editarIncluirMenuItem.Text = "&Incluir";
			this.editarIncluirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.editarIncluirPorCompetenciaMenuItem, this.editarIncluirPorNEventosMenuItem, this.editarIncluirPorNEmpregadosMenuItem, this.editarIncluirColetivosMenuItem });
			this.editarIncluirPorCompetenciaMenuItem.Text = "Empregado por &competência";
			this.editarIncluirPorCompetenciaMenuItem.Click += new System.EventHandler(this.editarIncluirPorCompetenciaMenuItem_Click);
			this.editarIncluirPorNEventosMenuItem.Text = "Empregado por &rubricas";
			this.editarIncluirPorNEventosMenuItem.Click += new System.EventHandler(this.editarIncluirPorNEventosMenuItem_Click);
			this.editarIncluirPorNEmpregadosMenuItem.Text = "Rubrica por &empregados";
			this.editarIncluirPorNEmpregadosMenuItem.Click += new System.EventHandler(this.editarIncluirPorNEmpregadosMenuItem_Click);
			this.editarIncluirColetivosMenuItem.Text = "Rubrica &coletiva";
			this.editarIncluirColetivosMenuItem.Click += new System.EventHandler(this.editarIncluirColetivosMenuItem_Click);
			this.editarExcluirMenuItem.Text = "E&xcluir";
			this.editarExcluirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlDel;
			this.editarLimparMenuItem.Text = "&Limpar";
			this.exibirMenuItem.Text = "E&xibir";
			this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.exibirBarraFerramentasMenuItem, this.exibirBarraStatusMenuItem, this.exibirSeparadorMenuItem, this.exibirAtualizarMenuItem, this.exibirFiltroMenuItem });
			this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
			this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
			this.exibirSeparadorMenuItem.Text = "-";
			this.exibirAtualizarMenuItem.Text = "&Atualizar";
			this.exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.exibirFiltroMenuItem.Text = "F&iltro";
			this.exibirFiltroMenuItem.Shortcut = System.Windows.Forms.Shortcut.F9;
			this.ajudaMenuItem.Text = "Aj&uda";
			this.ajudaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.ajudaSobreMenuItem });
			this.ajudaSobreMenuItem.Text = "&Sobre";
			// 
			// radarToolBar, radarStatusBar, radarCommandList
			// 
			this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.radarToolBar.Name = "radarToolBar";
			this.radarToolBar.RadarCommandList = this.radarCommandList;
			this.radarToolBar.ShowToolTips = true;
			this.radarStatusBar.Name = "radarStatusBar";
			this.radarStatusBar.ShowPanels = true;
			this.radarCommandList.StatusBar = this.radarStatusBar;
			this.radarCommandList.ToolBar = this.radarToolBar;
			// 
			// competenciaTreeView
			// 
			this.competenciaTreeView.Dock = System.Windows.Forms.DockStyle.Left;
			this.competenciaTreeView.Name = "competenciaTreeView";
			this.competenciaTreeView.Width = 150;
			this.competenciaTreeView.HideSelection = false;
			this.competenciaTreeView.SelecionouElementoRaiz += new System.Windows.Forms.TreeViewEventHandler(this.competenciaTreeView_SelecionouElementoRaiz);
			this.competenciaTreeView.SelecionouAno += new WK.Windows.Forms.DataTreeViewAnoEventHandler(this.competenciaTreeView_SelecionouAno);
			this.competenciaTreeView.SelecionouCompetencia += new WK.Radar.Windows.CompetenciaTreeViewEventHandler(this.competenciaTreeView_SelecionouCompetencia);
			this.vertSplitter.Dock = System.Windows.Forms.DockStyle.Left;
			this.vertSplitter.Name = "vertSplitter";
			// 
			// wkGrid
			// 
			this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] { this.compInicialGridColumn, this.compFinalGridColumn, this.tipoFolhaGridColumn, this.empregadoGridColumn, this.rubricaGridColumn, this.origemGridColumn });
			this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.wkGrid.Height = 170;
			this.wkGrid.Name = "wkGrid";
			this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
			this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.horzSplitter.Name = "horzSplitter";
			// 
			// lancamentoPanel, acaoLabel, buttons
			// 
			this.lancamentoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lancamentoPanel.AutoScroll = true;
			this.lancamentoPanel.Name = "lancamentoPanel";
			this.lancamentoPanel.Size = new System.Drawing.Size(727, 369);
			this.acaoLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.acaoLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.acaoLabel.Height = 18;
			this.acaoLabel.Name = "acaoLabel";
			this.okButton.Name = "okButton";
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			this.cancelarButton.Name = "cancelarButton";
			this.cancelarButton.Text = "Cancelar";
			this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
			this.botoesPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.botoesPanel.Height = 32;
			this.botoesPanel.Name = "botoesPanel";
			this.botoesPanel.Controls.Add(this.okButton);
			this.botoesPanel.Controls.Add(this.cancelarButton);
			this.okButton.SetBounds(540, 4, 75, 23);
			this.cancelarButton.SetBounds(620, 4, 75, 23);
			// 
			// wkPanel
			// 
			this.wkPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wkPanel.Name = "wkPanel";
			this.wkPanel.Controls.Add(this.lancamentoPanel);
			this.wkPanel.Controls.Add(this.acaoLabel);
			this.wkPanel.Controls.Add(this.horzSplitter);
			this.wkPanel.Controls.Add(this.wkGrid);
			this.wkPanel.Controls.Add(this.botoesPanel);
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(880, 640);
			this.Controls.Add(this.wkPanel);
			this.Controls.Add(this.vertSplitter);
			this.Controls.Add(this.competenciaTreeView);
			this.Controls.Add(this.radarStatusBar);
			this.Controls.Add(this.radarToolBar);
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.Text = "Rubricas Programadas";
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
			this.wkPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
