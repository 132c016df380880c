namespace FPAtestados
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WK;
    using WK.Radar;
    using WK.Radar.Objetos;
    using WK.Radar.Windows;
    using WK.Windows;
    using WK.Windows.Forms;

    /// <summary>
    /// Janela principal do cadastro de atestados e exames: mostra um AtestadoUserControl por vez,
    /// o de atestados ou o de exames.
    /// </summary>
    public class MainForm : RadarMainForm
    {
        private IContainer components;
        private MainMenu mainMenu;
        private MenuItem arquivoMenuItem;
        private MenuItem arquivoAbrirEmpresaMenuItem;
        private MenuItem arquivoFecharEmpresaMenuItem;
        private MenuItem separador1MenuItem;
        private MenuItem arquivoSairMenuItem;
        private MenuItem editarMenuItem;
        private MenuItem editarIncluirMenuItem;
        private MenuItem editarExcluirMenuItem;
        private MenuItem editarLimparMenuItem;
        private MenuItem exibirMenuItem;
        private MenuItem exibirAtestadosMenuItem;
        private MenuItem exibirExamesMenuItem;
        private MenuItem separador2MenuItem;
        private MenuItem exibirBarraStatusMenuItem;
        private MenuItem exibirBarraFerramentasMenuItem;
        private MenuItem separador3MenuItem;
        private MenuItem exibirAtualizarMenuItem;
        private MenuItem separador4MenuItem;
        private MenuItem exibirFiltroMenuItem;
        private MenuItem exibirConfigurarListaMenuItem;
        private MenuItem exibirConfigurarListaPlaceHolderMenuItem;
        private MenuItem ajudaMenuItem;
        private MenuItem ajudaAjudaRadarMenuItem;
        private MenuItem ajudaConteudoIndiceMenuItem;
        private MenuItem separador5MenuItem;
        private MenuItem ajudaSobreMenuItem;
        private RadarToolBar radarToolBar;
        private RadarStatusBar radarStatusBar;
        private RadarCommandList radarCommandList;
        private Command exibirAtestadosCommand;
        private Command exibirExamesCommand;

        /// <summary>
        /// Inicializa uma instância da classe MainForm, mostrando os atestados.
        /// </summary>
        public MainForm()
        {
            this.InitializeComponent();

            this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, this.radarCommandList.AbreEmpresaCommand);
            this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, this.radarCommandList.FechaEmpresaCommand);
            this.radarCommandList.SetCommand(this.arquivoSairMenuItem, this.radarCommandList.SairCommand);
            this.radarCommandList.SetCommand(this.editarIncluirMenuItem, this.radarCommandList.IncluirCommand);
            this.radarCommandList.SetCommand(this.editarExcluirMenuItem, this.radarCommandList.ExcluirCommand);
            this.radarCommandList.SetCommand(this.editarLimparMenuItem, this.radarCommandList.LimparCommand);
            this.radarCommandList.SetCommand(this.exibirAtestadosMenuItem, this.exibirAtestadosCommand);
            this.radarCommandList.SetCommand(this.exibirExamesMenuItem, this.exibirExamesCommand);
            this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, this.radarCommandList.ExibirBarraStatusCommand);
            this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, this.radarCommandList.ExibirBarraFerramentasCommand);
            this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, this.radarCommandList.AtualizarCommand);
            this.radarCommandList.SetCommand(this.exibirFiltroMenuItem, this.radarCommandList.FiltroCommand);
            this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, this.radarCommandList.EmptyCommand);
            this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, this.radarCommandList.AjudaDoRadarCommand);
            this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, this.radarCommandList.ConteudoEIndiceCommand);
            this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, this.radarCommandList.SobreCommand);
            this.ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;

            this.radarToolBar.LocalizarToolBarButton.Visible = false;
            this.radarToolBar.ImprimirToolBarButton.Visible = false;
            this.radarToolBar.SobreToolBarButton.Visible = false;

            this.ExibeAtestados();
        }

        private AtestadoUserControl ControleAtual { get; set; }

        private void ExibeAtestados()
        {
            this.InicializaEditor(new AtestadoUserControl(typeof(Atestado)) { Name = "atestadoUserControl" });
        }

        private void ExibeExames()
        {
            this.InicializaEditor(new AtestadoUserControl(typeof(Exame)) { Name = "exameUserControl" });
        }

        /// <summary>
        /// Troca o user control mostrado: o Editor, os botões, o painel de dados, o rótulo da ação e o
        /// menu de configuração da lista passam a ser os do novo control.
        /// </summary>
        private void InicializaEditor(AtestadoUserControl control)
        {
            this.Cursor = Cursors.WaitCursor;
            this.SuspendLayout();

            if (this.ControleAtual != null)
            {
                this.Controls.Remove(this.ControleAtual);
                this.ControleAtual.Dispose();
            }

            control.Dock = DockStyle.Fill;
            this.Controls.Add(control);
            // Index 0 is docked last, so the control takes only the space the bars leave.
            this.Controls.SetChildIndex(control, 0);

            this.AcceptButton = control.AcceptButton;
            this.CancelButton = control.CancelButton;
            this.Editor = control.Editor;
            control.Editor.StatusBar = this.radarStatusBar;
            this.radarCommandList.Grid = control.wkGrid;
            this.radarCommandList.SetCommand(control.AcaoLabel, this.radarCommandList.AlteracaoConsultaCommand);

            this.ControleAtual = control;
            this.DataControlsParent = control.DataPanel;
            this.exibirAtestadosMenuItem.Checked = control.Editor.RegistroType == typeof(Atestado);
            this.exibirExamesMenuItem.Checked = control.Editor.RegistroType == typeof(Exame);
            this.radarCommandList.AtualizaComandos();

            this.exibirConfigurarListaMenuItem_Select(this, EventArgs.Empty);

            this.Cursor = Cursors.Default;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Limpa os campos e volta à inclusão; sem empresa aberta, esvazia a lista.
        /// </summary>
        public override void LimpaCampos()
        {
            base.LimpaCampos();
            if (RadarInstance.TemEmpresaAberta)
            {
                this.ControleAtual.Editor.OnInclusao();
            }
            else
            {
                this.ControleAtual.Editor.SetDataSource(new ArrayList());
                this.ControleAtual.wkGrid.Reload();
            }
        }

        public override Form GetFiltroForm()
        {
            return this.ControleAtual.GetFiltroForm();
        }

        private void exibirAtestadosCommand_CommandExecute(object sender, EventArgs e)
        {
            if (this.ControleAtual.Editor.RegistroType != typeof(Atestado))
            {
                this.ExibeAtestados();
            }
        }

        private void exibirExamesCommand_CommandExecute(object sender, EventArgs e)
        {
            if (this.ControleAtual.Editor.RegistroType != typeof(Exame))
            {
                this.ExibeExames();
            }
        }

        private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
        {
            this.exibirConfigurarListaMenuItem.MenuItems.Clear();
            this.ControleAtual.wkGrid.AdicionaMenuConfiguracao(this.exibirConfigurarListaMenuItem);
            this.radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.separador1MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.editarMenuItem = new System.Windows.Forms.MenuItem();
            this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirAtestadosMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirExamesMenuItem = new System.Windows.Forms.MenuItem();
            this.separador2MenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
            this.separador3MenuItem = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.separador4MenuItem = new System.Windows.Forms.MenuItem();
            this.exibirFiltroMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            this.separador5MenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.exibirAtestadosCommand = new WK.Windows.Forms.Command(this.components);
            this.exibirExamesCommand = new WK.Windows.Forms.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoMenuItem,
            this.editarMenuItem,
            this.exibirMenuItem,
            this.ajudaMenuItem});
            // 
            // arquivoMenuItem
            // 
            this.arquivoMenuItem.Index = 0;
            this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.separador1MenuItem,
            this.arquivoSairMenuItem});
            this.arquivoMenuItem.Text = "&Arquivo";
            this.arquivoAbrirEmpresaMenuItem.Index = 0;
            this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
            this.arquivoFecharEmpresaMenuItem.Index = 1;
            this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
            this.separador1MenuItem.Index = 2;
            this.separador1MenuItem.Text = "-";
            this.arquivoSairMenuItem.Index = 3;
            this.arquivoSairMenuItem.Text = "&Sair";
            // 
            // editarMenuItem
            // 
            this.editarMenuItem.Index = 1;
            this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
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
            this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirAtestadosMenuItem,
            this.exibirExamesMenuItem,
            this.separador2MenuItem,
            this.exibirBarraStatusMenuItem,
            this.exibirBarraFerramentasMenuItem,
            this.separador3MenuItem,
            this.exibirAtualizarMenuItem,
            this.separador4MenuItem,
            this.exibirFiltroMenuItem,
            this.exibirConfigurarListaMenuItem});
            this.exibirMenuItem.Text = "E&xibir";
            this.exibirAtestadosMenuItem.Index = 0;
            this.exibirAtestadosMenuItem.RadioCheck = true;
            this.exibirAtestadosMenuItem.Text = "A&testados";
            this.exibirExamesMenuItem.Index = 1;
            this.exibirExamesMenuItem.RadioCheck = true;
            this.exibirExamesMenuItem.Text = "&Exames";
            this.separador2MenuItem.Index = 2;
            this.separador2MenuItem.Text = "-";
            this.exibirBarraStatusMenuItem.Index = 3;
            this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
            this.exibirBarraFerramentasMenuItem.Index = 4;
            this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
            this.separador3MenuItem.Index = 5;
            this.separador3MenuItem.Text = "-";
            this.exibirAtualizarMenuItem.Index = 6;
            this.exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.exibirAtualizarMenuItem.Text = "&Atualizar";
            this.separador4MenuItem.Index = 7;
            this.separador4MenuItem.Text = "-";
            this.exibirFiltroMenuItem.Index = 8;
            this.exibirFiltroMenuItem.Text = "F&iltro";
            this.exibirConfigurarListaMenuItem.Index = 9;
            this.exibirConfigurarListaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirConfigurarListaPlaceHolderMenuItem});
            this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
            this.exibirConfigurarListaMenuItem.Select += new System.EventHandler(this.exibirConfigurarListaMenuItem_Select);
            this.exibirConfigurarListaPlaceHolderMenuItem.Index = 0;
            this.exibirConfigurarListaPlaceHolderMenuItem.Text = " ";
            // 
            // ajudaMenuItem
            // 
            this.ajudaMenuItem.Index = 3;
            this.ajudaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ajudaAjudaRadarMenuItem,
            this.ajudaConteudoIndiceMenuItem,
            this.separador5MenuItem,
            this.ajudaSobreMenuItem});
            this.ajudaMenuItem.Text = "Aj&uda";
            this.ajudaAjudaRadarMenuItem.Index = 0;
            this.ajudaAjudaRadarMenuItem.Text = "&Ajuda do Radar";
            this.ajudaConteudoIndiceMenuItem.Index = 1;
            this.ajudaConteudoIndiceMenuItem.Text = "&Conteúdo e Índice";
            this.separador5MenuItem.Index = 2;
            this.separador5MenuItem.Text = "-";
            this.ajudaSobreMenuItem.Index = 3;
            this.ajudaSobreMenuItem.Text = "&Sobre";
            // 
            // exibirAtestadosCommand
            // 
            this.exibirAtestadosCommand.Description = "Atestados";
            this.exibirAtestadosCommand.ToolTipText = "Atestados";
            this.exibirAtestadosCommand.CommandExecute += new System.EventHandler(this.exibirAtestadosCommand_CommandExecute);
            // 
            // exibirExamesCommand
            // 
            this.exibirExamesCommand.Description = "Exames";
            this.exibirExamesCommand.ToolTipText = "Exames";
            this.exibirExamesCommand.CommandExecute += new System.EventHandler(this.exibirExamesCommand_CommandExecute);
            // 
            // radarCommandList
            // 
            this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
            this.exibirAtestadosCommand,
            this.exibirExamesCommand});
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(600, 28);
            this.radarToolBar.TabIndex = 1;
            // 
            // radarStatusBar
            // 
            this.radarStatusBar.Location = new System.Drawing.Point(0, 478);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(600, 22);
            this.radarStatusBar.TabIndex = 2;
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.radarStatusBar);
            this.Controls.Add(this.radarToolBar);
            this.Menu = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(616, 480);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
