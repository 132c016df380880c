/*
 * Main window of the application. The designer builds the menus, toolbar, status bar and an
 * EmpregadoUserControl. WKInitializeForm then takes the control's editor and buttons and binds
 * each menu item to a shared RadarCommandList command. The form clears the control whenever a
 * company is initialized and removes that handler in Dispose. The Configurar Lista submenu is
 * rebuilt from the control's grid each time it is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Windows;
using WK.Xml;
using WK.Windows;
using WK.Windows.Forms;
using WK.Radar.Folha.Objetos;

namespace FPDistLucros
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
		private System.Windows.Forms.MenuItem arquivoImprimirMenuItem;
		private System.Windows.Forms.MenuItem arquivoSairMenuItem;
		private System.Windows.Forms.MenuItem editarMenuItem;
		private System.Windows.Forms.MenuItem editarIncluirMenuItem;
		private System.Windows.Forms.MenuItem exibirMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
		private System.Windows.Forms.MenuItem exibirFiltroMenuItem;
		private System.Windows.Forms.MenuItem arquivoSeparator1MenuItem;
		private System.Windows.Forms.MenuItem arquivoSeparator2MenuItem;
		private System.Windows.Forms.MenuItem separadorMenuItem4;
		private System.Windows.Forms.MenuItem ajudaMenuItem;
		private System.Windows.Forms.MenuItem ajudaAjudaRadarMenuItem;
		private System.Windows.Forms.MenuItem ajudaConteudoIndiceMenuItem;
		private System.Windows.Forms.MenuItem separator5MenuItem;
		private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
		private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem editarExcluirMenuItem;
		private System.Windows.Forms.MenuItem editarLimparMenuItem;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.MenuItem exibirConfigurarListaMenuItem;
	  /// <summary>
	  /// Docked to fill the client area; it supplies the form's Editor, AcceptButton, CancelButton
	  /// and the action label.
	  /// </summary>
	  private EmpregadoUserControl empregadoUserControl;
	  /// <summary>
	  /// Blank first child of Configurar Lista; it is there from start-up and is removed the first
	  /// time the item is selected.
	  /// </summary>
	  private System.Windows.Forms.MenuItem configurarListaMenuItemPlaceHolder;

	  /// <summary>
	  /// InitializeComponent must run first, because WKInitializeForm reads empregadoUserControl
	  /// and the menu items it creates.
	  /// </summary>
	  public MainForm()
		{
			InitializeComponent();
			WKInitializeForm();
			this.SetFocusInPrimeiroControle();
        }

		/// <summary>
		/// Checks the current company against the RadarFolha module with the DistribuicaoLucros
		/// permission type, not against the module set in EntryPoint.
		/// </summary>
		public override bool PossuiPermissao()
		{
      return RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.RadarFolha, TipoPermissaoFolha.DistribuicaoLucros));
		}

		/// <summary>
		/// Called once from the constructor. It copies the editor and the accept and cancel buttons
		/// from the embedded control, then replaces the designer's null command bindings with real
		/// ones.
		/// </summary>
		private void WKInitializeForm()
		{
		  Editor = empregadoUserControl.Editor;
		  AcceptButton = empregadoUserControl.AcceptButton;
		  CancelButton = empregadoUserControl.CancelButton;

		  radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
		  radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
		  radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
		  radarCommandList.SetCommand(arquivoImprimirMenuItem, radarCommandList.ImprimirCommand);
		  radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
		  radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
		  radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);
		  radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
		  radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
		  radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
		  radarCommandList.SetCommand(ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand);
		  radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand);


		  radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
		  // Gets no real command because its items are built on demand in
		  // exibirConfigurarListaMenuItem_Select.
		  radarCommandList.SetCommand(exibirConfigurarListaMenuItem, radarCommandList.EmptyCommand);
		  radarCommandList.SetCommand(exibirFiltroMenuItem, radarCommandList.FiltroCommand);

      // Uses the name set in EntryPoint, giving "&Sobre Distribuição de Lucros".
      ajudaSobreMenuItem.Text = "&Sobre " +  WinApp.Current.Nome;
		  // Hides the Localizar and Sobre toolbar buttons and the filter menu item and toolbar
		  // button.
		  this.radarToolBar.LocalizarToolBarButton.Visible = false;
		  this.radarToolBar.SobreToolBarButton.Visible = false;

		  this.exibirFiltroMenuItem.Visible = false;
		  this.radarToolBar.FiltroToolBarButton.Visible = false;
		  radarCommandList.SetCommand(empregadoUserControl.AcaoLabel, this.radarCommandList.AlteracaoConsultaCommand);
		  // Static event, so the subscription outlives the form unless Dispose removes it.
		  RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
		  this.SetFocusInPrimeiroControle();

		}

    /// <summary>
    /// Attached to the Sair item's Click in InitializeComponent, on top of the SairCommand bound to
    /// that item.
    /// </summary>
    private void OnSair(object sender, EventArgs e)
    {
      Application.Exit();
    }

    /// <summary>
    /// A newly initialized company leaves nothing from the previous one in the control's fields.
    /// </summary>
    private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
    {
      empregadoUserControl.LimpaCampos();
    }

    /// <summary>
    /// Runs on every highlight. It clears the old items, including the placeholder, lets the grid
    /// add its configuration items, and then registers those items as grid commands.
    /// </summary>
    private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
    {
      exibirConfigurarListaMenuItem.MenuItems.Clear();
      this.empregadoUserControl.Grid.AdicionaMenuConfiguracao(exibirConfigurarListaMenuItem);
      this.radarCommandList.SetCommandsGrid(exibirConfigurarListaMenuItem.MenuItems);
    }

    /// <summary>
    /// Clearing the form's fields skips the control named funcionarioTextBox, so it keeps its
    /// value. Every other control goes through the base behaviour.
    /// </summary>
    protected override void LimpaCampoControle(Control controle)
    {
      if (controle.Name != "funcionarioTextBox")
      {
        base.LimpaCampoControle(controle);
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // A new delegate for the same method and target compares equal, so this removes the
        // handler added in WKInitializeForm.
        RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);

				if (components != null) 
				{
					components.Dispose();
				}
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
      this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
      this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
      this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
      this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
      this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
      this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
      this.arquivoSeparator1MenuItem = new System.Windows.Forms.MenuItem();
      this.arquivoImprimirMenuItem = new System.Windows.Forms.MenuItem();
      this.arquivoSeparator2MenuItem = new System.Windows.Forms.MenuItem();
      this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
      this.editarMenuItem = new System.Windows.Forms.MenuItem();
      this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
      this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
      this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
      this.exibirMenuItem = new System.Windows.Forms.MenuItem();
      this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
      this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
      this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
      this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
      this.menuItem2 = new System.Windows.Forms.MenuItem();
      this.exibirFiltroMenuItem = new System.Windows.Forms.MenuItem();
      this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
      this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
      this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
      this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
      this.separator5MenuItem = new System.Windows.Forms.MenuItem();
      this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
      this.empregadoUserControl = new FPDistLucros.EmpregadoUserControl();
      this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
      this.configurarListaMenuItemPlaceHolder = new System.Windows.Forms.MenuItem();
      ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
      this.SuspendLayout();
      // 
      // radarToolBar
      // 
      this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
      this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
      this.radarToolBar.DropDownArrows = true;
      this.radarToolBar.Location = new System.Drawing.Point(0, 0);
      this.radarToolBar.Name = "radarToolBar";
      this.radarToolBar.RadarCommandList = this.radarCommandList;
      this.radarToolBar.ShowToolTips = true;
      this.radarToolBar.Size = new System.Drawing.Size(995, 27);
      this.radarToolBar.TabIndex = 0;
      // 
      // radarCommandList
      // 
      this.radarCommandList.StatusBar = this.radarStatusBar;
      this.radarCommandList.ToolBar = this.radarToolBar;
      this.radarCommandList.SetCommand(this.radarStatusBar, null);
      // 
      // radarStatusBar
      // 
      this.radarStatusBar.ExibirFiltro = false;
      this.radarStatusBar.Location = new System.Drawing.Point(0, 589);
      this.radarStatusBar.Name = "radarStatusBar";
      this.radarStatusBar.ShowPanels = true;
      this.radarStatusBar.Size = new System.Drawing.Size(995, 22);
      this.radarStatusBar.TabIndex = 1;
      // 
      // arquivoMenuItem
      // 
      this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
      this.arquivoMenuItem.Index = 0;
      this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.arquivoSeparator1MenuItem,
            this.arquivoImprimirMenuItem,
            this.arquivoSeparator2MenuItem,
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
      // arquivoImprimirMenuItem
      // 
      this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, null);
      this.arquivoImprimirMenuItem.Index = 3;
      this.arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
      this.arquivoImprimirMenuItem.Text = "I&mprimir...";
      // 
      // arquivoSeparator2MenuItem
      // 
      this.radarCommandList.SetCommand(this.arquivoSeparator2MenuItem, null);
      this.arquivoSeparator2MenuItem.Index = 4;
      this.arquivoSeparator2MenuItem.Text = "-";
      // 
      // arquivoSairMenuItem
      // 
      this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
      this.arquivoSairMenuItem.Index = 5;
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
            this.exibirBarraStatusMenuItem,
            this.exibirBarraFerramentasMenuItem,
            this.separadorMenuItem4,
            this.exibirAtualizarMenuItem,
            this.menuItem2,
            this.exibirFiltroMenuItem,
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
      // exibirConfigurarListaMenuItem
      // 
      this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, null);
      this.exibirConfigurarListaMenuItem.Index = 6;
      this.exibirConfigurarListaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.configurarListaMenuItemPlaceHolder});
      this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
      this.exibirConfigurarListaMenuItem.Select += new System.EventHandler(this.exibirConfigurarListaMenuItem_Select);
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
      // empregadoUserControl
      // 
      this.radarCommandList.SetCommand(this.empregadoUserControl, null);
      this.empregadoUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.empregadoUserControl.Location = new System.Drawing.Point(0, 27);
      this.empregadoUserControl.Name = "empregadoUserControl";
      this.empregadoUserControl.Periodos = ((WK.Radar.Objetos.PeriodoMovimentacaoBloqueio)(resources.GetObject("empregadoUserControl.Periodos")));
      this.empregadoUserControl.Size = new System.Drawing.Size(995, 562);
      this.empregadoUserControl.TabIndex = 2;
      // 
      // mainMenu
      // 
      this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoMenuItem,
            this.editarMenuItem,
            this.exibirMenuItem,
            this.ajudaMenuItem});
      // 
      // configurarListaMenuItemPlaceHolder
      // 
      this.radarCommandList.SetCommand(this.configurarListaMenuItemPlaceHolder, null);
      this.configurarListaMenuItemPlaceHolder.Index = 0;
      this.configurarListaMenuItemPlaceHolder.Text = "";
      // 
      // MainForm
      // 
      this.radarCommandList.SetCommand(this, null);
      this.ClientSize = new System.Drawing.Size(995, 611);
      this.Controls.Add(this.empregadoUserControl);
      this.Controls.Add(this.radarStatusBar);
      this.Controls.Add(this.radarToolBar);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Menu = this.mainMenu;
      this.MinimumSize = new System.Drawing.Size(0, 650);
      this.Name = "MainForm";
      ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
		#endregion
	}
}
