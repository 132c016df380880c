/*
 * Provides a Windows Forms screen for maintaining point occurrences: each one has a description,
 * start and end dates, a motivo id, a set of employee ids and a list of time marks. The form works
 * through an OcorrenciaPontoRegistroEditor. OnMostraRegistros copies the edited record into the
 * controls, OnRecuperaRegistros copies the controls back into it, and okButton_Click validates,
 * then calls Recupera, Grava and OnInclusao in that order. The marks are kept in listMarcacoes,
 * and OnListaMarcacoesAlterada rebinds them to marcacoesWkGrid whenever the items editor adds,
 * changes or removes one. The date and employee trees choose which occurrences fill the upper
 * grid. FuncionarioBiz and HistoricoBiz are created once a company is initialized, and the upper
 * grid's computed columns need both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Objetos;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Ponto.Biz;
using WK.Radar.Ponto.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Filtro;
using WK.Windows.Filtro.Campos;
using WK.Windows.Filtro.Enums;
using WK.Windows.Filtro.Objetos;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace PNOcorrencia
{
    /// <summary>
    /// Specializes OcorrenciaMainForm for OcorrenciaPonto records; the constructor replaces the
    /// base editor before any control or event wiring happens.
    /// </summary>
    internal sealed class MainForm : OcorrenciaMainForm
    {
        private WK.Radar.Windows.RadarStatusBar radarStatusBar;
        private WK.Radar.Windows.RadarCommandList radarCommandList;
        private System.Windows.Forms.ToolBarButton finalSeparatorToolBarButton;
        private WK.Radar.Windows.RadarToolBar radarToolBar;
        private WK.Windows.Forms.WKSplitter horzSplitter;
        private System.Windows.Forms.MenuItem exibirConfigurarListaPlaceHolderMenuItem;
        private System.Windows.Forms.MenuItem exibirConfigurarListaMenuItem;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem arquivoMenuItem;
        private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
        private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
        private System.Windows.Forms.MenuItem arquivoSairMenuItem;
        private System.Windows.Forms.MenuItem editarMenuItem;
        private System.Windows.Forms.MenuItem editarIncluirMenuItem;
        private System.Windows.Forms.MenuItem exibirMenuItem;
        private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
        private System.Windows.Forms.MenuItem separator2MenuItem;
        private System.Windows.Forms.MenuItem separator3MenuItem;
        private System.Windows.Forms.MenuItem separadorMenuItem4;
        private System.Windows.Forms.MenuItem ajudaMenuItem;
        private System.Windows.Forms.MenuItem ajudaAjudaRadarMenuItem;
        private System.Windows.Forms.MenuItem ajudaConteudoIndiceMenuItem;
        private System.Windows.Forms.MenuItem separator5MenuItem;
        private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
        private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
        private System.Windows.Forms.MenuItem menuItem2;
        private WK.Windows.Forms.Validators.FormValidator formValidator;
        private System.Windows.Forms.MenuItem editarLimparMenuItem;
        private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
        private WK.Windows.Forms.WKGridColumn dataInicioGridColumn;
        private WK.Windows.Forms.WKGridColumn dataFimGridColumn;
        private WK.Windows.Forms.WKGridColumn empregadosGridColumn;
        private System.ComponentModel.IContainer components;
        private WK.Windows.Forms.ItensEditor marcacoesItensEditor;
        private WK.Windows.Forms.WKGridColumn motivoGridColumn;
        private WK.Windows.Forms.WKGridColumn marcacaoGridColumn;
        private WK.Windows.Forms.WKGridColumn descricaoGridColumn;
        private WK.Windows.Forms.Validators.RequiredFieldValidator funcionarioFieldValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator inicioFieldValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator fimFieldValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator historicoFieldValidator;
        private System.Windows.Forms.MenuItem editarExcluirMenuItem;
        private System.Windows.Forms.Panel treePanel;
        private System.Windows.Forms.Splitter vertSplitter;
        private WK.Windows.Forms.WKGrid ocorrenciasGrid;
        private System.Windows.Forms.Panel dataPanel;
        private System.Windows.Forms.TextBox descricaoTextBox;
        private System.Windows.Forms.Label label6;
        private WK.Windows.Forms.WKToolTipLabel funcionariosToolTipLabel;
        private WK.Radar.Windows.FuncionarioSelecaoTextBox funcionarioSelecaoTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private WK.Windows.Forms.WKToolTipLabel historicoToolTipLabel;
        private WK.Radar.Windows.HistoricoTextBox historicoTextBox;
        private WK.Windows.Forms.DataTextBox dataFimOcorrenciaTextBox;
        private WK.Windows.Forms.DataTextBox dataInicioOcorrenciaTextBox;
        private System.Windows.Forms.GroupBox marcacoesGroupBox;
        private System.Windows.Forms.Label label5;
        private WK.Windows.Forms.HoraTextBox marcacaoTextBox;
        private WK.Windows.Forms.WKGrid marcacoesWkGrid;
        private System.Windows.Forms.Button removerButton;
        private System.Windows.Forms.Button alterarButton;
        private System.Windows.Forms.Button adicionarButton;
        private System.Windows.Forms.Label acaoLabel;
        private System.Windows.Forms.Button cancelarButton;
        private System.Windows.Forms.Button okButton;
        private WK.Windows.Forms.WKTabControl treeTabControl;
        private System.Windows.Forms.TabPage dataTabPage;
        private System.Windows.Forms.TabPage funcionarioTabPage;
        private WK.Radar.Windows.RadarDataTreeView dataTreeView;
        private WK.Radar.Windows.FuncionarioTreeView funcionarioTreeView;
        private System.Windows.Forms.MenuItem filtrarMenuItem;

        /// <summary>
        /// The cast holds because the constructor assigns an OcorrenciaPontoRegistroEditor to
        /// base.Editor before anything else reads it.
        /// </summary>
        internal OcorrenciaPontoRegistroEditor Editor
        {
            get
            {
                return (OcorrenciaPontoRegistroEditor)base.Editor;
            }
        }

        /// <summary>
        /// Stays null until OnInicializouEmpresa runs; the empregados column formatting and Dispose
        /// both read it, and Dispose checks for null first.
        /// </summary>
        private FuncionarioBiz FuncionarioBiz { get; set; }
        private HistoricoBiz HistoricoBiz { get; set; }
        /// <summary>
        /// Marks of the occurrence on screen. OnMostraRegistros replaces it, the items editor
        /// changes it in place, and OnRecuperaRegistros hands it to the record being saved.
        /// </summary>
        private List<MarcacaoOcorrencia> listMarcacoes = new List<MarcacaoOcorrencia>();

        public MainForm()
        {
            // The editor must exist before WKInitializeForm, which sets its StatusBar and
            // subscribes to its events; with a null editor those member accesses would throw.
            base.Editor = new OcorrenciaPontoRegistroEditor();
            this.InitializeComponent();
            this.WKInitializeForm();
            // Set after InitializeComponent, because the designer code assigns null to
            // TipoDadoEdicao and would overwrite an earlier value.
            this.marcacoesItensEditor.TipoDadoEdicao = typeof (MarcacaoOcorrencia);
            this.funcionarioTabPage.Text = Funcionario.DescricaoTela.FirstCharToUpper();
        }
        #region PossuiPermissao

        /// <summary>
        /// Access requires the Ponto module permission of this type for the company that is
        /// currently open.
        /// </summary>
        public override bool PossuiPermissao()
        {
            return RadarPermissao.PossuiPermissao(
                RadarInstance.EmpresaAtual,
                new PermissaoAcesso(Modulo.Ponto, TipoPermissaoPonto.FeriasMarcacoesOcorrenciasNaoPonto));
        }

        #endregion

        /// <summary>
        /// Runs once from the constructor, after InitializeComponent, so every control it touches
        /// already exists.
        /// </summary>
        private void WKInitializeForm()
        {
            //Permite escolher o Filtro. Nessa aplicação as demais são definidas no desenvolvimento.
            radarToolBar.FiltroToolBarButton.Visible = true;

            Editor.StatusBar = radarStatusBar;

            // Grid
            ocorrenciasGrid.Editor = Editor;
            // These two handlers move data between the editor's current record and the controls,
            // in opposite directions.
            Editor.MostraRegistros += OnMostraRegistros;
            Editor.RecuperaRegistros += OnRecuperaRegistros;

            // CommandList
            radarCommandList.Grid = ocorrenciasGrid;
            // The designer binds every control to a null command; these calls replace that with
            // the real commands, so they must run after InitializeComponent.
            radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
            radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
            radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
            radarCommandList.SetCommand(acaoLabel, radarCommandList.AlteracaoConsultaCommand);
            radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
            radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);
            radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
            radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
            radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
            radarCommandList.SetCommand(ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand);
            radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand);
            radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
            radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
            radarCommandList.SetCommand(filtrarMenuItem, radarCommandList.FiltroCommand);

            // Appends the running application's name to the About item, replacing the designer's
            // plain "&Sobre".
            ajudaSobreMenuItem.Text = @"&Sobre " + WK.Windows.WinApp.Current.Nome;

            // Botões na ToolBar
            radarToolBar.SobreToolBarButton.Visible = false;
            radarToolBar.LocalizarToolBarButton.Visible = false;
            radarToolBar.ImprimirToolBarButton.Visible = false;

            // Company setup (Biz objects, tree period, inclusion mode) waits for this event;
            // Dispose removes the handler again.
            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
            // OnLimpar runs when the Limpar command executes, on top of whatever the command
            // itself does.
            radarCommandList.LimparCommand.CommandExecute += OnLimpar;
        }

        /// <summary>
        /// Limpa a tela e posiciona em inclusão.
        /// </summary>
        private void OnLimpar( object sender, EventArgs e )
        {
            // Reloads the upper grid for the whole visualization period, then puts the editor into
            // inclusion so the data panel is ready for a new occurrence.
            this.MostraOcorrenciasData(this.Editor.InicioVisualizacao.DataInicial, this.Editor.TerminoVisualizacao.DataFinal);
            this.Editor.OnInclusao();
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                // Unsubscribes first, so a company initialization cannot reach a form that is
                // being torn down.
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;

                if (components != null)
                    components.Dispose();

                // Both Biz objects exist only if a company was initialized while the form was
                // open, hence the null checks.
                if (this.FuncionarioBiz != null)
                    this.FuncionarioBiz.Dispose();
                if (this.HistoricoBiz != null)
                    this.HistoricoBiz.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.descricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.dataInicioGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.dataFimGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.empregadosGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.motivoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
            this.horzSplitter = new WK.Windows.Forms.WKSplitter();
            this.finalSeparatorToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.separator2MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.editarMenuItem = new System.Windows.Forms.MenuItem();
            this.separator3MenuItem = new System.Windows.Forms.MenuItem();
            this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.filtrarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            this.separator5MenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.vertSplitter = new System.Windows.Forms.Splitter();
            this.ocorrenciasGrid = new WK.Windows.Forms.WKGrid();
            this.descricaoTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.funcionariosToolTipLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.funcionarioSelecaoTextBox = new WK.Radar.Windows.FuncionarioSelecaoTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.historicoToolTipLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.historicoTextBox = new WK.Radar.Windows.HistoricoTextBox();
            this.dataFimOcorrenciaTextBox = new WK.Windows.Forms.DataTextBox();
            this.dataInicioOcorrenciaTextBox = new WK.Windows.Forms.DataTextBox();
            this.marcacoesGroupBox = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.marcacaoTextBox = new WK.Windows.Forms.HoraTextBox();
            this.marcacoesWkGrid = new WK.Windows.Forms.WKGrid();
            this.marcacaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.removerButton = new System.Windows.Forms.Button();
            this.alterarButton = new System.Windows.Forms.Button();
            this.adicionarButton = new System.Windows.Forms.Button();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.treeTabControl = new WK.Windows.Forms.WKTabControl();
            this.dataTabPage = new System.Windows.Forms.TabPage();
            this.dataTreeView = new WK.Radar.Windows.RadarDataTreeView();
            this.funcionarioTabPage = new System.Windows.Forms.TabPage();
            this.funcionarioTreeView = new WK.Radar.Windows.FuncionarioTreeView();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.funcionarioFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.inicioFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.fimFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.historicoFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.marcacoesItensEditor = new WK.Windows.Forms.ItensEditor();
            this.treePanel = new System.Windows.Forms.Panel();
            this.dataPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocorrenciasGrid)).BeginInit();
            this.marcacoesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marcacoesWkGrid)).BeginInit();
            this.treeTabControl.SuspendLayout();
            this.dataTabPage.SuspendLayout();
            this.funcionarioTabPage.SuspendLayout();
            this.treePanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // descricaoGridColumn
            // 
            this.descricaoGridColumn.DefaultWidth = 250;
            this.descricaoGridColumn.MappingName = "Descricao";
            this.descricaoGridColumn.Text = "Descrição";
            // 
            // dataInicioGridColumn
            // 
            this.dataInicioGridColumn.DefaultWidth = 80;
            this.dataInicioGridColumn.MappingName = "DataInicio";
            this.dataInicioGridColumn.Text = "Início";
            // 
            // dataFimGridColumn
            // 
            this.dataFimGridColumn.DefaultWidth = 80;
            this.dataFimGridColumn.MappingName = "DataFim";
            this.dataFimGridColumn.Text = "Fim";
            // 
            // empregadosGridColumn
            // 
            this.empregadosGridColumn.DefaultWidth = 250;
            this.empregadosGridColumn.MappingName = null;
            this.empregadosGridColumn.Text = "Empregados";
            // 
            // motivoGridColumn
            // 
            this.motivoGridColumn.DefaultWidth = 150;
            this.motivoGridColumn.MappingName = null;
            this.motivoGridColumn.Text = "Motivo";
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
            this.radarCommandList.SetCommand(this.horzSplitter, null);
            this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.horzSplitter.Location = new System.Drawing.Point(295, 144);
            this.horzSplitter.Name = "horzSplitter";
            this.horzSplitter.Size = new System.Drawing.Size(691, 3);
            this.horzSplitter.TabIndex = 3;
            this.horzSplitter.TabStop = false;
            // 
            // finalSeparatorToolBarButton
            // 
            this.radarCommandList.SetCommand(this.finalSeparatorToolBarButton, null);
            this.finalSeparatorToolBarButton.Name = "finalSeparatorToolBarButton";
            this.finalSeparatorToolBarButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.radarToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.finalSeparatorToolBarButton});
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(986, 27);
            this.radarToolBar.TabIndex = 0;
            // 
            // radarCommandList
            // 
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // radarStatusBar
            // 
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.ExibirFiltro = false;
            this.radarStatusBar.Location = new System.Drawing.Point(0, 606);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(986, 22);
            this.radarStatusBar.TabIndex = 1;
            // 
            // arquivoMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
            this.arquivoMenuItem.Index = 0;
            this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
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
            // separator2MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator2MenuItem, null);
            this.separator2MenuItem.Index = 2;
            this.separator2MenuItem.Text = "-";
            // 
            // arquivoSairMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
            this.arquivoSairMenuItem.Index = 3;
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
            this.exibirConfigurarListaMenuItem,
            this.filtrarMenuItem});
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
            // filtrarMenuItem
            // 
            this.radarCommandList.SetCommand(this.filtrarMenuItem, null);
            this.filtrarMenuItem.Index = 6;
            this.filtrarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F9;
            this.filtrarMenuItem.Text = "F&iltro...";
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
            // vertSplitter
            // 
            this.radarCommandList.SetCommand(this.vertSplitter, null);
            this.vertSplitter.Location = new System.Drawing.Point(292, 27);
            this.vertSplitter.Name = "vertSplitter";
            this.vertSplitter.Size = new System.Drawing.Size(3, 579);
            this.vertSplitter.TabIndex = 5;
            this.vertSplitter.TabStop = false;
            // 
            // ocorrenciasGrid
            // 
            this.ocorrenciasGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.descricaoGridColumn,
            this.dataInicioGridColumn,
            this.dataFimGridColumn,
            this.empregadosGridColumn,
            this.motivoGridColumn});
            this.radarCommandList.SetCommand(this.ocorrenciasGrid, null);
            this.ocorrenciasGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.ocorrenciasGrid.Location = new System.Drawing.Point(295, 27);
            this.ocorrenciasGrid.Name = "ocorrenciasGrid";
            this.ocorrenciasGrid.Size = new System.Drawing.Size(691, 117);
            this.ocorrenciasGrid.TabIndex = 6;
            this.ocorrenciasGrid.TabStop = false;
            this.ocorrenciasGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
            // 
            // descricaoTextBox
            // 
            this.radarCommandList.SetCommand(this.descricaoTextBox, null);
            this.descricaoTextBox.Location = new System.Drawing.Point(105, 45);
            this.descricaoTextBox.MaxLength = 80;
            this.descricaoTextBox.Name = "descricaoTextBox";
            this.descricaoTextBox.Size = new System.Drawing.Size(479, 20);
            this.descricaoTextBox.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.radarCommandList.SetCommand(this.label6, null);
            this.label6.Location = new System.Drawing.Point(15, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Descrição:";
            // 
            // funcionariosToolTipLabel
            // 
            this.funcionariosToolTipLabel.AutoSize = true;
            this.radarCommandList.SetCommand(this.funcionariosToolTipLabel, null);
            this.funcionariosToolTipLabel.Location = new System.Drawing.Point(202, 78);
            this.funcionariosToolTipLabel.Name = "funcionariosToolTipLabel";
            this.funcionariosToolTipLabel.Size = new System.Drawing.Size(0, 13);
            this.funcionariosToolTipLabel.TabIndex = 5;
            // 
            // funcionarioSelecaoTextBox
            // 
            this.radarCommandList.SetCommand(this.funcionarioSelecaoTextBox, null);
            this.funcionarioSelecaoTextBox.DescricaoLabel = this.funcionariosToolTipLabel;
            this.funcionarioSelecaoTextBox.FilialTextBox = null;
            this.funcionarioSelecaoTextBox.GeneroMasculino = true;
            this.funcionarioSelecaoTextBox.Location = new System.Drawing.Point(105, 71);
            this.funcionarioSelecaoTextBox.Name = "funcionarioSelecaoTextBox";
            this.funcionarioSelecaoTextBox.Size = new System.Drawing.Size(88, 20);
            this.funcionarioSelecaoTextBox.TabIndex = 4;
            this.funcionarioSelecaoTextBox.ValidarDemitidos = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.radarCommandList.SetCommand(this.label4, null);
            this.label4.Location = new System.Drawing.Point(15, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Motivo:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.radarCommandList.SetCommand(this.label3, null);
            this.label3.Location = new System.Drawing.Point(15, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Fim:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.radarCommandList.SetCommand(this.label2, null);
            this.label2.Location = new System.Drawing.Point(15, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Início:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.radarCommandList.SetCommand(this.label1, null);
            this.label1.Location = new System.Drawing.Point(15, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Empregado:";
            // 
            // historicoToolTipLabel
            // 
            this.historicoToolTipLabel.AutoSize = true;
            this.radarCommandList.SetCommand(this.historicoToolTipLabel, null);
            this.historicoToolTipLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.historicoToolTipLabel.Location = new System.Drawing.Point(202, 156);
            this.historicoToolTipLabel.Name = "historicoToolTipLabel";
            this.historicoToolTipLabel.Size = new System.Drawing.Size(0, 13);
            this.historicoToolTipLabel.TabIndex = 12;
            // 
            // historicoTextBox
            // 
            this.radarCommandList.SetCommand(this.historicoTextBox, null);
            this.historicoTextBox.DescricaoLabel = this.historicoToolTipLabel;
            this.historicoTextBox.GeneroMasculino = true;
            this.historicoTextBox.Location = new System.Drawing.Point(105, 149);
            this.historicoTextBox.MaxLength = 5;
            this.historicoTextBox.Name = "historicoTextBox";
            this.historicoTextBox.Size = new System.Drawing.Size(88, 20);
            this.historicoTextBox.TabIndex = 11;
            // 
            // dataFimOcorrenciaTextBox
            // 
            this.radarCommandList.SetCommand(this.dataFimOcorrenciaTextBox, null);
            this.dataFimOcorrenciaTextBox.Location = new System.Drawing.Point(105, 123);
            this.dataFimOcorrenciaTextBox.Name = "dataFimOcorrenciaTextBox";
            this.dataFimOcorrenciaTextBox.Size = new System.Drawing.Size(88, 20);
            this.dataFimOcorrenciaTextBox.TabIndex = 9;
            this.dataFimOcorrenciaTextBox.Text = "00/00/0000";
            // 
            // dataInicioOcorrenciaTextBox
            // 
            this.radarCommandList.SetCommand(this.dataInicioOcorrenciaTextBox, null);
            this.dataInicioOcorrenciaTextBox.Location = new System.Drawing.Point(105, 97);
            this.dataInicioOcorrenciaTextBox.Name = "dataInicioOcorrenciaTextBox";
            this.dataInicioOcorrenciaTextBox.Size = new System.Drawing.Size(88, 20);
            this.dataInicioOcorrenciaTextBox.TabIndex = 7;
            this.dataInicioOcorrenciaTextBox.Text = "00/00/0000";
            // 
            // marcacoesGroupBox
            // 
            this.marcacoesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radarCommandList.SetCommand(this.marcacoesGroupBox, null);
            this.marcacoesGroupBox.Controls.Add(this.label5);
            this.marcacoesGroupBox.Controls.Add(this.marcacaoTextBox);
            this.marcacoesGroupBox.Controls.Add(this.marcacoesWkGrid);
            this.marcacoesGroupBox.Controls.Add(this.removerButton);
            this.marcacoesGroupBox.Controls.Add(this.alterarButton);
            this.marcacoesGroupBox.Controls.Add(this.adicionarButton);
            this.marcacoesGroupBox.Location = new System.Drawing.Point(15, 189);
            this.marcacoesGroupBox.Name = "marcacoesGroupBox";
            this.marcacoesGroupBox.Size = new System.Drawing.Size(669, 225);
            this.marcacoesGroupBox.TabIndex = 13;
            this.marcacoesGroupBox.TabStop = false;
            this.marcacoesGroupBox.Text = "Marcações";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.radarCommandList.SetCommand(this.label5, null);
            this.label5.Location = new System.Drawing.Point(6, 194);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Marcação:";
            // 
            // marcacaoTextBox
            // 
            this.radarCommandList.SetCommand(this.marcacaoTextBox, null);
            this.marcacaoTextBox.Location = new System.Drawing.Point(75, 187);
            this.marcacaoTextBox.Mask = "00:00";
            this.marcacaoTextBox.Name = "marcacaoTextBox";
            this.marcacaoTextBox.PromptChar = '0';
            this.marcacaoTextBox.Size = new System.Drawing.Size(42, 20);
            this.marcacaoTextBox.TabIndex = 2;
            this.marcacaoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // marcacoesWkGrid
            // 
            this.marcacoesWkGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.marcacoesWkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.marcacaoGridColumn});
            this.radarCommandList.SetCommand(this.marcacoesWkGrid, null);
            this.marcacoesWkGrid.Location = new System.Drawing.Point(6, 19);
            this.marcacoesWkGrid.Name = "marcacoesWkGrid";
            this.marcacoesWkGrid.Size = new System.Drawing.Size(657, 163);
            this.marcacoesWkGrid.TabIndex = 0;
            this.marcacoesWkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.marcacoesWkGrid_LoadCellStyle);
            // 
            // marcacaoGridColumn
            // 
            this.marcacaoGridColumn.MappingName = null;
            this.marcacaoGridColumn.Text = "Marcação";
            // 
            // removerButton
            // 
            this.removerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.radarCommandList.SetCommand(this.removerButton, null);
            this.removerButton.Location = new System.Drawing.Point(588, 196);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.TabIndex = 5;
            this.removerButton.Text = "&Remover";
            this.removerButton.UseVisualStyleBackColor = true;
            // 
            // alterarButton
            // 
            this.alterarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.radarCommandList.SetCommand(this.alterarButton, null);
            this.alterarButton.Location = new System.Drawing.Point(507, 196);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.TabIndex = 4;
            this.alterarButton.Text = "A&lterar";
            this.alterarButton.UseVisualStyleBackColor = true;
            // 
            // adicionarButton
            // 
            this.adicionarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.radarCommandList.SetCommand(this.adicionarButton, null);
            this.adicionarButton.Location = new System.Drawing.Point(426, 196);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.TabIndex = 3;
            this.adicionarButton.Text = "&Adicionar";
            this.adicionarButton.UseVisualStyleBackColor = true;
            // 
            // acaoLabel
            // 
            this.radarCommandList.SetCommand(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(12, 8);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(248, 16);
            this.acaoLabel.TabIndex = 0;
            this.acaoLabel.Text = "Inclusão";
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelarButton.CausesValidation = false;
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(592, 420);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 15;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.OnSair);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(511, 420);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 14;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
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
            this.treeTabControl.Name = "treeTabControl";
            this.treeTabControl.SelectedIndex = 0;
            this.treeTabControl.Size = new System.Drawing.Size(288, 575);
            this.treeTabControl.TabIndex = 0;
            // 
            // dataTabPage
            // 
            this.dataTabPage.Controls.Add(this.dataTreeView);
            this.dataTabPage.Location = new System.Drawing.Point(4, 4);
            this.dataTabPage.Name = "dataTabPage";
            this.dataTabPage.Size = new System.Drawing.Size(280, 549);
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
            this.dataTreeView.Name = "dataTreeView";
            this.dataTreeView.RootName = "Datas";
            this.dataTreeView.Size = new System.Drawing.Size(280, 549);
            this.dataTreeView.TabIndex = 0;
            this.dataTreeView.SelecionouAno += new WK.Windows.Forms.DataTreeViewAnoEventHandler(this.dataTreeView_SelecionouAno);
            this.dataTreeView.SelecionouMesAno += new WK.Windows.Forms.DataTreeViewMesAnoEventHandler(this.dataTreeView_SelecionouMesAno);
            this.dataTreeView.SelecionouData += new WK.Windows.Forms.DataTreeViewDataEventHandler(this.dataTreeView_SelecionouData);
            this.dataTreeView.SelecionouElementoRaiz += new System.Windows.Forms.TreeViewEventHandler(this.dataTreeView_SelecionouElementoRaiz);
            // 
            // funcionarioTabPage
            // 
            this.funcionarioTabPage.Controls.Add(this.funcionarioTreeView);
            this.funcionarioTabPage.Location = new System.Drawing.Point(4, 4);
            this.funcionarioTabPage.Name = "funcionarioTabPage";
            this.funcionarioTabPage.Size = new System.Drawing.Size(280, 549);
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
            this.funcionarioTreeView.Ordenar = WK.Radar.Windows.TipoOrdenacaoTreeView.Nenhum;
            this.funcionarioTreeView.Size = new System.Drawing.Size(280, 549);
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
            this.ajudaMenuItem});
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.funcionarioFieldValidator,
            this.inicioFieldValidator,
            this.fimFieldValidator,
            this.historicoFieldValidator});
            // 
            // funcionarioFieldValidator
            // 
            this.funcionarioFieldValidator.ControlToValidate = this.funcionarioSelecaoTextBox;
            this.funcionarioFieldValidator.CustomMessage = false;
            this.funcionarioFieldValidator.Enabled = true;
            this.funcionarioFieldValidator.ErrorMessage = "Ao menos um empregado deve ser informado.";
            // 
            // inicioFieldValidator
            // 
            this.inicioFieldValidator.ControlToValidate = this.dataInicioOcorrenciaTextBox;
            this.inicioFieldValidator.CustomMessage = false;
            this.inicioFieldValidator.Enabled = true;
            this.inicioFieldValidator.ErrorMessage = "Data de início deve ser informada.";
            // 
            // fimFieldValidator
            // 
            this.fimFieldValidator.ControlToValidate = this.dataFimOcorrenciaTextBox;
            this.fimFieldValidator.CustomMessage = false;
            this.fimFieldValidator.Enabled = true;
            this.fimFieldValidator.ErrorMessage = "Data de fim deve ser informada.";
            // 
            // historicoFieldValidator
            // 
            this.historicoFieldValidator.ControlToValidate = this.historicoTextBox;
            this.historicoFieldValidator.CustomMessage = false;
            this.historicoFieldValidator.Enabled = true;
            this.historicoFieldValidator.ErrorMessage = "Motivo deve ser informado.";
            // 
            // marcacoesItensEditor
            // 
            this.marcacoesItensEditor.AdicionarButton = this.adicionarButton;
            this.marcacoesItensEditor.AlterarButton = this.alterarButton;
            this.marcacoesItensEditor.Grid = this.marcacoesWkGrid;
            this.marcacoesItensEditor.RemoverButton = this.removerButton;
            this.marcacoesItensEditor.TipoDadoEdicao = null;
            this.marcacoesItensEditor.Acao += new WK.Windows.Forms.ItensEditorEventHandler(this.marcacoesItensEditor_Acao);
            // 
            // treePanel
            // 
            this.treePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.treePanel.Controls.Add(this.treeTabControl);
            this.treePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.treePanel.Location = new System.Drawing.Point(0, 27);
            this.treePanel.Name = "treePanel";
            this.treePanel.Size = new System.Drawing.Size(292, 579);
            this.treePanel.TabIndex = 2;
            // 
            // dataPanel
            // 
            this.dataPanel.AutoScroll = true;
            this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(480, 190);
            this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPanel.Controls.Add(this.descricaoTextBox);
            this.dataPanel.Controls.Add(this.label6);
            this.dataPanel.Controls.Add(this.funcionariosToolTipLabel);
            this.dataPanel.Controls.Add(this.funcionarioSelecaoTextBox);
            this.dataPanel.Controls.Add(this.label4);
            this.dataPanel.Controls.Add(this.label3);
            this.dataPanel.Controls.Add(this.label2);
            this.dataPanel.Controls.Add(this.label1);
            this.dataPanel.Controls.Add(this.historicoToolTipLabel);
            this.dataPanel.Controls.Add(this.historicoTextBox);
            this.dataPanel.Controls.Add(this.dataFimOcorrenciaTextBox);
            this.dataPanel.Controls.Add(this.dataInicioOcorrenciaTextBox);
            this.dataPanel.Controls.Add(this.marcacoesGroupBox);
            this.dataPanel.Controls.Add(this.acaoLabel);
            this.dataPanel.Controls.Add(this.cancelarButton);
            this.dataPanel.Controls.Add(this.okButton);
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Location = new System.Drawing.Point(295, 147);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(691, 459);
            this.dataPanel.TabIndex = 7;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(986, 628);
            this.radarCommandList.SetCommand(this, null);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.horzSplitter);
            this.Controls.Add(this.ocorrenciasGrid);
            this.Controls.Add(this.vertSplitter);
            this.Controls.Add(this.treePanel);
            this.Controls.Add(this.radarStatusBar);
            this.Controls.Add(this.radarToolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.Text = "MainForm";
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocorrenciasGrid)).EndInit();
            this.marcacoesGroupBox.ResumeLayout(false);
            this.marcacoesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marcacoesWkGrid)).EndInit();
            this.treeTabControl.ResumeLayout(false);
            this.dataTabPage.ResumeLayout(false);
            this.funcionarioTabPage.ResumeLayout(false);
            this.treePanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Both the Sair menu item and the Cancelar button end the whole application, not just this
        /// form.
        /// </summary>
        private void OnSair( object sender, EventArgs e )
        {
            Application.Exit();
        }

        /// <summary>
        /// Only the first record in the event is filled from the screen; the form edits one
        /// occurrence at a time.
        /// </summary>
        private void OnRecuperaRegistros( object sender, RegistroEventArgs e )
        {
            OcorrenciaPonto ocorrencia = (OcorrenciaPonto)e.Registros[0].Editado;
            ocorrencia.Descricao = this.descricaoTextBox.Text;
            ocorrencia.DataInicio = this.dataInicioOcorrenciaTextBox.Data;
            ocorrencia.DataFim = this.dataFimOcorrenciaTextBox.Data;
            ocorrencia.IdHistorico = this.historicoTextBox.IdHistorico;
            // The record's employees come from the selection text box, which may hold several ids.
            ocorrencia.IdsFuncionarios = this.funcionarioSelecaoTextBox.Selecionados.CloneGenericList();
            ocorrencia.Marcacoes = this.listMarcacoes.CloneGenericList();
        }

        private void OnMostraRegistros( object sender, RegistroEventArgs e )
        {
            // Mirror of OnRecuperaRegistros: the same first record supplies every control.
            OcorrenciaPonto ocorrencia = (OcorrenciaPonto)e.Registros[0].Editado;
            this.descricaoTextBox.Text = ocorrencia.Descricao;
            this.dataInicioOcorrenciaTextBox.Data = ocorrencia.DataInicio;
            this.dataFimOcorrenciaTextBox.Data = ocorrencia.DataFim;
            this.historicoTextBox.IdHistorico = ocorrencia.IdHistorico;
            this.funcionarioSelecaoTextBox.Selecionados = ocorrencia.IdsFuncionarios.ToArray();
            this.listMarcacoes = ocorrencia.Marcacoes.CloneGenericList();
            // Rebinds the marks grid to the new list and resets the items editor, so no stale mark
            // from the previous record stays in edit.
            this.OnListaMarcacoesAlterada();
            // For a new record, clearing the grid selection leaves no upper-grid row highlighted,
            // and the cursor goes to the description field.
            if (this.Editor.EmInclusao)
            {
                this.ocorrenciasGrid.Selections.Clear();
                this.SetFocusIn(this.descricaoTextBox);
            }
        }

        /// <summary>
        /// Limits the motivo text box to the default point-history group from the current company's
        /// RH properties.
        /// </summary>
        private void SetGrupoHistoricoPadrao()
        {
            PropriedadesRH propriedadesRH = BaseBiz.LePropriedadesRH(
                RadarInstance.EmpresaAtual);
            this.historicoTextBox.IdGrupo = propriedadesRH.IdGrupoHistoricoPontoPadrao;
        }

        /// <summary>
        /// Prepares the form for a newly initialized company: history group, Biz objects given to
        /// the editor, date tree period, then inclusion mode.
        /// </summary>
        private void OnInicializouEmpresa( object sender, EmpresaEventArgs e )
        {
            this.SetGrupoHistoricoPadrao();

            this.FuncionarioBiz = new FuncionarioBiz(
                e.Empresa);
            this.HistoricoBiz = new HistoricoBiz(
                e.Empresa);

            this.Editor.FuncionarioBiz = FuncionarioBiz;
            this.Editor.HistoricoBiz = HistoricoBiz;
            // The date tree gets the editor's visualization bounds, which are also the clamping
            // limits in dataTreeView_SelecionouAno.
            this.dataTreeView.SetPeriodo(this.Editor.InicioVisualizacao, this.Editor.TerminoVisualizacao);

            var peridosEmpresarial = this.Editor.FilialBiz.GetPeriodosEmpresarial();
            this.dataTreeView.PeriodosEmpresarial = peridosEmpresarial;

            // Leaves the screen ready for a new occurrence once the company is loaded.
            this.Editor.OnInclusao();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // formValidator holds four required-field validators: employee, start date, end date
            // and motivo. If any of them fails, nothing is recovered or saved.
            if (this.formValidator.IsValid)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // Recupera comes before Grava, and OnInclusao afterwards resets the screen for
                    // a new record. The finally restores the cursor even if saving throws.
                    this.Editor.Recupera();
                    this.Editor.Grava();
                    this.Editor.OnInclusao();
                }
                finally
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Rebuilds the submenu each time it is selected, so it matches the grid's current column
        /// configuration, then binds commands to the new items.
        /// </summary>
        private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
        {
            this.exibirConfigurarListaMenuItem.MenuItems.Clear();
            this.ocorrenciasGrid.AdicionaMenuConfiguracao(this.exibirConfigurarListaMenuItem);
            this.radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
        }

        /// <summary>
        /// Fills the two columns that have no MappingName. Each call reads from FuncionarioBiz or
        /// HistoricoBiz, so both must already exist, which means a company must have been
        /// initialized.
        /// </summary>
        private void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            OcorrenciaPonto ocorrencia = (OcorrenciaPonto)e.DataSource;
            if (e.Column == this.empregadosGridColumn)
            {
                // With one id the employee's name is shown. Otherwise the count and the plural
                // description are shown, so three ids give "3 " followed by DescricaoTelaPlural,
                // and zero ids give "0 …".
                if (ocorrencia.IdsFuncionarios.Count() == 1)
                {
                    Funcionario funcionario = this.FuncionarioBiz.Le(ocorrencia.IdsFuncionarios.First());
                    e.Style.Text = funcionario.Nome;
                }
                else
                {
                    e.Style.Text = string.Format("{0} {1}", ocorrencia.IdsFuncionarios.Count(), Funcionario.DescricaoTelaPlural);
                }
            }
            else if (e.Column == this.motivoGridColumn)
            {
                // The motivo column shows the description of the history record read by
                // IdHistorico.
                Historico historico = this.HistoricoBiz.Le(ocorrencia.IdHistorico);
                e.Style.Text = historico.Descricao;
            }
        }

        /// <summary>
        /// Receives every action of marcacoesItensEditor and keeps listMarcacoes, the marks grid
        /// and marcacaoTextBox consistent with it.
        /// </summary>
        private void marcacoesItensEditor_Acao(object source, ItensEditorEventArgs e)
        {
            MarcacaoOcorrencia marcacao = (MarcacaoOcorrencia)e.ObjetoEmEdicao;
            switch (e.Acao)
            {
                case TipoAcaoItensEditor.Incluindo:
                case TipoAcaoItensEditor.Alterando:
                    // Any hour above 23:59:59 is rejected before the list changes. The exception
                    // leaves this handler, so neither the add nor the change happens.
                    if (marcacao.Hora > new Hora(23, 59, 59))
                    {
                        throw new WKConsistenciaException(@"A hora da marcação deve ser menor ou igual a 23:59:59");
                    }
                    if (e.Acao == TipoAcaoItensEditor.Incluindo)
                    {
                        this.listMarcacoes.Add(marcacao);
                    }
                    else
                    {
                        // ItemIndex can index listMarcacoes directly because the grid's data
                        // source is listMarcacoes.ToArray(), which keeps the same order.
                        this.listMarcacoes[e.ItemIndex] = marcacao;
                    }
                    this.OnListaMarcacoesAlterada();
                    if (e.Acao == TipoAcaoItensEditor.Incluindo)
                    {
                        // After an add, the new mark is the last row, so the grid scrolls to
                        // RowCount to show it.
                        this.marcacoesWkGrid.GridControl.ScrollCellInView(this.marcacoesWkGrid.RowCount, 1);
                    }
                    break;
                // Only a WKConsistenciaException from removal is caught and shown as a message;
                // other exceptions pass through.
                case TipoAcaoItensEditor.Removendo:
                    try
                    {
                        this.listMarcacoes.RemoveAt(e.ItemIndex);
                        this.OnListaMarcacoesAlterada();
                    }
                    catch(WKConsistenciaException ex)
                    {
                        ((BaseForm)this.FindForm()).MessageBox(ex.Message);
                    }
                    break;
                // Loads the selected mark's hour into the text box so the user can edit it.
                case TipoAcaoItensEditor.Editando:
                    this.marcacaoTextBox.HoraValue = marcacao.Hora;
                    break;
                // The opposite direction: copies the text box hour into the object being edited.
                case TipoAcaoItensEditor.EditandoFormCarregado:
                    marcacao.Hora = this.marcacaoTextBox.HoraValue;
                    break;
            }
        }

        /// <summary>
        /// The grid is bound to an array built from the list, so every change to listMarcacoes
        /// needs this call before the grid shows it; it also returns the items editor to inclusion.
        /// </summary>
        private void OnListaMarcacoesAlterada()
        {
            this.marcacoesWkGrid.DataSource = this.listMarcacoes.ToArray();
            this.marcacoesWkGrid.Reload();
            this.marcacoesItensEditor.OnInclusao();
        }

        private void marcacoesWkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            var marcacao = (MarcacaoOcorrencia)e.DataSource;
            if (e.Column == this.marcacaoGridColumn)
            {
                // Only hours and minutes are shown, although the validation above compares against
                // a value that includes seconds.
                e.Style.Text = marcacao.Hora.ToStringHorasMinutos();
            }
        }

        /// <summary>
        /// Selecting the employee tree root shows every occurrence in the full visualization
        /// period.
        /// </summary>
        private void funcionarioTreeView_SelecionouElementoRaiz(object sender, TreeViewEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            this.MostraOcorrenciasData(this.Editor.InicioVisualizacao.DataInicial, this.Editor.TerminoVisualizacao.DataFinal);
            Cursor = Cursors.Default;
        }

        private void funcionarioTreeView_SelecionouFuncionario(object sender, FuncionarioTreeViewEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // If no employee comes with the event, the grid keeps its current contents.
            if (e.Funcionario != null)
            {
                this.MostraOcorrenciasFuncionario(e.Funcionario);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The grid updates are wrapped in BeginUpdate and EndUpdate. SetDataSourceFiltro runs
        /// after the editor has loaded the employee's occurrences and before Reload, so the active
        /// filter applies to the new data.
        /// </summary>
        private void MostraOcorrenciasFuncionario(FuncionarioSimplificado funcionario)
        {
            this.ocorrenciasGrid.GridControl.BeginUpdate();
            Editor.MostraOcorrenciasFuncionario(funcionario);
            base.SetDataSourceFiltro();
            this.ocorrenciasGrid.Reload();
            this.ocorrenciasGrid.GridControl.EndUpdate();
        }

        /// <summary>
        /// Same order as MostraOcorrenciasFuncionario, but the editor loads occurrences between two
        /// dates; OnLimpar and the tree handlers all come through here.
        /// </summary>
        public void MostraOcorrenciasData(DateTime inicial, DateTime final)
        {
            this.ocorrenciasGrid.GridControl.BeginUpdate();
            this.Editor.MostraOcorrenciasData(inicial, final);
            base.SetDataSourceFiltro();
            this.ocorrenciasGrid.Reload();
            this.ocorrenciasGrid.GridControl.EndUpdate();
        }

        private void dataTreeView_SelecionouElementoRaiz(object sender, TreeViewEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            this.MostraOcorrenciasData(this.Editor.InicioVisualizacao.DataInicial, this.Editor.TerminoVisualizacao.DataFinal);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Clamps the selected year to the visualization period. With a period from 2023-03-15 to
        /// 2024-06-30, choosing 2023 gives 2023-03-15 to 2023-12-31, and choosing 2024 gives
        /// 2024-01-01 to 2024-06-30.
        /// </summary>
        private void dataTreeView_SelecionouAno(object sender, AnoSelecionadoEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            var inicio = new DateTime(e.Ano, 1, 1);
            // January 1 plus one year minus one day is December 31 of the same year.
            var fim = new DateTime(e.Ano, 1, 1).AddYears(1).AddDays(-1);
            if (this.Editor.InicioVisualizacao.Ano == e.Ano)
            {
                if (this.Editor.InicioVisualizacao.DataInicial > inicio)
                {
                    inicio = this.Editor.InicioVisualizacao.DataInicial;
                }
            }
            if (this.Editor.TerminoVisualizacao.Ano == e.Ano)
            {
                if (this.Editor.TerminoVisualizacao.DataFinal < fim)
                {
                    fim = this.Editor.TerminoVisualizacao.DataFinal;
                }
            }
            this.MostraOcorrenciasData(inicio, fim);
            Cursor = Cursors.Default;
        }

        private void dataTreeView_SelecionouMesAno(object sender, MesAnoSelecionadoEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Covers the whole selected month with no clamping to the period. February 2024 gives
            // 2024-02-01 up to 2024-03-01 minus one day, which is 2024-02-29.
            var inicio = new DateTime((int)e.MesAno.Ano, (int)e.MesAno.Mes, 1);
            var final = new DateTime((int)e.MesAno.Ano, (int)e.MesAno.Mes, 1).AddMonths(1).AddDays(-1);
            this.MostraOcorrenciasData(inicio, final);
            Cursor = Cursors.Default;
        }

        private void dataTreeView_SelecionouData(object sender, DataSelecionadaEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // A single day is passed as both bounds.
            this.MostraOcorrenciasData(e.Data, e.Data);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Registers the five filter fields with their descriptions, filter types and control
        /// names.
        /// </summary>
        public override void AdicionaCamposFiltro()
        {
            // The employee field uses multiple selection, and its matching goes through
            // OnFiltrarFuncs instead of a plain comparison.
            filtroHelper.AdicionaCampo(x => (IComparable)x.Id)
                .ComDescricao(string.Format("{0}", Funcionario.DescricaoTelaUpper))
                .FiltroCustom(OnFiltrarFuncs)
                .ComControl("ocor_func").F4TextBoxSelecaoMultipla
                <FuncionarioSimplificado, FuncionarioTextBoxSelecaoMultipla>(x => x.Id);

            filtroHelper.AdicionaCampo(x => (IComparable)x.IdHistorico)
                .ComDescricao("Motivo: ")
                .ComControl("ocor_mot")
                .F4TextBox<HistoricoTextBox>();

            // Description is filtered by character-count matching through a plain text box.
            filtroHelper.AdicionaCampo(x => x.Descricao)
                .ComDescricao("Descrição: ")
                .ParaFiltragem(TipoFiltro.QuantidadeCaracteres)
                .ComControl("ocor_desc")
                .WKTextBox();

            // Both dates are filtered by comparison through date text boxes.
            filtroHelper.AdicionaCampo(x => (IComparable)x.DataInicio)
                .ComDescricao("Início: ")
                .ParaFiltragem(TipoFiltro.Comparacao)
                .ComControl("ocor_ini")
                .DataTextBox();

            filtroHelper.AdicionaCampo(x => (IComparable)x.DataFim)
                .ComDescricao("Fim: ")
                .ParaFiltragem(TipoFiltro.Comparacao)
                .ComControl("ocor_fim")
                .DataTextBox();
        }

        /// <summary>
        /// Collects the ids of the selected employees and keeps only the occurrences for which
        /// ContemGeneric holds between those ids and the occurrence's IdsFuncionarios.
        /// </summary>
        private static IEnumerable<OcorrenciaPonto> OnFiltrarFuncs(
            object sender, OnFiltrarCustomEventArgs<OcorrenciaPonto> args)
        {
            var ids = args.CampoFiltro.Valores.OfType<FuncionarioSimplificado>().Select(x => x.Id);
            return args.ListaFiltrada.Where(ocorrencia => ids.ContemGeneric(ocorrencia.IdsFuncionarios));
        }
        #region Overrides of RadarFormBase

        /// <summary>
        /// Gives the base form the upper occurrences grid as its main grid.
        /// </summary>
        public override WKGrid WKGrid
        {
            get { return this.ocorrenciasGrid; }
        }

        #endregion
    }
}
