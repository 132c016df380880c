/*
 * Main window of the substituted-contributions screen, which works in two modes: individual and
 * collective. Each mode is a user control derived from CotnribuicoesBaseUserControl, and only one
 * is hosted at a time. On load, the "C" command-line argument picks the mode, and InicializaEditor
 * swaps in the control. It also hands the control's editor, grid, accept/cancel buttons and status
 * bar to the form, then fills the date tree. Selecting a node in the date or employee tree, or
 * switching tabs, asks the current control's Editor for a period or employee and then reloads its
 * grid. Toolbar and menu commands switch modes or open import/export dialogs, and their update
 * handlers check or enable them from the runtime type of controleAtual. Nearly every handler reads
 * controleAtual without a null test, so they all depend on Load having installed a control first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using WK;
using WK.Configurations;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace FPContSub
{
	/// <summary>
	/// Hosts one contributions control at a time; the shared RadarMainForm base receives Editor,
	/// DataControlsParent and the accept/cancel buttons from whichever control is active.
	/// </summary>
	public class MainForm : RadarMainForm
	{
      private WK.Radar.Windows.RadarStatusBar radarStatusBar;
      private WK.Radar.Windows.RadarCommandList radarCommandList;
      private WK.Radar.Windows.RadarToolBar radarToolBar;
      private System.Windows.Forms.MainMenu mainMenu;
      private System.Windows.Forms.MenuItem arquivoMenuItem;
      private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
      private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
      private System.Windows.Forms.MenuItem arquivoSairMenuItem;
      private System.Windows.Forms.MenuItem editarMenuItem;
      private System.Windows.Forms.MenuItem editarIncluirMenuItem;
      private System.Windows.Forms.MenuItem exibirMenuItem;
      private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
      private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
      private System.Windows.Forms.MenuItem exibirFiltroMenuItem;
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
      private System.Windows.Forms.ToolBarButton ToolBarButtonIndividual;
      private System.Windows.Forms.ToolBarButton ToolBarButtonColetivo;
      private System.Windows.Forms.ImageList imageList;
      private System.ComponentModel.IContainer components;
      private WK.Windows.Forms.Command exibirIndividuaisCommand;
      private WK.Windows.Forms.Command exibirColetivasCommand;
      private System.Windows.Forms.MenuItem cadastrosMenuItem;
      private System.Windows.Forms.MenuItem cadastroIndividualMenuItem;
      private System.Windows.Forms.MenuItem cadastroColetivoMenuItem;
      private System.Windows.Forms.MenuItem exibirConfigurarListaMenuItem;
      private WK.Windows.Forms.Validators.FormValidator formValidator;
      private System.Windows.Forms.Panel treePanel;
      private WK.Windows.Forms.WKTabControl treeTabControl;
      private System.Windows.Forms.TabPage dataTabPage;
      private WK.Radar.Windows.RadarDataTreeView dataTreeView;
      private System.Windows.Forms.TabPage funcionarioTabPage;
      private WK.Radar.Windows.FuncionarioTreeView funcionarioTreeView;
      private WK.Windows.Forms.Command importarCommand;
      private System.Windows.Forms.MenuItem menuItem1;
      private System.Windows.Forms.MenuItem importarMenuItem;
      private WK.Windows.Forms.Command exportarCommand;
      private System.Windows.Forms.MenuItem exportarMenuItem;
      /// <summary>
      /// Stays null until the first InicializaEditor call; after that it always refers to the
      /// control currently docked in the form.
      /// </summary>
      private CotnribuicoesBaseUserControl controleAtual = null;
      
			public MainForm()
			{
            // Required for Windows Form Designer support
            this.InitializeComponent();
            this.WKInitializeForm();
            
            // The count is taken before the two images are appended, so they land at imagemIndice
            // and imagemIndice + 1. For example, a list already holding 20 images puts the new
            // ones at 20 and 21.
            int imagemIndice = radarToolBar.ImageList.Images.Count;
            
            radarToolBar.ImageList.Images.Add(imageList.Images[0]);
            radarToolBar.ImageList.Images.Add(imageList.Images[1]);

            ToolBarButton toolBarButton = new ToolBarButton();
            toolBarButton.Style = ToolBarButtonStyle.Separator;
            // The separator goes in at button position 13, so this index depends on which buttons
            // the toolbar already holds at this point.
            radarToolBar.Buttons.Insert(13, toolBarButton);

            ToolBarButtonIndividual.ImageIndex = imagemIndice;
            ToolBarButtonColetivo.ImageIndex = imagemIndice + 1;
            // The tab caption and tree root come from the Funcionario descriptions with only the
            // first character upper-cased.
            funcionarioTabPage.Text = StringHelper.FirstCharToUpper(Funcionario.DescricaoTela);
            funcionarioTreeView.RootName = StringHelper.FirstCharToUpper(Funcionario.DescricaoTelaPlural);            
			}
      
      public override bool PossuiPermissao()
      {
         // Access is granted if the user may include records or, failing that, may consult them,
         // so include permission alone is enough to open the screen.
         return PodeIncluirRegistros() || RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.FolhaPagamento, TipoPermissaoFolha.ConsultarContSub));
      }
      
      public override bool PodeIncluirRegistros()
      {       
         return RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.FolhaPagamento, TipoPermissaoFolha.IncluirContSub));
      }

      private void WKInitializeForm()
      {            
         // Binds the standard menu items to the shared commands that radarCommandList provides, so
         // their enabling and execution follow those commands.
         radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
         radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
         radarCommandList.SetCommand(this.arquivoSairMenuItem, radarCommandList.SairCommand);
         radarCommandList.SetCommand(this.exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
         radarCommandList.SetCommand(this.editarIncluirMenuItem, radarCommandList.IncluirCommand);
         radarCommandList.SetCommand(this.editarExcluirMenuItem, radarCommandList.ExcluirCommand);
         radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
         radarCommandList.SetCommand(this.editarLimparMenuItem, radarCommandList.LimparCommand);
         radarCommandList.SetCommand(this.ajudaSobreMenuItem, radarCommandList.SobreCommand);
         radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand);
         radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand);
         radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
         // Configurar Lista gets an empty command because its submenu is rebuilt from the active
         // grid (see InicializaEditor and exibirConfigurarListaMenuItem_Select).
         radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, radarCommandList.EmptyCommand);
         radarCommandList.SetCommand(this.exibirFiltroMenuItem, radarCommandList.FiltroCommand);

         ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;
         radarToolBar.LocalizarToolBarButton.Visible = false;
         radarToolBar.SobreToolBarButton.Visible = false;
        
         // These handlers are added on top of the form's own update handlers wired in
         // InitializeComponent, so each mode command runs both: the shared one and the one that
         // sets Checked.
         exibirIndividuaisCommand.CommandUpdate += new CommandUpdateEventHandler(RadarCommandList.TemEmpresaAbertaCommandUpdate);
         exibirColetivasCommand.CommandUpdate += new CommandUpdateEventHandler(RadarCommandList.TemEmpresaAbertaCommandUpdate);
      }

      private void MainForm_Load(object sender, System.EventArgs e)
      {
         // A "C" argument starts in collective mode; any other start opens individual mode.
         if (RadarWinApp.TemArgumento("C"))
         {
            this.ExibeContribuicoesColetivo();
         }
         else
         {
            this.ExibeContribuicoesIndividual();
         }

         if (controleAtual == null)
         {
            IndividualUserControl individualUserControl = new IndividualUserControl();
            individualUserControl.Name = "individualUserControl";
            InicializaEditor(individualUserControl);
            WinApp.Current.Nome = "Simples Nacional Contribuição Substituída - Individuais";
         }

         // Editor was assigned by InicializaEditor during the call above, so the form opens with
         // the editor in its inclusion state.
         Editor.OnInclusao();

         SetFocusInPrimeiroControle();    
      }       

      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         // Components created with this.components as container are released by the disposal above
         // before the base form disposes itself.
         base.Dispose( disposing );
      }

      #region Código gerado pelo Designer
      
      /// <summary>
      /// Designer support - do not modify the following method
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
         this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
         this.ToolBarButtonIndividual = new System.Windows.Forms.ToolBarButton();
         this.ToolBarButtonColetivo = new System.Windows.Forms.ToolBarButton();
         this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
         this.exibirIndividuaisCommand = new WK.Windows.Forms.Command(this.components);
         this.exibirColetivasCommand = new WK.Windows.Forms.Command(this.components);
         this.importarCommand = new WK.Windows.Forms.Command(this.components);
         this.exportarCommand = new WK.Windows.Forms.Command(this.components);
         this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
         this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
         this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
         this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
         this.menuItem1 = new System.Windows.Forms.MenuItem();
         this.importarMenuItem = new System.Windows.Forms.MenuItem();
         this.exportarMenuItem = new System.Windows.Forms.MenuItem();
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
         this.cadastrosMenuItem = new System.Windows.Forms.MenuItem();
         this.cadastroIndividualMenuItem = new System.Windows.Forms.MenuItem();
         this.cadastroColetivoMenuItem = new System.Windows.Forms.MenuItem();
         this.treeTabControl = new WK.Windows.Forms.WKTabControl();
         this.dataTabPage = new System.Windows.Forms.TabPage();
         this.dataTreeView = new WK.Radar.Windows.RadarDataTreeView();
         this.funcionarioTabPage = new System.Windows.Forms.TabPage();
         this.funcionarioTreeView = new WK.Radar.Windows.FuncionarioTreeView();
         this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
         this.imageList = new System.Windows.Forms.ImageList(this.components);
         this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
         this.treePanel = new System.Windows.Forms.Panel();
         ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
         this.treeTabControl.SuspendLayout();
         this.dataTabPage.SuspendLayout();
         this.funcionarioTabPage.SuspendLayout();
         this.treePanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // radarToolBar
         // 
         this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
         this.radarToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.ToolBarButtonIndividual,
            this.ToolBarButtonColetivo});
         this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
         this.radarToolBar.DropDownArrows = true;
         this.radarToolBar.Location = new System.Drawing.Point(0, 0);
         this.radarToolBar.Name = "radarToolBar";
         this.radarToolBar.RadarCommandList = this.radarCommandList;
         this.radarToolBar.ShowToolTips = true;
         this.radarToolBar.Size = new System.Drawing.Size(782, 27);
         this.radarToolBar.TabIndex = 0;
         // 
         // ToolBarButtonIndividual
         // 
         this.radarCommandList.SetCommand(this.ToolBarButtonIndividual, this.exibirIndividuaisCommand);
         this.ToolBarButtonIndividual.Name = "ToolBarButtonIndividual";
         this.ToolBarButtonIndividual.ToolTipText = "Contribuições Substituídas - Individual";
         // 
         // ToolBarButtonColetivo
         // 
         this.radarCommandList.SetCommand(this.ToolBarButtonColetivo, this.exibirColetivasCommand);
         this.ToolBarButtonColetivo.Name = "ToolBarButtonColetivo";
         this.ToolBarButtonColetivo.ToolTipText = "Contribuições Substituídas - Coletivo";
         // 
         // radarCommandList
         // 
         this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
            this.exibirIndividuaisCommand,
            this.exibirColetivasCommand,
            this.importarCommand,
            this.exportarCommand});
         this.radarCommandList.StatusBar = this.radarStatusBar;
         this.radarCommandList.ToolBar = this.radarToolBar;
         // 
         // exibirIndividuaisCommand
         // 
         this.exibirIndividuaisCommand.Description = "Cadastrar contribuições individuais";
         this.exibirIndividuaisCommand.ToolTipText = "Contribuições Individuais";
         this.exibirIndividuaisCommand.UpdateOnly = false;
         this.exibirIndividuaisCommand.CommandExecute += new System.EventHandler(this.exibirIndividuaisCommand_CommandExecute);
         this.exibirIndividuaisCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.exibirIndividuaisCommand_CommandUpdate);
         // 
         // exibirColetivasCommand
         // 
         this.exibirColetivasCommand.Description = "Cadastrar contribuições coletivas";
         this.exibirColetivasCommand.ToolTipText = "Contribuições Coletivas";
         this.exibirColetivasCommand.UpdateOnly = false;
         this.exibirColetivasCommand.CommandExecute += new System.EventHandler(this.exibirColetivasCommand_CommandExecute);
         this.exibirColetivasCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.exibirColetivasCommand_CommandUpdate);
         // 
         // importarCommand
         // 
         this.importarCommand.Description = "Efetuar importação de Contribuições Substituídas";
         this.importarCommand.ToolTipText = "Importar Contribuições Substituídas";
         this.importarCommand.UpdateOnly = false;
         this.importarCommand.CommandExecute += new System.EventHandler(this.importarCommand_CommandExecute);
         this.importarCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.importacaoCommand_CommandUpdate);
         // 
         // exportarCommand
         // 
         this.exportarCommand.Description = "Efetuar exportação de Contribuições Substituídas";
         this.exportarCommand.ToolTipText = "Exportar Contribuições Substituídas";
         this.exportarCommand.UpdateOnly = false;
         this.exportarCommand.CommandExecute += new System.EventHandler(this.exportarCommand_CommandExecute);
         this.exportarCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.importacaoCommand_CommandUpdate);
         // 
         // radarStatusBar
         // 
         this.radarCommandList.SetCommand(this.radarStatusBar, null);
         this.radarStatusBar.ExibirFiltro = false;
         this.radarStatusBar.Location = new System.Drawing.Point(0, 514);
         this.radarStatusBar.Name = "radarStatusBar";
         this.radarStatusBar.ShowPanels = true;
         this.radarStatusBar.Size = new System.Drawing.Size(782, 22);
         this.radarStatusBar.TabIndex = 1;
         // 
         // arquivoMenuItem
         // 
         this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
         this.arquivoMenuItem.Index = 0;
         this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.menuItem1,
            this.importarMenuItem,
            this.exportarMenuItem,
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
         // menuItem1
         // 
         this.radarCommandList.SetCommand(this.menuItem1, null);
         this.menuItem1.Index = 2;
         this.menuItem1.Text = "-";
         // 
         // importarMenuItem
         // 
         this.radarCommandList.SetCommand(this.importarMenuItem, this.importarCommand);
         this.importarMenuItem.Index = 3;
         this.importarMenuItem.Text = "&Importar...";
         // 
         // exportarMenuItem
         // 
         this.radarCommandList.SetCommand(this.exportarMenuItem, this.exportarCommand);
         this.exportarMenuItem.Index = 4;
         this.exportarMenuItem.Text = "&Exportar...";
         // 
         // arquivoSeparator2MenuItem
         // 
         this.radarCommandList.SetCommand(this.arquivoSeparator2MenuItem, null);
         this.arquivoSeparator2MenuItem.Index = 5;
         this.arquivoSeparator2MenuItem.Text = "-";
         // 
         // arquivoSairMenuItem
         // 
         this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
         this.arquivoSairMenuItem.Index = 6;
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
         this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
         this.exibirConfigurarListaMenuItem.Select += new System.EventHandler(this.exibirConfigurarListaMenuItem_Select);
         // 
         // ajudaMenuItem
         // 
         this.radarCommandList.SetCommand(this.ajudaMenuItem, null);
         this.ajudaMenuItem.Index = 4;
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
         // cadastrosMenuItem
         // 
         this.radarCommandList.SetCommand(this.cadastrosMenuItem, null);
         this.cadastrosMenuItem.Index = 3;
         this.cadastrosMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cadastroIndividualMenuItem,
            this.cadastroColetivoMenuItem});
         this.cadastrosMenuItem.Text = "&Cadastros";
         // 
         // cadastroIndividualMenuItem
         // 
         this.radarCommandList.SetCommand(this.cadastroIndividualMenuItem, this.exibirIndividuaisCommand);
         this.cadastroIndividualMenuItem.Index = 0;
         this.cadastroIndividualMenuItem.Text = "&Contribuições Individuais";
         // 
         // cadastroColetivoMenuItem
         // 
         this.radarCommandList.SetCommand(this.cadastroColetivoMenuItem, this.exibirColetivasCommand);
         this.cadastroColetivoMenuItem.Index = 1;
         this.cadastroColetivoMenuItem.Text = "Contribições &Coletivas";
         // 
         // treeTabControl
         // 
         this.treeTabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
         this.radarCommandList.SetCommand(this.treeTabControl, null);
         this.treeTabControl.Controls.Add(this.dataTabPage);
         this.treeTabControl.Controls.Add(this.funcionarioTabPage);
         this.treeTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
         this.treeTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
         this.treeTabControl.Location = new System.Drawing.Point(0, 0);
         this.treeTabControl.Multiline = true;
         this.treeTabControl.Name = "treeTabControl";
         this.treeTabControl.SelectedIndex = 0;
         this.treeTabControl.Size = new System.Drawing.Size(180, 483);
         this.treeTabControl.TabIndex = 1;
         this.treeTabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.SelecionouTabPage);
         // 
         // dataTabPage
         // 
         this.dataTabPage.Controls.Add(this.dataTreeView);
         this.dataTabPage.Location = new System.Drawing.Point(4, 4);
         this.dataTabPage.Name = "dataTabPage";
         this.dataTabPage.Size = new System.Drawing.Size(172, 457);
         this.dataTabPage.TabIndex = 0;
         this.dataTabPage.Text = "Data";
         this.dataTabPage.UseVisualStyleBackColor = true;
         // 
         // dataTreeView
         // 
         this.radarCommandList.SetCommand(this.dataTreeView, null);
         this.dataTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
         this.dataTreeView.HideSelection = false;
         this.dataTreeView.Location = new System.Drawing.Point(0, 0);
         this.dataTreeView.MostrarData = false;
         this.dataTreeView.Name = "dataTreeView";
         this.dataTreeView.RootName = "Datas";
         this.dataTreeView.Size = new System.Drawing.Size(172, 457);
         this.dataTreeView.TabIndex = 0;
         this.dataTreeView.SelecionouAno += new WK.Windows.Forms.DataTreeViewAnoEventHandler(this.dataTreeView_SelecionouAno);
         this.dataTreeView.SelecionouMesAno += new WK.Windows.Forms.DataTreeViewMesAnoEventHandler(this.dataTreeView_SelecionouMesAno);
         this.dataTreeView.SelecionouElementoRaiz += new System.Windows.Forms.TreeViewEventHandler(this.dataTreeView_SelecionouElementoRaiz);
         // 
         // funcionarioTabPage
         // 
         this.funcionarioTabPage.Controls.Add(this.funcionarioTreeView);
         this.funcionarioTabPage.Location = new System.Drawing.Point(4, 4);
         this.funcionarioTabPage.Name = "funcionarioTabPage";
         this.funcionarioTabPage.Size = new System.Drawing.Size(172, 457);
         this.funcionarioTabPage.TabIndex = 1;
         this.funcionarioTabPage.UseVisualStyleBackColor = true;
         // 
         // funcionarioTreeView
         // 
         this.radarCommandList.SetCommand(this.funcionarioTreeView, null);
         this.funcionarioTreeView.DeveExpandir = false;
         this.funcionarioTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
         this.funcionarioTreeView.ExibirCodigo = false;
         this.funcionarioTreeView.ExibirNome = false;
         this.funcionarioTreeView.HideSelection = false;
         this.funcionarioTreeView.Location = new System.Drawing.Point(0, 0);
         this.funcionarioTreeView.Name = "funcionarioTreeView";
         this.funcionarioTreeView.Ordenar = WK.Radar.Windows.TipoOrdenacaoTreeView.Codigo;
         this.funcionarioTreeView.RootName = "";
         this.funcionarioTreeView.Size = new System.Drawing.Size(172, 457);
         this.funcionarioTreeView.TabIndex = 0;
         this.funcionarioTreeView.SelecionouFuncionario += new WK.Radar.Windows.FuncionarioTreeViewEventHandler(this.funcionarioTreeView_SelecionouFuncionario);
         this.funcionarioTreeView.SelecionouElementoRaiz += new System.Windows.Forms.TreeViewEventHandler(this.funcionarioTreeView_SelecionouElementoRaiz);
         // 
         // mainMenu
         // 
         this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoMenuItem,
            this.editarMenuItem,
            this.exibirMenuItem,
            this.cadastrosMenuItem,
            this.ajudaMenuItem});
         // 
         // imageList
         // 
         this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
         this.imageList.TransparentColor = System.Drawing.Color.Transparent;
         this.imageList.Images.SetKeyName(0, "");
         this.imageList.Images.SetKeyName(1, "");
         this.imageList.Images.SetKeyName(2, "");
         // 
         // treePanel
         // 
         this.treePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.treePanel.Controls.Add(this.treeTabControl);
         this.treePanel.Dock = System.Windows.Forms.DockStyle.Left;
         this.treePanel.Location = new System.Drawing.Point(0, 27);
         this.treePanel.Name = "treePanel";
         this.treePanel.Size = new System.Drawing.Size(184, 487);
         this.treePanel.TabIndex = 2;
         // 
         // MainForm
         // 
         this.radarCommandList.SetCommand(this, null);
         this.ClientSize = new System.Drawing.Size(782, 536);
         this.Controls.Add(this.treePanel);
         this.Controls.Add(this.radarStatusBar);
         this.Controls.Add(this.radarToolBar);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.KeyPreview = true;
         this.Menu = this.mainMenu;
         this.Name = "MainForm";
         this.Load += new System.EventHandler(this.MainForm_Load);
         ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
         this.treeTabControl.ResumeLayout(false);
         this.dataTabPage.ResumeLayout(false);
         this.funcionarioTabPage.ResumeLayout(false);
         this.treePanel.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
		#endregion

		[STAThread]
		private void OnSair(object sender, EventArgs e)
		{
         // Exiting ends the whole application's message loop, not just this form.
         Application.Exit();
      }
      
      private void PreencheTree()
		{         
         // The date tree is limited to the visualization window read through the current editor's
         // FuncionarioBiz. This requires controleAtual to be set, which is why InicializaEditor
         // calls this only after assigning it.
         PeriodoMovimentacaoBloqueio datas = this.controleAtual.Editor.FuncionarioBiz.LePeriodoMovimentacaoBloqueio();
         this.dataTreeView.SetPeriodo(datas.InicioVisualizacao, datas.TerminoVisualizacao);

         PeriodosEmpresarial periodosEmpresarial = controleAtual.Editor.FuncionarioBiz.GetPeriodosEmpresarial();
         this.dataTreeView.PeriodosEmpresarial = periodosEmpresarial;

         // Expanding the first node shows the periods right away; this relies on SetPeriodo
         // leaving the root at Nodes[0].
         this.dataTreeView.Nodes[0].Expand();
		}

      public void InicializaEditor( CotnribuicoesBaseUserControl control)
      {
         Cursor = Cursors.WaitCursor;
         // Window repainting stays locked while the old control is removed and the new one is
         // docked, until UnlockWindowUpdate at the end.
         Win32.LockWindowUpdate(this);

         if (controleAtual != null)
         {
            // The outgoing control's AcaoLabel is unbound from its command before the control is
            // disposed, so the command list no longer refers to a disposed label.
            radarCommandList.SetCommand( controleAtual.AcaoLabel, null );
            
            controleAtual.Dispose();
         }
       
         control.AutoScroll = true;
         control.Dock = DockStyle.Fill;
         control.Location = new Point(0, 24);

         Controls.Add( control );
         // Moving the control to index 0 makes it docked last, so its Fill takes only the space
         // left by the tree panel, status bar and toolbar.
         Controls.SetChildIndex(control, 0);

         AcceptButton = control.AcceptButton;
         CancelButton = control.CancelButton;
         
         // From here on, the base form's record operations act on the new control's editor.
         Editor = control.Editor;


         radarCommandList.SetCommand(control.AcaoLabel, radarCommandList.AlteracaoConsultaCommand );
         ((RadarRegistroEditor)Editor).StatusBar = radarStatusBar;

         // Assigned before the DataParentControl check and before PreencheTree, which reads
         // controleAtual.
         controleAtual = control;

         if (controleAtual.DataParentControl == null)
         {
            // A control without a data parent cannot be used as the form's data area, so the swap
            // stops here.
            throw new InvalidOperationException();
         }
         
         DataControlsParent = controleAtual.DataParentControl;
         
         PreencheTree();
         
         // The Configurar Lista submenu is rebuilt from the new grid's configuration items, which
         // are then registered as grid commands.
         exibirConfigurarListaMenuItem.MenuItems.Clear();
         controleAtual.Grid.AdicionaMenuConfiguracao(exibirConfigurarListaMenuItem);
         radarCommandList.SetCommandsGrid(exibirConfigurarListaMenuItem.MenuItems);

         Cursor = Cursors.Default;
         Win32.UnlockWindowUpdate();

         // After the swap, focus moves into the new control's fields.
         SetFocusInPrimeiroControle();
      }

      private void ExibeContribuicoesIndividual()
      {
         IndividualUserControl individualUserControl = new IndividualUserControl();
         individualUserControl.Name = "individualUserControl";
         InicializaEditor(individualUserControl);
         WinApp.Current.Titulo = "Simples Nacional Contribuição Substituída - Individuais";
         WinApp.Current.Nome = "Simples Nacional Contribuição Substituída - Individuais";
         // The command list's grid is switched only after InicializaEditor, and rows are then
         // loaded so the new mode opens with data.
         this.radarCommandList.Grid = individualUserControl.Grid;
         individualUserControl.AtualizaGrid();

         // The About item repeats the application name just set, which is mode-specific.
         this.ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;
      }

      private void ExibeContribuicoesColetivo()
      {
         ColetivoUserControl coletivoUserControl = new ColetivoUserControl();
         coletivoUserControl.Name = "coletivoUserControl";
         InicializaEditor(coletivoUserControl);
         WinApp.Current.Titulo = "Simples Nacional Contribuição Substituída - Coletivos";
         WinApp.Current.Nome = "Simples Nacional Contribuição Substituída - Coletivos";
         this.radarCommandList.Grid = coletivoUserControl.Grid;
         coletivoUserControl.AtualizaGrid();
         // Same step as in individual mode: the About text follows the collective name.
         this.ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;
      }

       private void exibirIndividuaisCommand_CommandExecute(object sender, System.EventArgs e)
       {
          ExibeContribuicoesIndividual();         
       }

       private void exibirColetivasCommand_CommandExecute(object sender, System.EventArgs e)
       {
          ExibeContribuicoesColetivo();
       }

       private void exibirIndividuaisCommand_CommandUpdate(object sender, WK.Windows.Forms.CommandUpdateEventArgs e)
       {
         IndividualUserControl individualUserControl = controleAtual as IndividualUserControl;
         // The command shows checked only while the individual control is active, so the menu item
         // and toolbar button reflect the current mode.
         e.Checked = individualUserControl != null;
       }

       private void exibirColetivasCommand_CommandUpdate(object sender, WK.Windows.Forms.CommandUpdateEventArgs e)
       {
         ColetivoUserControl exibirColetivasUserControl = controleAtual as ColetivoUserControl;
         // Checked only while the collective control is active.
         e.Checked = exibirColetivasUserControl != null;
       }    

       private void exibirConfigurarListaMenuItem_Select(object sender, System.EventArgs e)
       {
         // The submenu is rebuilt each time it is selected, so it always matches the columns of
         // the current grid.
         exibirConfigurarListaMenuItem.MenuItems.Clear();
         controleAtual.Grid.AdicionaMenuConfiguracao(exibirConfigurarListaMenuItem);
         radarCommandList.SetCommandsGrid(exibirConfigurarListaMenuItem.MenuItems);   
       }

      public override void LimpaCampos()
      {
        ColetivoUserControl coletivoUserControl = controleAtual as ColetivoUserControl;
        // Only the collective control has extra fields to clear; the base form's clearing runs
        // afterwards in both modes.
        if (coletivoUserControl != null) coletivoUserControl.LimpaCampos();
        
        base.LimpaCampos();
      }

      protected override void LimpaCampoControle(Control controle)
      {
        // The control named codigoTextBox is skipped, so clearing the form keeps the code it
        // shows.
        if (controle.Name != "codigoTextBox")
        {
          base.LimpaCampoControle(controle);
        }
      }
      
      public override Form GetFiltroForm()
      {
        // Each mode supplies its own filter dialog.
        return controleAtual.FiltroForm;
      }

       private void funcionarioTreeView_SelecionouElementoRaiz(object sender, System.Windows.Forms.TreeViewEventArgs e)
       {           
          // The employee tree's root means "no restriction", so the full MesAno range is loaded.
          MostraContribuicoesPeriodo(MesAno.MinValue, MesAno.MaxValue);
       }

       private void funcionarioTreeView_SelecionouFuncionario(object sender, WK.Radar.Windows.FuncionarioTreeViewEventArgs e)
       {
         // A selection that carries no Funcionario, such as a non-employee node, leaves the grid
         // as it is.
         if (e.Funcionario != null)
         {
           this.Cursor = Cursors.WaitCursor;
           controleAtual.Grid.GridControl.BeginUpdate();
           // Same reload sequence as MostraContribuicoesPeriodo, but the editor filters by the
           // employee's Id instead of a period.
           controleAtual.Editor.MostraContribuicoesFuncionario(e.Funcionario.Id);
           controleAtual.SetDataSourceFiltro();
           controleAtual.Grid.Reload();
           controleAtual.Grid.GridControl.EndUpdate();
           this.Cursor = Cursors.Default;
         }         
       }

       private void dataTreeView_SelecionouMesAno(object sender, WK.Windows.Forms.MesAnoSelecionadoEventArgs e)
       {         
         this.Cursor = Cursors.WaitCursor;
         controleAtual.Grid.GridControl.BeginUpdate();
         // A single month-year node loads only that month.
         controleAtual.Editor.MostraContribuicoesPeriodo(e.MesAno);
         controleAtual.SetDataSourceFiltro();
         controleAtual.Grid.Reload();
         controleAtual.Grid.GridControl.EndUpdate();
         this.Cursor = Cursors.Default;
       }

       private void dataTreeView_SelecionouAno(object sender, WK.Windows.Forms.AnoSelecionadoEventArgs e)
       {
         // A year node spans its twelve months; for example, 2023 becomes MesAno(1, 2023) through
         // MesAno(12, 2023). The year is narrowed to ushort for the constructor.
         MostraContribuicoesPeriodo(new MesAno(1, (ushort)e.Ano), new MesAno(12, (ushort)e.Ano));       
       }

       private void dataTreeView_SelecionouElementoRaiz(object sender, System.Windows.Forms.TreeViewEventArgs e)
       {           
          MostraContribuicoesPeriodo(MesAno.MinValue, MesAno.MaxValue);
       }

       /// <summary>
       /// Grid painting is suspended while the editor loads the range. SetDataSourceFiltro then
       /// runs before Reload, so the grid rebinds to the new data with the current filter. The wait
       /// cursor is shown for the whole operation.
       /// </summary>
       private void MostraContribuicoesPeriodo(MesAno inicial, MesAno final)
       {
         this.Cursor = Cursors.WaitCursor;
         controleAtual.Grid.GridControl.BeginUpdate();
         controleAtual.Editor.MostraContribuicoesPeriodo(inicial, final);
         controleAtual.SetDataSourceFiltro();
         controleAtual.Grid.Reload();
         controleAtual.Grid.GridControl.EndUpdate();
         this.Cursor = Cursors.Default;
       }

       private void SelecionouTabPage(object sender, System.Windows.Forms.TabControlEventArgs e)
       {
         // Switching tabs resets the newly visible tree to its root, so the grid shows every
         // period.
         if (treeTabControl.SelectedTab == funcionarioTabPage)
         {
           //Se não estiver selecionado o funcionário, muda estado sobre a seleção do funcionário
           if (funcionarioTreeView.SelectedNode != funcionarioTreeView.Nodes[0])
           {
              // Assigning the root node is relied on to raise the tree's root-selection event,
              // whose handler reloads every period.
              funcionarioTreeView.SelectedNode = funcionarioTreeView.Nodes[0];
           }
           else
           {
             // The root is already selected, so no selection event would fire; the reload is done
             // directly.
             MostraContribuicoesPeriodo(MesAno.MinValue, MesAno.MaxValue);    
           }
         }
         else
         {
           //Se não estiver selecionado a data, muda estado sobre a seleção da data
           if (dataTreeView.SelectedNode != dataTreeView.Nodes[0])
           {
             // Same reset for the date tree, relying on its root-selection handler to reload.
             dataTreeView.SelectedNode = dataTreeView.Nodes[0];
           }
           else
           {
             // Date root already selected, so the reload is done directly.
             MostraContribuicoesPeriodo(MesAno.MinValue, MesAno.MaxValue);    
           }
         }
       }

       private void importarCommand_CommandExecute(object sender, EventArgs e)
       {
          using ( RadarImportacaoForm importacaoForm = new RadarImportacaoForm())
          {
             importacaoForm.Modulo = Modulo.FolhaPagamento;
             importacaoForm.Funcao = "ContSubImp";
             importacaoForm.Controle = this;
             importacaoForm.Text = "Importação de Contribuições Substituídas";
             // The OR keeps any remote setting already on the form and forces remote import when
             // the automated-test configuration is on.
             importacaoForm.ExecutarImportacaoRemota |= WKAppSettings.ConfiguracaoTesteAutomatizado;
             importacaoForm.ShowDialog(this.FindForm());

             // The application is refreshed only when the dialog reports that records were
             // imported, so cancelling or an empty import leaves the data as shown.
             if (importacaoForm.ImportouRegistros)
             {
                RadarWinApp.Current.Atualiza();
             }
          }
       }

       private void importacaoCommand_CommandUpdate(object sender, WK.Windows.Forms.CommandUpdateEventArgs e)
       {
          // Import and export share this handler, so both are enabled only while the individual
          // control is active.
          e.Enabled = controleAtual is IndividualUserControl;
       }

       private void exportarCommand_CommandExecute(object sender, EventArgs e)
       {
          using (RadarExportacaoForm exportacaoForm = new RadarExportacaoForm())
          {
             exportacaoForm.Modulo = Modulo.FolhaPagamento;
             // Export mirrors import, with its own function key, but nothing is refreshed after
             // the dialog closes.
             exportacaoForm.Funcao = "ContSubExp";
             exportacaoForm.Controle = this;
             exportacaoForm.Text = "Exportação de Contribuições Substituídas";
             exportacaoForm.ShowDialog(this.FindForm());
          }
       }
      
   }
}
