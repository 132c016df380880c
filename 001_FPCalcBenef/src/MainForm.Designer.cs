using WK.Radar.Windows;
using WK.Windows.Forms;
using System.Windows.Forms;
namespace FPCalcBenef
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(components != null) {
                    components.Dispose();
                }

                //Remove assinatura para tratar quando inicializar uma nova empresa
                WK.Radar.RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mesAnoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.periodoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.obsGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.exibirCalculoBeneficiosButton = new System.Windows.Forms.ToolBarButton();
            this.exibirCalculoAcrescimosButton = new System.Windows.Forms.ToolBarButton();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.exibirCalculoBeneficioCommand = new WK.Windows.Forms.Command(this.components);
            this.exibirCalculoAcrescimoCommand = new WK.Windows.Forms.Command(this.components);
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.separator1MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoImprimirMenuItem = new System.Windows.Forms.MenuItem();
            this.separator2MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.editarMenuItem = new System.Windows.Forms.MenuItem();
            this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
            this.exibirLocalizarMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.exibirFiltroMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            this.separator5MenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.exibirCalculoBeneficiosMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirCalculoAcrescimoMenuItem = new System.Windows.Forms.MenuItem();
            this.wkSplitter = new WK.Windows.Forms.WKSplitter();
            this.competenciaTreeView = new WK.Radar.Windows.CompetenciaTreeView();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.treePanel = new WK.Windows.Forms.WKPanel();
            this.controlPanel = new WK.Windows.Forms.WKPanel();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            this.treePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mesAnoGridColumn
            // 
            this.mesAnoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.mesAnoGridColumn.MappingName = "MesAno";
            this.mesAnoGridColumn.Text = "Mês/Ano";
            // 
            // periodoGridColumn
            // 
            this.periodoGridColumn.DefaultWidth = 200;
            this.periodoGridColumn.MappingName = null;
            this.periodoGridColumn.Text = "Período";
            // 
            // obsGridColumn
            // 
            this.obsGridColumn.DefaultWidth = 250;
            this.obsGridColumn.MappingName = "Observacoes";
            this.obsGridColumn.Text = "Observações";
            // 
            // exibirConfigurarListaMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, null);
            this.exibirConfigurarListaMenuItem.Index = 6;
            this.exibirConfigurarListaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirConfigurarListaPlaceHolderMenuItem});
            this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
            // 
            // exibirConfigurarListaPlaceHolderMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirConfigurarListaPlaceHolderMenuItem, null);
            this.exibirConfigurarListaPlaceHolderMenuItem.Index = 0;
            this.exibirConfigurarListaPlaceHolderMenuItem.Text = "";
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.radarToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.exibirCalculoBeneficiosButton,
            this.exibirCalculoAcrescimosButton});
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(904, 27);
            this.radarToolBar.TabIndex = 1;
            // 
            // exibirCalculoBeneficiosButton
            // 
            this.radarCommandList.SetCommand(this.exibirCalculoBeneficiosButton, this.exibirCalculoBeneficioCommand);
            this.exibirCalculoBeneficiosButton.Name = "exibirCalculoBeneficiosButton";
            this.exibirCalculoBeneficiosButton.ToolTipText = "Exibir cálculos de benefícios";
            // 
            // exibirCalculoAcrescimosButton
            // 
            this.radarCommandList.SetCommand(this.exibirCalculoAcrescimosButton, this.exibirCalculoAcrescimoCommand);
            this.exibirCalculoAcrescimosButton.Name = "exibirCalculoAcrescimosButton";
            this.exibirCalculoAcrescimosButton.ToolTipText = "Exibir cálculos de acréscimos/deduções";
            // 
            // radarCommandList
            // 
            this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
            this.exibirCalculoBeneficioCommand,
            this.exibirCalculoAcrescimoCommand});
            this.radarCommandList.StatusBar = this.radarStatusBar;
            // 
            // exibirCalculoBeneficioCommand
            // 
            this.exibirCalculoBeneficioCommand.Description = "Exibir cálculos de benefícios";
            this.exibirCalculoBeneficioCommand.ToolTipText = "Exibir cálculos";
            this.exibirCalculoBeneficioCommand.UpdateOnly = false;
            this.exibirCalculoBeneficioCommand.CommandExecute += new System.EventHandler(this.exibirCalculoBeneficioCommand_CommandExecute);
            this.exibirCalculoBeneficioCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.exibirCalculoBeneficioCommand_CommandUpdate);
            // 
            // exibirCalculoAcrescimoCommand
            // 
            this.exibirCalculoAcrescimoCommand.Description = "Exibir cálculos de acréscimos/deduções dos benefícios";
            this.exibirCalculoAcrescimoCommand.ToolTipText = "Exibir acréscimos/deduções";
            this.exibirCalculoAcrescimoCommand.UpdateOnly = false;
            this.exibirCalculoAcrescimoCommand.CommandExecute += new System.EventHandler(this.exibirCalculoAcrescimoCommand_CommandExecute);
            this.exibirCalculoAcrescimoCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.exibirCalculoAcrescimoCommand_CommandUpdate);
            // 
            // radarStatusBar
            // 
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.ExibirFiltro = false;
            this.radarStatusBar.Location = new System.Drawing.Point(0, 643);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(904, 22);
            this.radarStatusBar.TabIndex = 2;
            // 
            // arquivoMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
            this.arquivoMenuItem.Index = 0;
            this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.separator1MenuItem,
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
            // separator1MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator1MenuItem, null);
            this.separator1MenuItem.Index = 2;
            this.separator1MenuItem.Text = "-";
            // 
            // arquivoImprimirMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, null);
            this.arquivoImprimirMenuItem.Index = 3;
            this.arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.arquivoImprimirMenuItem.Text = "&Imprimir...";
            // 
            // separator2MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator2MenuItem, null);
            this.separator2MenuItem.Index = 4;
            this.separator2MenuItem.Text = "-";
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
            this.separadorMenuItem4,
            this.exibirLocalizarMenuItem,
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
            // separadorMenuItem4
            // 
            this.radarCommandList.SetCommand(this.separadorMenuItem4, null);
            this.separadorMenuItem4.Index = 1;
            this.separadorMenuItem4.Text = "-";
            // 
            // exibirLocalizarMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirLocalizarMenuItem, null);
            this.exibirLocalizarMenuItem.Index = 2;
            this.exibirLocalizarMenuItem.Text = "&Localizar...";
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
            this.exibirFiltroMenuItem.Text = "&Filtro...";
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
            // menuItem1
            // 
            this.radarCommandList.SetCommand(this.menuItem1, null);
            this.menuItem1.Index = 3;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirCalculoBeneficiosMenuItem,
            this.exibirCalculoAcrescimoMenuItem});
            this.menuItem1.Text = "&Cadastros";
            // 
            // exibirCalculoBeneficiosMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirCalculoBeneficiosMenuItem, this.exibirCalculoBeneficioCommand);
            this.exibirCalculoBeneficiosMenuItem.Index = 0;
            this.exibirCalculoBeneficiosMenuItem.Text = "Cálculo de &Benefícios";
            // 
            // exibirCalculoAcrescimoMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirCalculoAcrescimoMenuItem, this.exibirCalculoAcrescimoCommand);
            this.exibirCalculoAcrescimoMenuItem.Index = 1;
            this.exibirCalculoAcrescimoMenuItem.Text = "Cálculo de &Acréscimos/Deduções";
            // 
            // wkSplitter
            // 
            this.radarCommandList.SetCommand(this.wkSplitter, null);
            this.wkSplitter.Location = new System.Drawing.Point(200, 27);
            this.wkSplitter.MinExtra = 12;
            this.wkSplitter.MinSize = 12;
            this.wkSplitter.Name = "wkSplitter";
            this.wkSplitter.Size = new System.Drawing.Size(4, 616);
            this.wkSplitter.TabIndex = 6;
            this.wkSplitter.TabStop = false;
            // 
            // competenciaTreeView
            // 
            this.competenciaTreeView.CausesValidation = false;
            this.radarCommandList.SetCommand(this.competenciaTreeView, null);
            this.competenciaTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.competenciaTreeView.HideSelection = false;
            this.competenciaTreeView.Location = new System.Drawing.Point(0, 0);
            this.competenciaTreeView.Name = "competenciaTreeView";
            this.competenciaTreeView.Size = new System.Drawing.Size(200, 616);
            this.competenciaTreeView.TabIndex = 0;
            this.competenciaTreeView.SelecionouCompetencia += new WK.Radar.Windows.CompetenciaTreeViewEventHandler(this.competenciaCalculoTreeView_SelecionouCompetencia);
            this.competenciaTreeView.SelecionouAno += new WK.Windows.Forms.DataTreeViewAnoEventHandler(this.competenciaCalculoTreeView_SelecionouAno);
            this.competenciaTreeView.SelecionouElementoRaiz += new System.Windows.Forms.TreeViewEventHandler(this.competenciaCalculoTreeView_SelecionouElementoRaiz);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoMenuItem,
            this.editarMenuItem,
            this.exibirMenuItem,
            this.menuItem1,
            this.ajudaMenuItem});
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList.Images.SetKeyName(0, "CalcBnf.png");
            this.imageList.Images.SetKeyName(1, "CalcAcr.png");
            // 
            // treePanel
            // 
            this.treePanel.Controls.Add(this.competenciaTreeView);
            this.treePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.treePanel.Location = new System.Drawing.Point(0, 27);
            this.treePanel.Name = "treePanel";
            this.treePanel.Size = new System.Drawing.Size(200, 616);
            this.treePanel.TabIndex = 5;
            // 
            // controlPanel
            // 
            this.controlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlPanel.Location = new System.Drawing.Point(204, 27);
            this.controlPanel.Name = "controlPanel";
            this.controlPanel.Size = new System.Drawing.Size(700, 616);
            this.controlPanel.TabIndex = 0;
            // 
            // MainForm
            // 
            this.radarCommandList.SetCommand(this, null);
            this.ClientSize = new System.Drawing.Size(904, 665);
            this.Controls.Add(this.controlPanel);
            this.Controls.Add(this.wkSplitter);
            this.Controls.Add(this.treePanel);
            this.Controls.Add(this.radarStatusBar);
            this.Controls.Add(this.radarToolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.Text = "MainForm";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            this.treePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WK.Radar.Windows.RadarStatusBar radarStatusBar;
        private WK.Radar.Windows.RadarCommandList radarCommandList;
        private WK.Radar.Windows.RadarToolBar radarToolBar;
        private System.Windows.Forms.MenuItem exibirConfigurarListaPlaceHolderMenuItem;
        private System.Windows.Forms.MenuItem exibirConfigurarListaMenuItem;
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
        private System.Windows.Forms.MenuItem separator1MenuItem;
        private System.Windows.Forms.MenuItem separator2MenuItem;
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
        private System.Windows.Forms.MenuItem exibirLocalizarMenuItem;
        private WK.Windows.Forms.WKGridColumn mesAnoGridColumn;
        private WK.Windows.Forms.WKGridColumn periodoGridColumn;
        private WK.Windows.Forms.WKGridColumn obsGridColumn;
        private WK.Windows.Forms.Command exibirCalculoBeneficioCommand;
        private WK.Windows.Forms.Command exibirCalculoAcrescimoCommand;
        private System.Windows.Forms.ToolBarButton exibirCalculoBeneficiosButton;
        private System.Windows.Forms.ToolBarButton exibirCalculoAcrescimosButton;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem exibirCalculoBeneficiosMenuItem;
        private System.Windows.Forms.MenuItem exibirCalculoAcrescimoMenuItem;
        private WKPanel treePanel;
        private WKSplitter wkSplitter;
        private WKPanel controlPanel;
        private CompetenciaTreeView competenciaTreeView;
        private BeneficioUserControlBase controleAtual;

    }
}
