using System;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;

namespace FPDeson
{
	public class MainForm : RadarMainForm
	{
		private WK.Radar.Windows.RadarStatusBar radarStatusBar;
		private WK.Radar.Windows.RadarCommandList radarCommandList;
		private WK.Radar.Windows.RadarToolBar radarToolBar;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem arquivoMenuItem;
		private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoSeparator1MenuItem;
		private System.Windows.Forms.MenuItem arquivoSairMenuItem;
		private System.Windows.Forms.MenuItem editarMenuItem;
		private System.Windows.Forms.MenuItem editarExcluirMenuItem;
		private System.Windows.Forms.MenuItem editarLimparMenuItem;
		private System.Windows.Forms.MenuItem exibirMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
		private System.Windows.Forms.MenuItem separadorMenuItem4;
		private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
		private System.Windows.Forms.TabControl desoneracaoTabControl;
		private System.Windows.Forms.TabPage filialTabPage;
		private System.Windows.Forms.TabPage obraTabPage;
		private WK.Windows.Forms.WKGrid filialGrid;
		private WK.Windows.Forms.WKGridColumn filialCodigoGridColumn;
		private WK.Windows.Forms.WKGridColumn filialNomeGridColumn;
		private WK.Windows.Forms.WKGrid obraGrid;
		private WK.Windows.Forms.WKGridColumn obraCodigoGridColumn;
		private WK.Windows.Forms.WKGridColumn obraNomeGridColumn;
		private DesoneracaoFilialUserControl desoneracaoFilialUserControl;
		private DesoneracaoObraUserControl desoneracaoObraUserControl;
		private System.ComponentModel.Container components = null;

		private readonly DesoneracaoFilialRegistroEditor filialEditor;
		private readonly DesoneracaoObraRegistroEditor obraEditor;

		public MainForm()
		{
			InitializeComponent();

			this.filialEditor = new DesoneracaoFilialRegistroEditor { StatusBar = radarStatusBar };
			this.obraEditor = new DesoneracaoObraRegistroEditor { StatusBar = radarStatusBar };
			this.filialGrid.Editor = this.filialEditor;
			this.obraGrid.Editor = this.obraEditor;
			this.desoneracaoFilialUserControl.Editor = this.filialEditor;
			this.desoneracaoObraUserControl.Editor = this.obraEditor;

			WKInitializeForm();
		}

		private void WKInitializeForm()
		{
			radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
			radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
			radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
			radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
			radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);
			radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
			radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
			radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);

			this.radarToolBar.LocalizarToolBarButton.Visible = false;
			this.radarToolBar.SobreToolBarButton.Visible = false;
			this.radarToolBar.FiltroToolBarButton.Visible = false;

			// The form's editor and the commands' grid follow the page shown.
			MostraPagina();

			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
			LimpaCampos();
		}

		private void MostraPagina()
		{
			bool filial = this.desoneracaoTabControl.SelectedTab == this.filialTabPage;
			Editor = filial ? (RegistroEditor)this.filialEditor : this.obraEditor;
			radarCommandList.Grid = filial ? this.filialGrid : this.obraGrid;
			radarCommandList.AtualizaComandos();
		}

		/// <summary>The editors reload their branches first (they subscribed before the form); the grids then show them.</summary>
		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			this.filialGrid.Reload();
			this.obraGrid.Reload();
			LimpaCampos();
			this.desoneracaoFilialUserControl.Editavel = PodeIncluirRegistros();
			this.desoneracaoObraUserControl.Editavel = PodeIncluirRegistros();
		}

		/// <summary>Both pages go back to no branch chosen, their entries cleared and disabled.</summary>
		public override void LimpaCampos()
		{
			base.LimpaCampos();
			this.filialEditor.OnInclusao();
			this.obraEditor.OnInclusao();
			this.desoneracaoFilialUserControl.SetDesoneracoes(false);
			this.desoneracaoObraUserControl.SetDesoneracoes(false);
		}

		private void OnSair(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void desoneracaoTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			MostraPagina();
		}

		private void grid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
		{
			var idFilial = e.DataSource is DesoneracaoFilial ? ((DesoneracaoFilial)e.DataSource).Id : ((DesoneracaoFilialObra)e.DataSource).Id;
			var filial = this.filialEditor.FilialFolhaBiz.Le(idFilial);
			if (filial == null) return;

			if (e.Column == this.filialCodigoGridColumn || e.Column == this.obraCodigoGridColumn)
				e.Style.Text = filial.Codigo.ToString();
			else
				e.Style.Text = filial.Identificacao;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
				this.filialEditor.Dispose();
				this.obraEditor.Dispose();

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
			this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
			this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSeparator1MenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
			this.editarMenuItem = new System.Windows.Forms.MenuItem();
			this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
			this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
			this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
			this.desoneracaoTabControl = new System.Windows.Forms.TabControl();
			this.filialTabPage = new System.Windows.Forms.TabPage();
			this.obraTabPage = new System.Windows.Forms.TabPage();
			this.filialGrid = new WK.Windows.Forms.WKGrid();
			this.filialCodigoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.filialNomeGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.obraGrid = new WK.Windows.Forms.WKGrid();
			this.obraCodigoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.obraNomeGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.desoneracaoFilialUserControl = new FPDeson.DesoneracaoFilialUserControl();
			this.desoneracaoObraUserControl = new FPDeson.DesoneracaoObraUserControl();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filialGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.obraGrid)).BeginInit();
			this.desoneracaoTabControl.SuspendLayout();
			this.filialTabPage.SuspendLayout();
			this.obraTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// radarToolBar
			// 
			this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.radarToolBar.Name = "radarToolBar";
			this.radarToolBar.RadarCommandList = this.radarCommandList;
			this.radarToolBar.ShowToolTips = true;
			this.radarToolBar.TabIndex = 0;
			// 
			// radarCommandList
			// 
			this.radarCommandList.StatusBar = this.radarStatusBar;
			this.radarCommandList.ToolBar = this.radarToolBar;
			// 
			// radarStatusBar
			// 
			this.radarStatusBar.ExibirFiltro = false;
			this.radarStatusBar.Name = "radarStatusBar";
			this.radarStatusBar.ShowPanels = true;
			this.radarStatusBar.TabIndex = 2;
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
						this.arquivoMenuItem,
						this.editarMenuItem,
						this.exibirMenuItem});
			// 
			// arquivoMenuItem
			// 
			this.arquivoMenuItem.Index = 0;
			this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
						this.arquivoAbrirEmpresaMenuItem,
						this.arquivoFecharEmpresaMenuItem,
						this.arquivoSeparator1MenuItem,
						this.arquivoSairMenuItem});
			this.arquivoMenuItem.Text = "&Arquivo";
			this.arquivoAbrirEmpresaMenuItem.Index = 0;
			this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
			this.arquivoFecharEmpresaMenuItem.Index = 1;
			this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
			this.arquivoSeparator1MenuItem.Index = 2;
			this.arquivoSeparator1MenuItem.Text = "-";
			this.arquivoSairMenuItem.Index = 3;
			this.arquivoSairMenuItem.Text = "&Sair";
			this.arquivoSairMenuItem.Click += new System.EventHandler(this.OnSair);
			// 
			// editarMenuItem
			// 
			this.editarMenuItem.Index = 1;
			this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
						this.editarExcluirMenuItem,
						this.editarLimparMenuItem});
			this.editarMenuItem.Text = "&Editar";
			this.editarExcluirMenuItem.Index = 0;
			this.editarExcluirMenuItem.Text = "&Excluir";
			this.editarLimparMenuItem.Index = 1;
			this.editarLimparMenuItem.Text = "&Limpar";
			// 
			// exibirMenuItem
			// 
			this.exibirMenuItem.Index = 2;
			this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
						this.exibirBarraStatusMenuItem,
						this.exibirBarraFerramentasMenuItem,
						this.separadorMenuItem4,
						this.exibirAtualizarMenuItem});
			this.exibirMenuItem.Text = "E&xibir";
			this.exibirBarraStatusMenuItem.Index = 0;
			this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
			this.exibirBarraFerramentasMenuItem.Index = 1;
			this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
			this.separadorMenuItem4.Index = 2;
			this.separadorMenuItem4.Text = "-";
			this.exibirAtualizarMenuItem.Index = 3;
			this.exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.exibirAtualizarMenuItem.Text = "&Atualizar";
			// 
			// desoneracaoTabControl
			// 
			this.desoneracaoTabControl.Controls.Add(this.filialTabPage);
			this.desoneracaoTabControl.Controls.Add(this.obraTabPage);
			this.desoneracaoTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.desoneracaoTabControl.Name = "desoneracaoTabControl";
			this.desoneracaoTabControl.TabIndex = 1;
			this.desoneracaoTabControl.SelectedIndexChanged += new System.EventHandler(this.desoneracaoTabControl_SelectedIndexChanged);
			// 
			// filialTabPage
			// 
			this.filialTabPage.Controls.Add(this.desoneracaoFilialUserControl);
			this.filialTabPage.Controls.Add(this.filialGrid);
			this.filialTabPage.Name = "filialTabPage";
			this.filialTabPage.Text = "Desoneração por Filial";
			// 
			// obraTabPage
			// 
			this.obraTabPage.Controls.Add(this.desoneracaoObraUserControl);
			this.obraTabPage.Controls.Add(this.obraGrid);
			this.obraTabPage.Name = "obraTabPage";
			this.obraTabPage.Text = "Desoneração de Obras";
			// 
			// filialGrid
			// 
			this.filialGrid.Columns.Add(this.filialCodigoGridColumn);
			this.filialGrid.Columns.Add(this.filialNomeGridColumn);
			this.filialGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.filialGrid.Name = "filialGrid";
			this.filialGrid.Size = new System.Drawing.Size(780, 180);
			this.filialGrid.TabStop = false;
			this.filialGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.grid_LoadCellStyle);
			this.filialCodigoGridColumn.DefaultWidth = 80;
			this.filialCodigoGridColumn.Text = "Código";
			this.filialNomeGridColumn.DefaultWidth = 300;
			this.filialNomeGridColumn.Text = "Filial";
			// 
			// obraGrid
			// 
			this.obraGrid.Columns.Add(this.obraCodigoGridColumn);
			this.obraGrid.Columns.Add(this.obraNomeGridColumn);
			this.obraGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.obraGrid.Name = "obraGrid";
			this.obraGrid.Size = new System.Drawing.Size(780, 180);
			this.obraGrid.TabStop = false;
			this.obraGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.grid_LoadCellStyle);
			this.obraCodigoGridColumn.DefaultWidth = 80;
			this.obraCodigoGridColumn.Text = "Código";
			this.obraNomeGridColumn.DefaultWidth = 300;
			this.obraNomeGridColumn.Text = "Filial";
			// 
			// desoneracaoFilialUserControl
			// 
			this.desoneracaoFilialUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.desoneracaoFilialUserControl.Name = "desoneracaoFilialUserControl";
			// 
			// desoneracaoObraUserControl
			// 
			this.desoneracaoObraUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.desoneracaoObraUserControl.Name = "desoneracaoObraUserControl";
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.desoneracaoTabControl);
			this.Controls.Add(this.radarStatusBar);
			this.Controls.Add(this.radarToolBar);
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Desoneração";
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.filialGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.obraGrid)).EndInit();
			this.desoneracaoTabControl.ResumeLayout(false);
			this.filialTabPage.ResumeLayout(false);
			this.obraTabPage.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
