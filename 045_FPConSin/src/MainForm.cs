using System;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace FPConSin
{
	/// <summary>
	/// Main window for union dues: the contributions control docked beside a date tree and an
	/// employee tree.
	/// </summary>
	public class MainForm : RadarMainForm
	{
		private RadarStatusBar radarStatusBar;
		private ContribuicoesRegistroEditor ContribuicoesEditor { get { return contribuicoesUserControl.Editor; } }
		private RadarCommandList radarCommandList;
		private RadarToolBar radarToolBar;
		private MainMenu mainMenu;
		private MenuItem arquivoMenuItem;
		private MenuItem arquivoAbrirEmpresaMenuItem;
		private MenuItem arquivoFecharEmpresaMenuItem;
		private MenuItem separator2MenuItem;
		private MenuItem arquivoSairMenuItem;
		private MenuItem editarMenuItem;
		private MenuItem editarIncluirMenuItem;
		private MenuItem editarExcluirMenuItem;
		private MenuItem editarLimparMenuItem;
		private MenuItem exibirMenuItem;
		private MenuItem exibirBarraFerramentasMenuItem;
		private MenuItem exibirBarraStatusMenuItem;
		private MenuItem separadorMenuItem4;
		private MenuItem exibirAtualizarMenuItem;
		private MenuItem menuItem4;
		private MenuItem filtrarMenuItem;
		private MenuItem exibirConfigurarListaMenuItem;
		private MenuItem exibirConfigurarListaPlaceHolderMenuItem;
		private MenuItem ajudaMenuItem;
		private MenuItem ajudaAjudaRadarMenuItem;
		private MenuItem ajudaConteudoIndiceMenuItem;
		private MenuItem separator5MenuItem;
		private MenuItem ajudaSobreMenuItem;
		private System.ComponentModel.IContainer components = null;
		private Panel treePanel;
		private WKTabControl treeTabControl;
		private TabPage dataTabPage;
		private CompetenciaTreeView dataTreeView;
		private TabPage funcionarioTabPage;
		private FuncionarioTreeView funcionarioTreeView;
		private WKSplitter verticalSplitter;
		private ContribuicoesUserControl contribuicoesUserControl;

		public MainForm()
		{
			InitializeComponent();

			this.WKInitializeForm();
		}

		private void WKInitializeForm()
		{
			this.Editor = this.contribuicoesUserControl.Editor;
			this.ContribuicoesEditor.StatusBar = this.radarStatusBar;

			this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, this.radarCommandList.AbreEmpresaCommand);
			this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, this.radarCommandList.FechaEmpresaCommand);
			this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, this.radarCommandList.AtualizarCommand);
			this.radarCommandList.SetCommand(this.editarIncluirMenuItem, this.radarCommandList.IncluirCommand);
			this.radarCommandList.SetCommand(this.editarExcluirMenuItem, this.radarCommandList.ExcluirCommand);
			this.radarCommandList.SetCommand(this.editarLimparMenuItem, this.radarCommandList.LimparCommand);
			this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, this.radarCommandList.ExibirBarraStatusCommand);
			this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, this.radarCommandList.ExibirBarraFerramentasCommand);
			this.radarCommandList.SetCommand(this.filtrarMenuItem, this.radarCommandList.FiltroCommand);
			this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, this.radarCommandList.SobreCommand);
			this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, this.radarCommandList.AjudaDoRadarCommand);
			this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, this.radarCommandList.ConteudoEIndiceCommand);
			this.radarCommandList.SetCommand(this.arquivoSairMenuItem, this.radarCommandList.SairCommand);
			this.radarCommandList.SetCommand(this.contribuicoesUserControl.AcaoLabel, this.radarCommandList.AlteracaoConsultaCommand);

			this.ajudaSobreMenuItem.Text = "&Sobre " + WK.Windows.WinApp.Current.Nome;

			this.radarToolBar.LocalizarToolBarButton.Visible = false;
			this.radarToolBar.ImprimirToolBarButton.Visible = false;
			this.radarToolBar.SobreToolBarButton.Visible = false;

			this.radarCommandList.Grid = this.contribuicoesUserControl.Grid;
			this.Editor.OnInclusao();
			contribuicoesUserControl.SetFocusInPrimeiroControle();

			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
		}

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			PeriodoMovimentacaoBloqueio periodo = this.ContribuicoesEditor.ContribuicaoBiz.LePeriodoMovimentacaoBloqueio();
			this.dataTreeView.SetPeriodo(new Competencia(periodo.InicioVisualizacao), new Competencia(periodo.TerminoVisualizacao));
			this.dataTreeView.PeriodosEmpresarial = this.ContribuicoesEditor.ContribuicaoBiz.GetPeriodosEmpresarial();
			this.Editor.OnInclusao();
			contribuicoesUserControl.SetFocusInPrimeiroControle();
		}

		private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
		{
			this.exibirConfigurarListaMenuItem.MenuItems.Clear();
			this.contribuicoesUserControl.Grid.AdicionaMenuConfiguracao(this.exibirConfigurarListaMenuItem);
			this.radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
		}

		/// <summary>Shows the given months, then reapplies the list filter over them.</summary>
		private void MostraPeriodo(MesAno inicial, MesAno final)
		{
			this.Cursor = Cursors.WaitCursor;
			this.ContribuicoesEditor.MostraContribuicoesPeriodo(inicial, final);
			this.contribuicoesUserControl.SetDataSourceFiltro();
			this.contribuicoesUserControl.Grid.Reload();
			this.Cursor = Cursors.Default;
		}

		private void dataTreeView_SelecionouElementoRaiz(object sender, TreeViewEventArgs e)
		{
			PeriodoMovimentacaoBloqueio periodo = this.ContribuicoesEditor.ContribuicaoBiz.LePeriodoMovimentacaoBloqueio();
			this.MostraPeriodo(periodo.InicioVisualizacao, periodo.TerminoVisualizacao);
		}

		private void dataTreeView_SelecionouAno(object sender, AnoSelecionadoEventArgs e)
		{
			this.MostraPeriodo(new MesAno(1, e.Ano), new MesAno(12, e.Ano));
		}

		private void dataTreeView_SelecionouCompetencia(object sender, CompetenciaTreeViewEventArgs e)
		{
			this.MostraPeriodo(e.Competencia.ParaMesAno(), e.Competencia.ParaMesAno());
		}

		private void funcionarioTreeView_SelecionouElementoRaiz(object sender, TreeViewEventArgs e)
		{
			this.MostraPeriodo(MesAno.MinValue, MesAno.MinValue);
		}

		private void funcionarioTreeView_SelecionouFuncionario(object sender, FuncionarioTreeViewEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			this.ContribuicoesEditor.MostraContribuicoesPeriodo(e.Funcionario.Id);
			this.contribuicoesUserControl.SetDataSourceFiltro();
			this.contribuicoesUserControl.Grid.Reload();
			this.Cursor = Cursors.Default;
		}

		public override Form GetFiltroForm()
		{
			return this.contribuicoesUserControl.GetFiltroForm();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
			}
			base.Dispose(disposing);
		}

		private void MainForm_Shown(object sender, EventArgs e)
		{
			this.contribuicoesUserControl.SetFocusInPrimeiroControle();
		}

		#region Código gerado pelo Designer do Windows Forms

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.radarToolBar = new RadarToolBar();
			this.radarCommandList = new RadarCommandList(this.components);
			this.radarStatusBar = new RadarStatusBar();
			this.mainMenu = new MainMenu(this.components);
			this.arquivoMenuItem = new MenuItem();
			this.arquivoAbrirEmpresaMenuItem = new MenuItem();
			this.arquivoFecharEmpresaMenuItem = new MenuItem();
			this.separator2MenuItem = new MenuItem();
			this.arquivoSairMenuItem = new MenuItem();
			this.editarMenuItem = new MenuItem();
			this.editarIncluirMenuItem = new MenuItem();
			this.editarExcluirMenuItem = new MenuItem();
			this.editarLimparMenuItem = new MenuItem();
			this.exibirMenuItem = new MenuItem();
			this.exibirBarraFerramentasMenuItem = new MenuItem();
			this.exibirBarraStatusMenuItem = new MenuItem();
			this.separadorMenuItem4 = new MenuItem();
			this.exibirAtualizarMenuItem = new MenuItem();
			this.menuItem4 = new MenuItem();
			this.filtrarMenuItem = new MenuItem();
			this.exibirConfigurarListaMenuItem = new MenuItem();
			this.exibirConfigurarListaPlaceHolderMenuItem = new MenuItem();
			this.ajudaMenuItem = new MenuItem();
			this.ajudaAjudaRadarMenuItem = new MenuItem();
			this.ajudaConteudoIndiceMenuItem = new MenuItem();
			this.separator5MenuItem = new MenuItem();
			this.ajudaSobreMenuItem = new MenuItem();
			this.treePanel = new Panel();
			this.treeTabControl = new WKTabControl();
			this.dataTabPage = new TabPage();
			this.dataTreeView = new CompetenciaTreeView();
			this.funcionarioTabPage = new TabPage();
			this.funcionarioTreeView = new FuncionarioTreeView();
			this.verticalSplitter = new WKSplitter();
			this.contribuicoesUserControl = new ContribuicoesUserControl();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
			this.treeTabControl.SuspendLayout();
			this.dataTabPage.SuspendLayout();
			this.funcionarioTabPage.SuspendLayout();
			this.treePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// radarToolBar
			// 
			this.radarToolBar.Appearance = ToolBarAppearance.Flat;
			this.radarToolBar.DropDownArrows = true;
			this.radarToolBar.Location = new System.Drawing.Point(0, 0);
			this.radarToolBar.Name = "radarToolBar";
			this.radarToolBar.RadarCommandList = this.radarCommandList;
			this.radarToolBar.ShowToolTips = true;
			this.radarToolBar.Size = new System.Drawing.Size(1036, 27);
			this.radarToolBar.TabIndex = 0;
			// 
			// radarCommandList
			// 
			this.radarCommandList.StatusBar = this.radarStatusBar;
			this.radarCommandList.ToolBar = this.radarToolBar;
			// 
			// radarStatusBar
			// 
			this.radarStatusBar.Location = new System.Drawing.Point(0, 737);
			this.radarStatusBar.Name = "radarStatusBar";
			this.radarStatusBar.ShowPanels = true;
			this.radarStatusBar.Size = new System.Drawing.Size(1036, 22);
			this.radarStatusBar.TabIndex = 2;
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new MenuItem[] {
            this.arquivoMenuItem,
            this.editarMenuItem,
            this.exibirMenuItem,
            this.ajudaMenuItem});
			// 
			// arquivoMenuItem
			// 
			this.arquivoMenuItem.Index = 0;
			this.arquivoMenuItem.MenuItems.AddRange(new MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.separator2MenuItem,
            this.arquivoSairMenuItem});
			this.arquivoMenuItem.Text = "&Arquivo";
			this.arquivoAbrirEmpresaMenuItem.Index = 0;
			this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
			this.arquivoFecharEmpresaMenuItem.Index = 1;
			this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
			this.separator2MenuItem.Index = 2;
			this.separator2MenuItem.Text = "-";
			this.arquivoSairMenuItem.Index = 3;
			this.arquivoSairMenuItem.Text = "&Sair";
			// 
			// editarMenuItem
			// 
			this.editarMenuItem.Index = 1;
			this.editarMenuItem.MenuItems.AddRange(new MenuItem[] {
            this.editarIncluirMenuItem,
            this.editarExcluirMenuItem,
            this.editarLimparMenuItem});
			this.editarMenuItem.Text = "&Editar";
			this.editarIncluirMenuItem.Index = 0;
			this.editarIncluirMenuItem.Text = "&Incluir";
			this.editarExcluirMenuItem.Index = 1;
			this.editarExcluirMenuItem.Text = "&Excluir";
			this.editarLimparMenuItem.Index = 2;
			this.editarLimparMenuItem.Text = "&Limpar";
			// 
			// exibirMenuItem
			// 
			this.exibirMenuItem.Index = 2;
			this.exibirMenuItem.MenuItems.AddRange(new MenuItem[] {
            this.exibirBarraFerramentasMenuItem,
            this.exibirBarraStatusMenuItem,
            this.separadorMenuItem4,
            this.exibirAtualizarMenuItem,
            this.menuItem4,
            this.filtrarMenuItem,
            this.exibirConfigurarListaMenuItem});
			this.exibirMenuItem.Text = "E&xibir";
			this.exibirBarraFerramentasMenuItem.Index = 0;
			this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
			this.exibirBarraStatusMenuItem.Index = 1;
			this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
			this.separadorMenuItem4.Index = 2;
			this.separadorMenuItem4.Text = "-";
			this.exibirAtualizarMenuItem.Index = 3;
			this.exibirAtualizarMenuItem.Shortcut = Shortcut.F5;
			this.exibirAtualizarMenuItem.Text = "&Atualizar";
			this.menuItem4.Index = 4;
			this.menuItem4.Text = "-";
			this.filtrarMenuItem.Index = 5;
			this.filtrarMenuItem.Shortcut = Shortcut.F9;
			this.filtrarMenuItem.Text = "F&iltro...";
			this.exibirConfigurarListaMenuItem.Index = 6;
			this.exibirConfigurarListaMenuItem.MenuItems.AddRange(new MenuItem[] {
            this.exibirConfigurarListaPlaceHolderMenuItem});
			this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
			this.exibirConfigurarListaMenuItem.Select += new EventHandler(this.exibirConfigurarListaMenuItem_Select);
			this.exibirConfigurarListaPlaceHolderMenuItem.Index = 0;
			this.exibirConfigurarListaPlaceHolderMenuItem.Text = "";
			// 
			// ajudaMenuItem
			// 
			this.ajudaMenuItem.Index = 3;
			this.ajudaMenuItem.MenuItems.AddRange(new MenuItem[] {
            this.ajudaAjudaRadarMenuItem,
            this.ajudaConteudoIndiceMenuItem,
            this.separator5MenuItem,
            this.ajudaSobreMenuItem});
			this.ajudaMenuItem.Text = "Aj&uda";
			this.ajudaAjudaRadarMenuItem.Index = 0;
			this.ajudaAjudaRadarMenuItem.Text = "&Ajuda do Radar";
			this.ajudaConteudoIndiceMenuItem.Index = 1;
			this.ajudaConteudoIndiceMenuItem.Text = "&Conteúdo e Índice";
			this.separator5MenuItem.Index = 2;
			this.separator5MenuItem.Text = "-";
			this.ajudaSobreMenuItem.Index = 3;
			this.ajudaSobreMenuItem.Text = "&Sobre";
			// 
			// treeTabControl
			// 
			this.treeTabControl.Alignment = TabAlignment.Bottom;
			this.treeTabControl.Controls.Add(this.dataTabPage);
			this.treeTabControl.Controls.Add(this.funcionarioTabPage);
			this.treeTabControl.Dock = DockStyle.Fill;
			this.treeTabControl.Location = new System.Drawing.Point(0, 0);
			this.treeTabControl.Name = "treeTabControl";
			this.treeTabControl.SelectedIndex = 0;
			this.treeTabControl.Size = new System.Drawing.Size(201, 706);
			this.treeTabControl.TabIndex = 0;
			// 
			// dataTabPage
			// 
			this.dataTabPage.Controls.Add(this.dataTreeView);
			this.dataTabPage.Name = "dataTabPage";
			this.dataTabPage.Padding = new Padding(3);
			this.dataTabPage.TabIndex = 0;
			this.dataTabPage.Text = "Data";
			this.dataTabPage.UseVisualStyleBackColor = true;
			// 
			// dataTreeView
			// 
			this.dataTreeView.Dock = DockStyle.Fill;
			this.dataTreeView.HideSelection = false;
			this.dataTreeView.Name = "dataTreeView";
			this.dataTreeView.TabIndex = 1;
			this.dataTreeView.SelecionouCompetencia += new CompetenciaTreeViewEventHandler(this.dataTreeView_SelecionouCompetencia);
			this.dataTreeView.SelecionouAno += new DataTreeViewAnoEventHandler(this.dataTreeView_SelecionouAno);
			this.dataTreeView.SelecionouElementoRaiz += new TreeViewEventHandler(this.dataTreeView_SelecionouElementoRaiz);
			// 
			// funcionarioTabPage
			// 
			this.funcionarioTabPage.Controls.Add(this.funcionarioTreeView);
			this.funcionarioTabPage.Name = "funcionarioTabPage";
			this.funcionarioTabPage.Padding = new Padding(3);
			this.funcionarioTabPage.TabIndex = 1;
			this.funcionarioTabPage.Text = "Empregado";
			this.funcionarioTabPage.UseVisualStyleBackColor = true;
			// 
			// funcionarioTreeView
			// 
			this.funcionarioTreeView.DeveExpandir = false;
			this.funcionarioTreeView.Dock = DockStyle.Fill;
			this.funcionarioTreeView.ExibirCodigo = false;
			this.funcionarioTreeView.ExibirNome = false;
			this.funcionarioTreeView.HideSelection = false;
			this.funcionarioTreeView.Name = "funcionarioTreeView";
			this.funcionarioTreeView.Ordenar = TipoOrdenacaoTreeView.Codigo;
			this.funcionarioTreeView.TabIndex = 0;
			this.funcionarioTreeView.SelecionouFuncionario += new FuncionarioTreeViewEventHandler(this.funcionarioTreeView_SelecionouFuncionario);
			this.funcionarioTreeView.SelecionouElementoRaiz += new TreeViewEventHandler(this.funcionarioTreeView_SelecionouElementoRaiz);
			// 
			// treePanel
			// 
			this.treePanel.BorderStyle = BorderStyle.Fixed3D;
			this.treePanel.Controls.Add(this.treeTabControl);
			this.treePanel.Dock = DockStyle.Left;
			this.treePanel.Location = new System.Drawing.Point(0, 27);
			this.treePanel.Name = "treePanel";
			this.treePanel.Size = new System.Drawing.Size(205, 710);
			this.treePanel.TabIndex = 1;
			// 
			// verticalSplitter
			// 
			this.verticalSplitter.Location = new System.Drawing.Point(205, 27);
			this.verticalSplitter.Name = "verticalSplitter";
			this.verticalSplitter.Size = new System.Drawing.Size(3, 710);
			this.verticalSplitter.TabIndex = 10;
			this.verticalSplitter.TabStop = false;
			// 
			// contribuicoesUserControl
			// 
			this.contribuicoesUserControl.Dock = DockStyle.Fill;
			this.contribuicoesUserControl.Location = new System.Drawing.Point(208, 27);
			this.contribuicoesUserControl.Name = "contribuicoesUserControl";
			this.contribuicoesUserControl.Size = new System.Drawing.Size(828, 710);
			this.contribuicoesUserControl.TabIndex = 0;
			// 
			// MainForm
			// 
			this.CausesValidation = false;
			this.ClientSize = new System.Drawing.Size(1036, 759);
			this.Controls.Add(this.contribuicoesUserControl);
			this.Controls.Add(this.verticalSplitter);
			this.Controls.Add(this.treePanel);
			this.Controls.Add(this.radarStatusBar);
			this.Controls.Add(this.radarToolBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.MinimumSize = new System.Drawing.Size(887, 699);
			this.Name = "MainForm";
			this.Shown += new EventHandler(this.MainForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
			this.treeTabControl.ResumeLayout(false);
			this.dataTabPage.ResumeLayout(false);
			this.funcionarioTabPage.ResumeLayout(false);
			this.treePanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Código gerado pelo Designer do Windows Forms
	}
}
