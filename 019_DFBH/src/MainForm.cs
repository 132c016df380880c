/*
 * Edits Banco de Horas records: a grid of saved records on top and a tabbed data panel below,
 * driven by a BancoDeHorasRegistroEditor. When the editor shows a record, the form fills the
 * controls and clones the record's situation list into listSituacoes. The item editor on the
 * Situações tab then edits only that private list. When the editor recovers a record, the form
 * copies the controls, the list, the selected employees and the saldo intervals back into it. The
 * OK button validates, picks which code box may write Codigo, then recovers, saves and restarts in
 * inclusion mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using WK;
using WK.Windows;
using WK.Windows.Forms;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Ponto.Objetos;
using WK.Radar.Windows;
using Validators = WK.Windows.Forms.Validators;

namespace DFBH
{
	/// <summary>
	/// MainForm usada para realizar o cadastro de Banco de Horas
	/// </summary>
	internal sealed class MainForm : RadarMainForm
	{
		#region Componentes
		private RadarStatusBar radarStatusBar;
		private RadarCommandList radarCommandList;
		private RadarToolBar radarToolBar;
		private WKGrid wkGrid;
		private WKSplitter horzSplitter;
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
		private MenuItem arquivoSairMenuItem;
		private MenuItem editarMenuItem;
		private MenuItem editarIncluirMenuItem;
		private MenuItem exibirMenuItem;
		private MenuItem exibirBarraStatusMenuItem;
		private MenuItem separator2MenuItem;
		private MenuItem separadorMenuItem4;
		private MenuItem ajudaMenuItem;
		private MenuItem ajudaAjudaRadarMenuItem;
		private MenuItem ajudaConteudoIndiceMenuItem;
		private MenuItem separator5MenuItem;
		private MenuItem ajudaSobreMenuItem;
		private MenuItem exibirAtualizarMenuItem;
		private MenuItem menuItem2;
		private FormDataBinder formDataBinder;
		private Validators.FormValidator formValidator;
		private MenuItem editarLimparMenuItem;
		private MenuItem exibirBarraFerramentasMenuItem;
		private WKGridColumn codigoGridColumn;
		private WKGridColumn descricaoGridColumn;
		private WKTextBox codigoTextBox;
		private Label label1;
		private Label label2;
		private WKTextBox novoCodigoTextBox;
		private WKTextBox descricaoTextBox;
		private Label label3;
		private WKTextBox limitePeriodoTextBox;
		private TipoPeriodoBancoDeHorasComboBox tipoPeriodoBancoDeHorasComboBox;
		private Label label5;
		private Label label4;
		private GroupBox groupBox1;
		private HoraTextBox limHorasPositivasMes;
		private HoraTextBox limHorasPositivasSemana;
		private HoraTextBox limHorasPositivasDiaNTrab;
		private HoraTextBox limHorasPositivasDiaNormal;
		private Label label7;
		private Label label9;
		private Label label8;
		private Label label6;
		private GroupBox groupBox2;
		private HoraTextBox limHorasNegativasMes;
		private HoraTextBox limHorasNegativasSemana;
		private HoraTextBox limHorasNegativasDiaNormal;
		private Label label11;
		private Label label12;
		private Label label13;
        private WKTabControl wkTabControl1;
        private TabPage principalTabPage;
        private TabPage situacoesTabPage;
        private WKGridColumn tipoPeriodoGridColumn;
        private WKGridColumn limiteGridColumn;
		private WKGrid situacoesGrid;
		private WKGridColumn codSitGridColumn;
		private WKGridColumn descSitGridColumn;
		private WKGridColumn percentCompGridColumn;
		private WKGridColumn percentFolhaGridColumn;
		private WKGridColumn tipoOperacaoGridColumn;
		private TipoOperacaoComboBox tipoOperacaoComboBox;
		private WKValorTextBox percentFolhaDiurnaTextBox;
		private WKValorTextBox percentCompDiurnaTextBox;
		private SituacaoTextBox situacaoTextBox;
		private Label situacaoDescricaoLabel;
		private Label label21;
		private Label label20;
		private Label label17;
		private Label label19;
		private Label label18;
		private Label label16;
		private ItensEditor situacaoItensEditor;
		private Button removerButton;
		private Button alterarButton;
		private Button adicionarButton;
		private IContainer components;
        private DataTextBox dataTextBox1;
        private Label label22;
        private HoraTextBox limSaldoNegativoFimPeriodoPonto;
        private Label label23;
        private TipoDiaSituacaoBancoHorasCheckableTextBox tipoDiaSituacaoBancoHorasCheckableTextBox;
        private Label label24;
        private WKGridColumn tipoDiaGridColumn;
        private Validators.CustomValidator percentuaisCustomValidator;
        private GroupBox groupBox4;
        private CheckBox excedenteGeralIntegradoMensalmenteCheckBox;
        private HoraTextBox limSaldoPositivoFimPeriodoPonto;
        private Label label10;
        private TabPage incidenciaTabPage;
        private DataTextBox inicioVigenciaTextBox;
        private Label label25;
        private DataTextBox fimVigenciaTextBox;
        private Label label26;
        private FuncionarioTextBoxSelecaoMultipla incidenciaFuncionarioTextBox;
        private Label label27;
        private WKToolTipLabel descricaoEmpregadosLabel;
        private WKValorTextBox percentFolhaNoturnaTextBox;
        private WKValorTextBox percentCompNoturnaTextBox;
        private Label label28;
        private Label label29;
        private Label label30;
        private Label label31;
        private WKGridColumn percentCompNoturnoGridColumn;
        private WKGridColumn percentFolhaNoturnoGridColumn;
        private TabPage eSocialTabPage;
        private GroupBox eSocialGroupBox;
        private Label descricaoHNegSaldoAnterioreSocialLabel;
        private Label label33;
        private Label descricaoHSaldoAnterioreSocialLabel;
        private Label label32;
        private Label descricaoHECompensadasLabel;
        private Label descricaoHETrabalhadasLabel;
        private Label label34;
        private Label label35;
        private SituacaoTextBox hExtraordinariasTrabalhadasTextBox;
        private SituacaoTextBox hExtraordinariasCompensadasTextBox;
        private SituacaoTextBox hSaldoAnterioreSocialTextBox;
        private SituacaoTextBox hNegSaldoAnterioreSocialTextBox;
        private CheckBox limiteInferiorIntegradoMensalmenteCheckBox;
        private GroupBox groupBox5;
        private Label label37;
        private Label label39;
        private SituacaoTextBox situacaoAdicionalNoturnoBHTextBox;
        private CheckBox priorizarCompensacaoSaldoNegativoCheckBox;
        private TabPage SaldoTabPage;
        private WKToolTipLabel sitSaldoNegativoToolTipLabel;
        private Label label15;
        private SituacaoTextBox sitSaldoNegativoTextBox;
        private GroupBox zeramentoBancoGroupBox;
        private Label label36;
        private TipoLimiteSaldoBancoDeHorasComboBox tipoLimiteSaldoBancoDeHorasComboBox1;
        private IntervalosSaldoUserControl intervalosSaldoUserControl;
        private WKToolTipLabel sitSaldoPositivoToolTipLabel;
        private Label label14;
        private SituacaoTextBox sitSaldoPositivoTextBox;
        #endregion

        /// <summary>
        /// Editor do registro
        /// </summary>
        internal new BancoDeHorasRegistroEditor Editor
		{
			// The cast always holds because the constructor assigns a BancoDeHorasRegistroEditor
			// to base.Editor before anything else runs.
			get { return (BancoDeHorasRegistroEditor) base.Editor; }
		}

		/// <summary>
		/// Working copy of the situations shown in situacoesGrid. OnMostraRegistros replaces it
		/// with a clone, the item editor edits it, and OnRecuperaRegistros copies its items into
		/// the record.
		/// </summary>
		private List<ItemSituacaoBancoDeHoras> listSituacoes = new List<ItemSituacaoBancoDeHoras>();

		/// <summary>
		/// Construtor
		/// </summary>
		public MainForm()
		{
			// The editor must exist before WKInitializeForm, which hands it to the grid and status
			// bar and subscribes to its events.
			base.Editor = new BancoDeHorasRegistroEditor();

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.WKInitializeForm();

			// Limits the adicional noturno situation box to situations of type Folha.
			var filtroSituacao = new SituacaoFiltro();
			filtroSituacao.AdicionaTipoSituacao(TipoSituacao.Folha);

			this.situacaoAdicionalNoturnoBHTextBox.Filtro = filtroSituacao;

			// The designer leaves TipoDadoEdicao null; situacaoItensEditor_Acao casts
			// ObjetoEmEdicao to ItemSituacaoBancoDeHoras, so this type must match that cast.
			this.situacaoItensEditor.TipoDadoEdicao = typeof(ItemSituacaoBancoDeHoras);

		}

		/// <summary>
		/// Testa se o usuário tem permissão para acessar esta tela.
		/// </summary>
		/// <returns>Retorna o resultado do teste.</returns>
		public override bool PossuiPermissao()
		{
			// Access requires the Ponto module's BancoHoras permission in the company currently
			// open.
			PermissaoAcesso permissaoAcesso = new PermissaoAcesso(Modulo.Ponto, TipoPermissaoPonto.BancoHoras);
			return RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, permissaoAcesso);
		}

		/// <summary>
		/// Inicializa o form
		/// </summary>
		private void WKInitializeForm()
		{
			// filtro desautorizado
			this.radarToolBar.FiltroToolBarButton.Visible = false;
			// Filter and delete are hidden, so no toolbar path offers filtering or deleting.
			this.radarToolBar.ExcluirToolBarButton.Visible = false;

			// atribui o editor ao controle que participa da edição
			this.Editor.StatusBar = this.radarStatusBar;
			this.wkGrid.Editor = this.Editor;
			// These three events connect the form to the editor's cycle: show a record, pull
			// control values into it, react after saving.
			this.Editor.MostraRegistros += new RegistroEventHandler(this.OnMostraRegistros);
			this.Editor.RecuperaRegistros += new RegistroEventHandler(this.OnRecuperaRegistros);
			this.Editor.RegistrosGravados += new RegistroEventHandler(this.OnRegistrosGravados);
			// associa os comandos da commandlist aos itens de menu
			radarCommandList.Grid = this.wkGrid;
            this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, this.radarCommandList.AbreEmpresaCommand);
            this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, this.radarCommandList.FechaEmpresaCommand);
            this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, this.radarCommandList.AtualizarCommand);
            // The action label is bound to a command, so its caption can reflect the editor's
            // mode, starting as "Inclusão".
            this.radarCommandList.SetCommand(this.acaoLabel, this.radarCommandList.AlteracaoConsultaCommand);
            this.radarCommandList.SetCommand(this.editarIncluirMenuItem, this.radarCommandList.IncluirCommand);
            this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, this.radarCommandList.ExibirBarraStatusCommand);
            this.radarCommandList.SetCommand(this.editarLimparMenuItem, this.radarCommandList.LimparCommand);
            this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, this.radarCommandList.SobreCommand);
            this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, this.radarCommandList.AjudaDoRadarCommand);
            this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, this.radarCommandList.ConteudoEIndiceCommand);
            this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, this.radarCommandList.ExibirBarraFerramentasCommand);
            this.radarCommandList.SetCommand(this.arquivoSairMenuItem, this.radarCommandList.SairCommand);

			// The About item's caption is built from the running application's name at startup.
			this.ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;

			// Oculta botões da barra de ferramentas
			this.radarToolBar.SobreToolBarButton.Visible = false;
			this.radarToolBar.LocalizarToolBarButton.Visible = false;
			this.radarToolBar.ImprimirToolBarButton.Visible = false;
			this.radarToolBar.AcoesSeparatorToolBarButton.Visible = false;

			// assina o evento para inicializar a empresa.
			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(this.OnInicializouEmpresa);
            // The employee-incidence page is detached from the tab control, so the user cannot
            // open it. Its controls still exist and are still read and written in
            // OnMostraRegistros and OnRecuperaRegistros.
            wkTabControl1.Controls.Remove(incidenciaTabPage);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components owned by the container are released only on an explicit dispose, not from
			// a finalizer.
			if (disposing)
			{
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
            this.wkGrid = new WK.Windows.Forms.WKGrid();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.descricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoPeriodoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.limiteGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
            this.horzSplitter = new WK.Windows.Forms.WKSplitter();
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.separator2MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.editarMenuItem = new System.Windows.Forms.MenuItem();
            this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            this.separator5MenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.codigoTextBox = new WK.Windows.Forms.WKTextBox();
            this.novoCodigoTextBox = new WK.Windows.Forms.WKTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.descricaoTextBox = new WK.Windows.Forms.WKTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.limitePeriodoTextBox = new WK.Windows.Forms.WKTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.limHorasPositivasMes = new WK.Windows.Forms.HoraTextBox();
            this.limHorasPositivasSemana = new WK.Windows.Forms.HoraTextBox();
            this.limHorasPositivasDiaNTrab = new WK.Windows.Forms.HoraTextBox();
            this.limHorasPositivasDiaNormal = new WK.Windows.Forms.HoraTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.limHorasNegativasMes = new WK.Windows.Forms.HoraTextBox();
            this.limHorasNegativasSemana = new WK.Windows.Forms.HoraTextBox();
            this.limHorasNegativasDiaNormal = new WK.Windows.Forms.HoraTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.wkTabControl1 = new WK.Windows.Forms.WKTabControl();
            this.principalTabPage = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.situacaoAdicionalNoturnoBHTextBox = new WK.Radar.Windows.SituacaoTextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.priorizarCompensacaoSaldoNegativoCheckBox = new System.Windows.Forms.CheckBox();
            this.limiteInferiorIntegradoMensalmenteCheckBox = new System.Windows.Forms.CheckBox();
            this.excedenteGeralIntegradoMensalmenteCheckBox = new System.Windows.Forms.CheckBox();
            this.limSaldoNegativoFimPeriodoPonto = new WK.Windows.Forms.HoraTextBox();
            this.limSaldoPositivoFimPeriodoPonto = new WK.Windows.Forms.HoraTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dataTextBox1 = new WK.Windows.Forms.DataTextBox();
            this.tipoPeriodoBancoDeHorasComboBox = new WK.Radar.Windows.TipoPeriodoBancoDeHorasComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.eSocialTabPage = new System.Windows.Forms.TabPage();
            this.eSocialGroupBox = new System.Windows.Forms.GroupBox();
            this.descricaoHNegSaldoAnterioreSocialLabel = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.descricaoHSaldoAnterioreSocialLabel = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.descricaoHECompensadasLabel = new System.Windows.Forms.Label();
            this.descricaoHETrabalhadasLabel = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.hExtraordinariasTrabalhadasTextBox = new WK.Radar.Windows.SituacaoTextBox();
            this.hExtraordinariasCompensadasTextBox = new WK.Radar.Windows.SituacaoTextBox();
            this.hSaldoAnterioreSocialTextBox = new WK.Radar.Windows.SituacaoTextBox();
            this.hNegSaldoAnterioreSocialTextBox = new WK.Radar.Windows.SituacaoTextBox();
            this.SaldoTabPage = new System.Windows.Forms.TabPage();
            this.sitSaldoPositivoToolTipLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.label14 = new System.Windows.Forms.Label();
            this.zeramentoBancoGroupBox = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.tipoLimiteSaldoBancoDeHorasComboBox1 = new WK.Radar.Windows.TipoLimiteSaldoBancoDeHorasComboBox();
            this.intervalosSaldoUserControl = new DFBH.IntervalosSaldoUserControl();
            this.sitSaldoNegativoToolTipLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.sitSaldoNegativoTextBox = new WK.Radar.Windows.SituacaoTextBox();
            this.sitSaldoPositivoTextBox = new WK.Radar.Windows.SituacaoTextBox();
            this.situacoesTabPage = new System.Windows.Forms.TabPage();
            this.percentFolhaNoturnaTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.percentCompNoturnaTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.tipoDiaSituacaoBancoHorasCheckableTextBox = new WK.Radar.Windows.TipoDiaSituacaoBancoHorasCheckableTextBox();
            this.removerButton = new System.Windows.Forms.Button();
            this.alterarButton = new System.Windows.Forms.Button();
            this.adicionarButton = new System.Windows.Forms.Button();
            this.percentFolhaDiurnaTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.percentCompDiurnaTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.situacaoDescricaoLabel = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.situacoesGrid = new WK.Windows.Forms.WKGrid();
            this.codSitGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.descSitGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.percentCompGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.percentFolhaGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.percentCompNoturnoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.percentFolhaNoturnoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoOperacaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoDiaGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoOperacaoComboBox = new WK.Radar.Windows.TipoOperacaoComboBox();
            this.situacaoTextBox = new WK.Radar.Windows.SituacaoTextBox();
            this.incidenciaTabPage = new System.Windows.Forms.TabPage();
            this.descricaoEmpregadosLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.label27 = new System.Windows.Forms.Label();
            this.incidenciaFuncionarioTextBox = new WK.Radar.Windows.FuncionarioTextBoxSelecaoMultipla();
            this.label26 = new System.Windows.Forms.Label();
            this.fimVigenciaTextBox = new WK.Windows.Forms.DataTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.inicioVigenciaTextBox = new WK.Windows.Forms.DataTextBox();
            this.dataPanel = new System.Windows.Forms.Panel();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.percentuaisCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.situacaoItensEditor = new WK.Windows.Forms.ItensEditor();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.wkTabControl1.SuspendLayout();
            this.principalTabPage.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.eSocialTabPage.SuspendLayout();
            this.eSocialGroupBox.SuspendLayout();
            this.SaldoTabPage.SuspendLayout();
            this.zeramentoBancoGroupBox.SuspendLayout();
            this.situacoesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.situacoesGrid)).BeginInit();
            this.incidenciaTabPage.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // wkGrid
            // 
            this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.wkGrid, null);
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.descricaoGridColumn,
            this.tipoPeriodoGridColumn,
            this.limiteGridColumn});
            this.radarCommandList.SetCommand(this.wkGrid, null);
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkGrid.Location = new System.Drawing.Point(0, 27);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(603, 69);
            this.wkGrid.TabIndex = 2;
            this.wkGrid.TabStop = false;
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.MappingName = "Codigo";
            this.codigoGridColumn.Text = "Código";
            // 
            // descricaoGridColumn
            // 
            this.descricaoGridColumn.MappingName = "Descricao";
            this.descricaoGridColumn.Text = "Descrição";
            // 
            // tipoPeriodoGridColumn
            // 
            this.tipoPeriodoGridColumn.MappingName = "TipoPeriodo";
            this.tipoPeriodoGridColumn.Text = "Período";
            // 
            // limiteGridColumn
            // 
            this.limiteGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.limiteGridColumn.MappingName = "LimitePeriodo";
            this.limiteGridColumn.Text = "Limite";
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
            this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.horzSplitter, null);
            this.radarCommandList.SetCommand(this.horzSplitter, null);
            this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.horzSplitter.Location = new System.Drawing.Point(0, 96);
            this.horzSplitter.Name = "horzSplitter";
            this.horzSplitter.Size = new System.Drawing.Size(603, 3);
            this.horzSplitter.TabIndex = 3;
            this.horzSplitter.TabStop = false;
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.radarToolBar, null);
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(603, 27);
            this.radarToolBar.TabIndex = 0;
            // 
            // radarCommandList
            // 
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // radarStatusBar
            // 
            this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.ExibirFiltro = false;
            this.radarStatusBar.Location = new System.Drawing.Point(0, 695);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(603, 22);
            this.radarStatusBar.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(441, 566);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.cancelarButton.CausesValidation = false;
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(521, 566);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 3;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.OnSair);
            // 
            // acaoLabel
            // 
            this.acaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.acaoLabel, null);
            this.radarCommandList.SetCommand(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(12, 8);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(577, 16);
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
            this.editarLimparMenuItem});
            this.editarMenuItem.Text = "&Editar";
            // 
            // editarIncluirMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarIncluirMenuItem, null);
            this.editarIncluirMenuItem.Index = 0;
            this.editarIncluirMenuItem.Text = "&Incluir";
            // 
            // editarLimparMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarLimparMenuItem, null);
            this.editarLimparMenuItem.Index = 1;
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label1, null);
            this.radarCommandList.SetCommand(this.label1, null);
            this.label1.Location = new System.Drawing.Point(6, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Código:";
            // 
            // codigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.codigoTextBox, null);
            this.codigoTextBox.Location = new System.Drawing.Point(72, 8);
            this.codigoTextBox.MaxLength = 4;
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.Numerico = true;
            this.codigoTextBox.Size = new System.Drawing.Size(88, 20);
            this.codigoTextBox.TabIndex = 1;
            this.codigoTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.codigoTextBox_Validating);
            // 
            // novoCodigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.novoCodigoTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.novoCodigoTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.novoCodigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.novoCodigoTextBox, null);
            this.novoCodigoTextBox.Location = new System.Drawing.Point(247, 8);
            this.novoCodigoTextBox.MaxLength = 4;
            this.novoCodigoTextBox.Name = "novoCodigoTextBox";
            this.novoCodigoTextBox.Numerico = true;
            this.novoCodigoTextBox.Size = new System.Drawing.Size(80, 20);
            this.novoCodigoTextBox.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label2, null);
            this.radarCommandList.SetCommand(this.label2, null);
            this.label2.Location = new System.Drawing.Point(169, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Novo Código:";
            // 
            // descricaoTextBox
            // 
            this.descricaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descricaoTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.descricaoTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.descricaoTextBox, "Descricao");
            this.radarCommandList.SetCommand(this.descricaoTextBox, null);
            this.descricaoTextBox.Location = new System.Drawing.Point(72, 35);
            this.descricaoTextBox.Name = "descricaoTextBox";
            this.descricaoTextBox.Size = new System.Drawing.Size(488, 20);
            this.descricaoTextBox.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label3, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label3, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label3, null);
            this.radarCommandList.SetCommand(this.label3, null);
            this.label3.Location = new System.Drawing.Point(6, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Descrição:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label4, null);
            this.radarCommandList.SetCommand(this.label4, null);
            this.label4.Location = new System.Drawing.Point(6, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Período:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label5, null);
            this.radarCommandList.SetCommand(this.label5, null);
            this.label5.Location = new System.Drawing.Point(169, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Limite:";
            // 
            // limitePeriodoTextBox
            // 
            this.formDataBinder.SetBindActions(this.limitePeriodoTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.limitePeriodoTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.limitePeriodoTextBox, "LimitePeriodo");
            this.radarCommandList.SetCommand(this.limitePeriodoTextBox, null);
            this.limitePeriodoTextBox.Location = new System.Drawing.Point(247, 61);
            this.limitePeriodoTextBox.MaxLength = 3;
            this.limitePeriodoTextBox.Name = "limitePeriodoTextBox";
            this.limitePeriodoTextBox.Numerico = true;
            this.limitePeriodoTextBox.Size = new System.Drawing.Size(80, 20);
            this.limitePeriodoTextBox.TabIndex = 9;
            this.limitePeriodoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox1
            // 
            this.formDataBinder.SetBindActions(this.groupBox1, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.groupBox1, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.groupBox1, null);
            this.radarCommandList.SetCommand(this.groupBox1, null);
            this.groupBox1.Controls.Add(this.limHorasPositivasMes);
            this.groupBox1.Controls.Add(this.limHorasPositivasSemana);
            this.groupBox1.Controls.Add(this.limHorasPositivasDiaNTrab);
            this.groupBox1.Controls.Add(this.limHorasPositivasDiaNormal);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(9, 119);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(271, 126);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Horas Positivas";
            // 
            // limHorasPositivasMes
            // 
            this.formDataBinder.SetBindActions(this.limHorasPositivasMes, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.limHorasPositivasMes, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.limHorasPositivasMes, "LimiteHorasPositivasMes");
            this.radarCommandList.SetCommand(this.limHorasPositivasMes, null);
            this.limHorasPositivasMes.Location = new System.Drawing.Point(220, 97);
            this.limHorasPositivasMes.Mask = "000:00";
            this.limHorasPositivasMes.Name = "limHorasPositivasMes";
            this.limHorasPositivasMes.PromptChar = '0';
            this.limHorasPositivasMes.Size = new System.Drawing.Size(45, 20);
            this.limHorasPositivasMes.TabIndex = 7;
            this.limHorasPositivasMes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.limHorasPositivasMes.Tipo = WK.Windows.Forms.TipoHoraTextBox.Integrada;
            // 
            // limHorasPositivasSemana
            // 
            this.formDataBinder.SetBindActions(this.limHorasPositivasSemana, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.limHorasPositivasSemana, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.limHorasPositivasSemana, "LimiteHorasPositivasSemana");
            this.radarCommandList.SetCommand(this.limHorasPositivasSemana, null);
            this.limHorasPositivasSemana.Location = new System.Drawing.Point(220, 71);
            this.limHorasPositivasSemana.Mask = "000:00";
            this.limHorasPositivasSemana.Name = "limHorasPositivasSemana";
            this.limHorasPositivasSemana.PromptChar = '0';
            this.limHorasPositivasSemana.Size = new System.Drawing.Size(45, 20);
            this.limHorasPositivasSemana.TabIndex = 5;
            this.limHorasPositivasSemana.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.limHorasPositivasSemana.Tipo = WK.Windows.Forms.TipoHoraTextBox.Integrada;
            // 
            // limHorasPositivasDiaNTrab
            // 
            this.formDataBinder.SetBindActions(this.limHorasPositivasDiaNTrab, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.limHorasPositivasDiaNTrab, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.limHorasPositivasDiaNTrab, "LimiteHorasPositivasDiaNaoTrabalhado");
            this.radarCommandList.SetCommand(this.limHorasPositivasDiaNTrab, null);
            this.limHorasPositivasDiaNTrab.Location = new System.Drawing.Point(220, 45);
            this.limHorasPositivasDiaNTrab.Mask = "000:00";
            this.limHorasPositivasDiaNTrab.Name = "limHorasPositivasDiaNTrab";
            this.limHorasPositivasDiaNTrab.PromptChar = '0';
            this.limHorasPositivasDiaNTrab.Size = new System.Drawing.Size(45, 20);
            this.limHorasPositivasDiaNTrab.TabIndex = 3;
            this.limHorasPositivasDiaNTrab.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.limHorasPositivasDiaNTrab.Tipo = WK.Windows.Forms.TipoHoraTextBox.Integrada;
            // 
            // limHorasPositivasDiaNormal
            // 
            this.formDataBinder.SetBindActions(this.limHorasPositivasDiaNormal, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.limHorasPositivasDiaNormal, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.limHorasPositivasDiaNormal, "LimiteHorasPositivasDiaNormal");
            this.radarCommandList.SetCommand(this.limHorasPositivasDiaNormal, null);
            this.limHorasPositivasDiaNormal.Location = new System.Drawing.Point(220, 19);
            this.limHorasPositivasDiaNormal.Mask = "000:00";
            this.limHorasPositivasDiaNormal.Name = "limHorasPositivasDiaNormal";
            this.limHorasPositivasDiaNormal.PromptChar = '0';
            this.limHorasPositivasDiaNormal.Size = new System.Drawing.Size(45, 20);
            this.limHorasPositivasDiaNormal.TabIndex = 1;
            this.limHorasPositivasDiaNormal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.limHorasPositivasDiaNormal.Tipo = WK.Windows.Forms.TipoHoraTextBox.Integrada;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label7, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label7, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label7, null);
            this.radarCommandList.SetCommand(this.label7, null);
            this.label7.Location = new System.Drawing.Point(10, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(175, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Limite Máximo Dia Não Trabalhado:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label9, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label9, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label9, null);
            this.radarCommandList.SetCommand(this.label9, null);
            this.label9.Location = new System.Drawing.Point(10, 104);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(99, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Limite Máximo Mês:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label8, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label8, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label8, null);
            this.radarCommandList.SetCommand(this.label8, null);
            this.label8.Location = new System.Drawing.Point(10, 78);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(118, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Limite Máximo Semana:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label6, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label6, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label6, null);
            this.radarCommandList.SetCommand(this.label6, null);
            this.label6.Location = new System.Drawing.Point(10, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(131, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Limite Máximo Dia Normal:";
            // 
            // groupBox2
            // 
            this.formDataBinder.SetBindActions(this.groupBox2, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.groupBox2, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.groupBox2, null);
            this.radarCommandList.SetCommand(this.groupBox2, null);
            this.groupBox2.Controls.Add(this.limHorasNegativasMes);
            this.groupBox2.Controls.Add(this.limHorasNegativasSemana);
            this.groupBox2.Controls.Add(this.limHorasNegativasDiaNormal);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Location = new System.Drawing.Point(286, 119);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(269, 126);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Horas Negativas";
            // 
            // limHorasNegativasMes
            // 
            this.formDataBinder.SetBindActions(this.limHorasNegativasMes, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.limHorasNegativasMes, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.limHorasNegativasMes, "LimiteHorasNegativasMes");
            this.radarCommandList.SetCommand(this.limHorasNegativasMes, null);
            this.limHorasNegativasMes.Location = new System.Drawing.Point(218, 71);
            this.limHorasNegativasMes.Mask = "000:00";
            this.limHorasNegativasMes.Name = "limHorasNegativasMes";
            this.limHorasNegativasMes.PromptChar = '0';
            this.limHorasNegativasMes.Size = new System.Drawing.Size(45, 20);
            this.limHorasNegativasMes.TabIndex = 7;
            this.limHorasNegativasMes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.limHorasNegativasMes.Tipo = WK.Windows.Forms.TipoHoraTextBox.Integrada;
            // 
            // limHorasNegativasSemana
            // 
            this.formDataBinder.SetBindActions(this.limHorasNegativasSemana, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.limHorasNegativasSemana, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.limHorasNegativasSemana, "LimiteHorasNegativasSemana");
            this.radarCommandList.SetCommand(this.limHorasNegativasSemana, null);
            this.limHorasNegativasSemana.Location = new System.Drawing.Point(218, 45);
            this.limHorasNegativasSemana.Mask = "000:00";
            this.limHorasNegativasSemana.Name = "limHorasNegativasSemana";
            this.limHorasNegativasSemana.PromptChar = '0';
            this.limHorasNegativasSemana.Size = new System.Drawing.Size(45, 20);
            this.limHorasNegativasSemana.TabIndex = 5;
            this.limHorasNegativasSemana.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.limHorasNegativasSemana.Tipo = WK.Windows.Forms.TipoHoraTextBox.Integrada;
            // 
            // limHorasNegativasDiaNormal
            // 
            this.formDataBinder.SetBindActions(this.limHorasNegativasDiaNormal, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.limHorasNegativasDiaNormal, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.limHorasNegativasDiaNormal, "LimiteHorasNegativasDiaNormal");
            this.radarCommandList.SetCommand(this.limHorasNegativasDiaNormal, null);
            this.limHorasNegativasDiaNormal.Location = new System.Drawing.Point(218, 19);
            this.limHorasNegativasDiaNormal.Mask = "000:00";
            this.limHorasNegativasDiaNormal.Name = "limHorasNegativasDiaNormal";
            this.limHorasNegativasDiaNormal.PromptChar = '0';
            this.limHorasNegativasDiaNormal.Size = new System.Drawing.Size(45, 20);
            this.limHorasNegativasDiaNormal.TabIndex = 1;
            this.limHorasNegativasDiaNormal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.limHorasNegativasDiaNormal.Tipo = WK.Windows.Forms.TipoHoraTextBox.Integrada;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label11, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label11, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label11, null);
            this.radarCommandList.SetCommand(this.label11, null);
            this.label11.Location = new System.Drawing.Point(10, 78);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(99, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "Limite Máximo Mês:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label12, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label12, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label12, null);
            this.radarCommandList.SetCommand(this.label12, null);
            this.label12.Location = new System.Drawing.Point(10, 52);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(118, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "Limite Máximo Semana:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label13, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label13, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label13, null);
            this.radarCommandList.SetCommand(this.label13, null);
            this.label13.Location = new System.Drawing.Point(10, 26);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(131, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Limite Máximo Dia Normal:";
            // 
            // wkTabControl1
            // 
            this.wkTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.wkTabControl1, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.wkTabControl1, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.wkTabControl1, null);
            this.radarCommandList.SetCommand(this.wkTabControl1, null);
            this.wkTabControl1.Controls.Add(this.principalTabPage);
            this.wkTabControl1.Controls.Add(this.eSocialTabPage);
            this.wkTabControl1.Controls.Add(this.SaldoTabPage);
            this.wkTabControl1.Controls.Add(this.situacoesTabPage);
            this.wkTabControl1.Controls.Add(this.incidenciaTabPage);
            this.wkTabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.wkTabControl1.Location = new System.Drawing.Point(15, 27);
            this.wkTabControl1.MinimumSize = new System.Drawing.Size(0, 520);
            this.wkTabControl1.Name = "wkTabControl1";
            this.wkTabControl1.SelectedIndex = 0;
            this.wkTabControl1.Size = new System.Drawing.Size(574, 533);
            this.wkTabControl1.TabIndex = 1;
            // 
            // principalTabPage
            // 
            this.principalTabPage.Controls.Add(this.groupBox5);
            this.principalTabPage.Controls.Add(this.groupBox4);
            this.principalTabPage.Controls.Add(this.dataTextBox1);
            this.principalTabPage.Controls.Add(this.codigoTextBox);
            this.principalTabPage.Controls.Add(this.groupBox2);
            this.principalTabPage.Controls.Add(this.label1);
            this.principalTabPage.Controls.Add(this.groupBox1);
            this.principalTabPage.Controls.Add(this.novoCodigoTextBox);
            this.principalTabPage.Controls.Add(this.limitePeriodoTextBox);
            this.principalTabPage.Controls.Add(this.label2);
            this.principalTabPage.Controls.Add(this.tipoPeriodoBancoDeHorasComboBox);
            this.principalTabPage.Controls.Add(this.descricaoTextBox);
            this.principalTabPage.Controls.Add(this.label22);
            this.principalTabPage.Controls.Add(this.label5);
            this.principalTabPage.Controls.Add(this.label3);
            this.principalTabPage.Controls.Add(this.label4);
            this.principalTabPage.Location = new System.Drawing.Point(4, 22);
            this.principalTabPage.Name = "principalTabPage";
            this.principalTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.principalTabPage.Size = new System.Drawing.Size(566, 507);
            this.principalTabPage.TabIndex = 0;
            this.principalTabPage.Text = "Principal";
            this.principalTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.formDataBinder.SetBindActions(this.groupBox5, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.groupBox5, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.groupBox5, null);
            this.radarCommandList.SetCommand(this.groupBox5, null);
            this.groupBox5.Controls.Add(this.label37);
            this.groupBox5.Controls.Add(this.label39);
            this.groupBox5.Controls.Add(this.situacaoAdicionalNoturnoBHTextBox);
            this.groupBox5.Location = new System.Drawing.Point(9, 354);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(546, 50);
            this.groupBox5.TabIndex = 16;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Adicional Noturno s/ H.E. Banco de Horas";
            // 
            // label37
            // 
            this.label37.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.label37, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label37, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label37, null);
            this.radarCommandList.SetCommand(this.label37, null);
            this.label37.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label37.Location = new System.Drawing.Point(157, 27);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(383, 13);
            this.label37.TabIndex = 2;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label39, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label39, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label39, null);
            this.radarCommandList.SetCommand(this.label39, null);
            this.label39.Location = new System.Drawing.Point(10, 27);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(52, 13);
            this.label39.TabIndex = 0;
            this.label39.Text = "Situação:";
            // 
            // situacaoAdicionalNoturnoBHTextBox
            // 
            this.formDataBinder.SetBindActions(this.situacaoAdicionalNoturnoBHTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.situacaoAdicionalNoturnoBHTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.situacaoAdicionalNoturnoBHTextBox, "IdSituacaoAdicionalNoturnoBH");
            this.radarCommandList.SetCommand(this.situacaoAdicionalNoturnoBHTextBox, null);
            this.situacaoAdicionalNoturnoBHTextBox.DescricaoLabel = this.label37;
            this.situacaoAdicionalNoturnoBHTextBox.GeneroMasculino = true;
            this.situacaoAdicionalNoturnoBHTextBox.Location = new System.Drawing.Point(69, 20);
            this.situacaoAdicionalNoturnoBHTextBox.MaxLength = 3;
            this.situacaoAdicionalNoturnoBHTextBox.Name = "situacaoAdicionalNoturnoBHTextBox";
            this.situacaoAdicionalNoturnoBHTextBox.Numerico = true;
            this.situacaoAdicionalNoturnoBHTextBox.Size = new System.Drawing.Size(82, 20);
            this.situacaoAdicionalNoturnoBHTextBox.TabIndex = 1;
            this.situacaoAdicionalNoturnoBHTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox4
            // 
            this.formDataBinder.SetBindActions(this.groupBox4, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.groupBox4, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.groupBox4, null);
            this.radarCommandList.SetCommand(this.groupBox4, null);
            this.groupBox4.Controls.Add(this.priorizarCompensacaoSaldoNegativoCheckBox);
            this.groupBox4.Controls.Add(this.limiteInferiorIntegradoMensalmenteCheckBox);
            this.groupBox4.Controls.Add(this.excedenteGeralIntegradoMensalmenteCheckBox);
            this.groupBox4.Controls.Add(this.limSaldoNegativoFimPeriodoPonto);
            this.groupBox4.Controls.Add(this.limSaldoPositivoFimPeriodoPonto);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Location = new System.Drawing.Point(9, 251);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(546, 98);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Saldo Fim do Período Ponto";
            // 
            // priorizarCompensacaoSaldoNegativoCheckBox
            // 
            this.priorizarCompensacaoSaldoNegativoCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.priorizarCompensacaoSaldoNegativoCheckBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.priorizarCompensacaoSaldoNegativoCheckBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.priorizarCompensacaoSaldoNegativoCheckBox, "PriorizarCompensacaoSaldoNegativo");
            this.radarCommandList.SetCommand(this.priorizarCompensacaoSaldoNegativoCheckBox, null);
            this.priorizarCompensacaoSaldoNegativoCheckBox.Enabled = false;
            this.priorizarCompensacaoSaldoNegativoCheckBox.Location = new System.Drawing.Point(287, 73);
            this.priorizarCompensacaoSaldoNegativoCheckBox.Name = "priorizarCompensacaoSaldoNegativoCheckBox";
            this.priorizarCompensacaoSaldoNegativoCheckBox.Size = new System.Drawing.Size(220, 17);
            this.priorizarCompensacaoSaldoNegativoCheckBox.TabIndex = 6;
            this.priorizarCompensacaoSaldoNegativoCheckBox.Text = "Priorizar compensação de saldo negativo";
            this.priorizarCompensacaoSaldoNegativoCheckBox.UseVisualStyleBackColor = true;
            // 
            // limiteInferiorIntegradoMensalmenteCheckBox
            // 
            this.limiteInferiorIntegradoMensalmenteCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.limiteInferiorIntegradoMensalmenteCheckBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.limiteInferiorIntegradoMensalmenteCheckBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.limiteInferiorIntegradoMensalmenteCheckBox, "LevarLimiteGeralParaFolhaMensalmente");
            this.radarCommandList.SetCommand(this.limiteInferiorIntegradoMensalmenteCheckBox, null);
            this.limiteInferiorIntegradoMensalmenteCheckBox.Location = new System.Drawing.Point(13, 73);
            this.limiteInferiorIntegradoMensalmenteCheckBox.Name = "limiteInferiorIntegradoMensalmenteCheckBox";
            this.limiteInferiorIntegradoMensalmenteCheckBox.Size = new System.Drawing.Size(257, 17);
            this.limiteInferiorIntegradoMensalmenteCheckBox.TabIndex = 5;
            this.limiteInferiorIntegradoMensalmenteCheckBox.Text = "Horas inferiores ao limite integradas mensalmente";
            this.limiteInferiorIntegradoMensalmenteCheckBox.UseVisualStyleBackColor = true;
            this.limiteInferiorIntegradoMensalmenteCheckBox.CheckedChanged += new System.EventHandler(this.limiteInferiorIntegradoMensalmenteCheckBox_CheckedChanged);
            // 
            // excedenteGeralIntegradoMensalmenteCheckBox
            // 
            this.excedenteGeralIntegradoMensalmenteCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.excedenteGeralIntegradoMensalmenteCheckBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.excedenteGeralIntegradoMensalmenteCheckBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.excedenteGeralIntegradoMensalmenteCheckBox, "LevarExcedenteGeralParaFolhaMensalmente");
            this.radarCommandList.SetCommand(this.excedenteGeralIntegradoMensalmenteCheckBox, null);
            this.excedenteGeralIntegradoMensalmenteCheckBox.Location = new System.Drawing.Point(13, 50);
            this.excedenteGeralIntegradoMensalmenteCheckBox.Name = "excedenteGeralIntegradoMensalmenteCheckBox";
            this.excedenteGeralIntegradoMensalmenteCheckBox.Size = new System.Drawing.Size(270, 17);
            this.excedenteGeralIntegradoMensalmenteCheckBox.TabIndex = 4;
            this.excedenteGeralIntegradoMensalmenteCheckBox.Text = "Horas excedentes ao limite integradas mensalmente";
            this.excedenteGeralIntegradoMensalmenteCheckBox.UseVisualStyleBackColor = true;
            this.excedenteGeralIntegradoMensalmenteCheckBox.CheckedChanged += new System.EventHandler(this.excedenteGeralIntegradoMensalmenteCheckBox_CheckedChanged);
            // 
            // limSaldoNegativoFimPeriodoPonto
            // 
            this.formDataBinder.SetBindActions(this.limSaldoNegativoFimPeriodoPonto, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.limSaldoNegativoFimPeriodoPonto, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.limSaldoNegativoFimPeriodoPonto, "LimiteSaldoNegativoFimPeriodoPonto");
            this.radarCommandList.SetCommand(this.limSaldoNegativoFimPeriodoPonto, null);
            this.limSaldoNegativoFimPeriodoPonto.Location = new System.Drawing.Point(495, 19);
            this.limSaldoNegativoFimPeriodoPonto.Mask = "000:00";
            this.limSaldoNegativoFimPeriodoPonto.Name = "limSaldoNegativoFimPeriodoPonto";
            this.limSaldoNegativoFimPeriodoPonto.PromptChar = '0';
            this.limSaldoNegativoFimPeriodoPonto.Size = new System.Drawing.Size(45, 20);
            this.limSaldoNegativoFimPeriodoPonto.TabIndex = 3;
            this.limSaldoNegativoFimPeriodoPonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.limSaldoNegativoFimPeriodoPonto.Tipo = WK.Windows.Forms.TipoHoraTextBox.Integrada;
            // 
            // limSaldoPositivoFimPeriodoPonto
            // 
            this.formDataBinder.SetBindActions(this.limSaldoPositivoFimPeriodoPonto, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.limSaldoPositivoFimPeriodoPonto, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.limSaldoPositivoFimPeriodoPonto, "LimiteSaldoPositivoFimPeriodoPonto");
            this.radarCommandList.SetCommand(this.limSaldoPositivoFimPeriodoPonto, null);
            this.limSaldoPositivoFimPeriodoPonto.Location = new System.Drawing.Point(220, 19);
            this.limSaldoPositivoFimPeriodoPonto.Mask = "000:00";
            this.limSaldoPositivoFimPeriodoPonto.Name = "limSaldoPositivoFimPeriodoPonto";
            this.limSaldoPositivoFimPeriodoPonto.PromptChar = '0';
            this.limSaldoPositivoFimPeriodoPonto.Size = new System.Drawing.Size(45, 20);
            this.limSaldoPositivoFimPeriodoPonto.TabIndex = 1;
            this.limSaldoPositivoFimPeriodoPonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.limSaldoPositivoFimPeriodoPonto.Tipo = WK.Windows.Forms.TipoHoraTextBox.Integrada;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label23, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label23, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label23, null);
            this.radarCommandList.SetCommand(this.label23, null);
            this.label23.Location = new System.Drawing.Point(287, 26);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(122, 13);
            this.label23.TabIndex = 2;
            this.label23.Text = "Limite Máximo Negativo:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label10, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label10, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label10, null);
            this.radarCommandList.SetCommand(this.label10, null);
            this.label10.Location = new System.Drawing.Point(10, 26);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(116, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Limite Máximo Positivo:";
            // 
            // dataTextBox1
            // 
            this.formDataBinder.SetBindActions(this.dataTextBox1, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.dataTextBox1, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.dataTextBox1, "DataBase");
            this.radarCommandList.SetCommand(this.dataTextBox1, null);
            this.dataTextBox1.Location = new System.Drawing.Point(72, 88);
            this.dataTextBox1.Name = "dataTextBox1";
            this.dataTextBox1.Size = new System.Drawing.Size(88, 20);
            this.dataTextBox1.TabIndex = 11;
            this.dataTextBox1.Text = "00/00/0000";
            // 
            // tipoPeriodoBancoDeHorasComboBox
            // 
            this.tipoPeriodoBancoDeHorasComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoPeriodoBancoDeHorasComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoPeriodoBancoDeHorasComboBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.tipoPeriodoBancoDeHorasComboBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.tipoPeriodoBancoDeHorasComboBox, "TipoPeriodo");
            this.radarCommandList.SetCommand(this.tipoPeriodoBancoDeHorasComboBox, null);
            this.tipoPeriodoBancoDeHorasComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoPeriodoBancoDeHorasComboBox.Filtro = new string[0];
            this.tipoPeriodoBancoDeHorasComboBox.FormattingEnabled = true;
            this.tipoPeriodoBancoDeHorasComboBox.Location = new System.Drawing.Point(72, 61);
            this.tipoPeriodoBancoDeHorasComboBox.Name = "tipoPeriodoBancoDeHorasComboBox";
            this.tipoPeriodoBancoDeHorasComboBox.Size = new System.Drawing.Size(88, 21);
            this.tipoPeriodoBancoDeHorasComboBox.TabIndex = 7;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label22, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label22, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label22, null);
            this.radarCommandList.SetCommand(this.label22, null);
            this.label22.Location = new System.Drawing.Point(6, 95);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(60, 13);
            this.label22.TabIndex = 10;
            this.label22.Text = "Data Base:";
            // 
            // eSocialTabPage
            // 
            this.eSocialTabPage.Controls.Add(this.eSocialGroupBox);
            this.eSocialTabPage.Location = new System.Drawing.Point(4, 22);
            this.eSocialTabPage.Name = "eSocialTabPage";
            this.eSocialTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.eSocialTabPage.Size = new System.Drawing.Size(566, 507);
            this.eSocialTabPage.TabIndex = 3;
            this.eSocialTabPage.Text = "eSocial";
            this.eSocialTabPage.UseVisualStyleBackColor = true;
            // 
            // eSocialGroupBox
            // 
            this.formDataBinder.SetBindActions(this.eSocialGroupBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.eSocialGroupBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.eSocialGroupBox, null);
            this.radarCommandList.SetCommand(this.eSocialGroupBox, null);
            this.eSocialGroupBox.Controls.Add(this.descricaoHNegSaldoAnterioreSocialLabel);
            this.eSocialGroupBox.Controls.Add(this.label33);
            this.eSocialGroupBox.Controls.Add(this.descricaoHSaldoAnterioreSocialLabel);
            this.eSocialGroupBox.Controls.Add(this.label32);
            this.eSocialGroupBox.Controls.Add(this.descricaoHECompensadasLabel);
            this.eSocialGroupBox.Controls.Add(this.descricaoHETrabalhadasLabel);
            this.eSocialGroupBox.Controls.Add(this.label34);
            this.eSocialGroupBox.Controls.Add(this.label35);
            this.eSocialGroupBox.Controls.Add(this.hExtraordinariasTrabalhadasTextBox);
            this.eSocialGroupBox.Controls.Add(this.hExtraordinariasCompensadasTextBox);
            this.eSocialGroupBox.Controls.Add(this.hSaldoAnterioreSocialTextBox);
            this.eSocialGroupBox.Controls.Add(this.hNegSaldoAnterioreSocialTextBox);
            this.eSocialGroupBox.Location = new System.Drawing.Point(6, 6);
            this.eSocialGroupBox.Name = "eSocialGroupBox";
            this.eSocialGroupBox.Size = new System.Drawing.Size(546, 130);
            this.eSocialGroupBox.TabIndex = 18;
            this.eSocialGroupBox.TabStop = false;
            this.eSocialGroupBox.Text = "eSocial:";
            // 
            // descricaoHNegSaldoAnterioreSocialLabel
            // 
            this.descricaoHNegSaldoAnterioreSocialLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descricaoHNegSaldoAnterioreSocialLabel, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.descricaoHNegSaldoAnterioreSocialLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.descricaoHNegSaldoAnterioreSocialLabel, null);
            this.radarCommandList.SetCommand(this.descricaoHNegSaldoAnterioreSocialLabel, null);
            this.descricaoHNegSaldoAnterioreSocialLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descricaoHNegSaldoAnterioreSocialLabel.Location = new System.Drawing.Point(261, 104);
            this.descricaoHNegSaldoAnterioreSocialLabel.Name = "descricaoHNegSaldoAnterioreSocialLabel";
            this.descricaoHNegSaldoAnterioreSocialLabel.Size = new System.Drawing.Size(265, 13);
            this.descricaoHNegSaldoAnterioreSocialLabel.TabIndex = 11;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label33, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label33, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label33, null);
            this.radarCommandList.SetCommand(this.label33, null);
            this.label33.Location = new System.Drawing.Point(10, 104);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(168, 13);
            this.label33.TabIndex = 9;
            this.label33.Text = "H. Neg. Saldo anterior ao eSocial:";
            // 
            // descricaoHSaldoAnterioreSocialLabel
            // 
            this.descricaoHSaldoAnterioreSocialLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descricaoHSaldoAnterioreSocialLabel, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.descricaoHSaldoAnterioreSocialLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.descricaoHSaldoAnterioreSocialLabel, null);
            this.radarCommandList.SetCommand(this.descricaoHSaldoAnterioreSocialLabel, null);
            this.descricaoHSaldoAnterioreSocialLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descricaoHSaldoAnterioreSocialLabel.Location = new System.Drawing.Point(261, 78);
            this.descricaoHSaldoAnterioreSocialLabel.Name = "descricaoHSaldoAnterioreSocialLabel";
            this.descricaoHSaldoAnterioreSocialLabel.Size = new System.Drawing.Size(265, 13);
            this.descricaoHSaldoAnterioreSocialLabel.TabIndex = 8;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label32, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label32, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label32, null);
            this.radarCommandList.SetCommand(this.label32, null);
            this.label32.Location = new System.Drawing.Point(10, 77);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(166, 13);
            this.label32.TabIndex = 6;
            this.label32.Text = "H. Pos. Saldo anterior ao eSocial:";
            // 
            // descricaoHECompensadasLabel
            // 
            this.descricaoHECompensadasLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descricaoHECompensadasLabel, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.descricaoHECompensadasLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.descricaoHECompensadasLabel, null);
            this.radarCommandList.SetCommand(this.descricaoHECompensadasLabel, null);
            this.descricaoHECompensadasLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descricaoHECompensadasLabel.Location = new System.Drawing.Point(261, 52);
            this.descricaoHECompensadasLabel.Name = "descricaoHECompensadasLabel";
            this.descricaoHECompensadasLabel.Size = new System.Drawing.Size(263, 13);
            this.descricaoHECompensadasLabel.TabIndex = 5;
            // 
            // descricaoHETrabalhadasLabel
            // 
            this.descricaoHETrabalhadasLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descricaoHETrabalhadasLabel, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.descricaoHETrabalhadasLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.descricaoHETrabalhadasLabel, null);
            this.radarCommandList.SetCommand(this.descricaoHETrabalhadasLabel, null);
            this.descricaoHETrabalhadasLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descricaoHETrabalhadasLabel.Location = new System.Drawing.Point(261, 26);
            this.descricaoHETrabalhadasLabel.Name = "descricaoHETrabalhadasLabel";
            this.descricaoHETrabalhadasLabel.Size = new System.Drawing.Size(265, 13);
            this.descricaoHETrabalhadasLabel.TabIndex = 2;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label34, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label34, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label34, null);
            this.radarCommandList.SetCommand(this.label34, null);
            this.label34.Location = new System.Drawing.Point(10, 52);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(163, 13);
            this.label34.TabIndex = 3;
            this.label34.Text = "H. Extraordinárias Compensadas:";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label35, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label35, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label35, null);
            this.radarCommandList.SetCommand(this.label35, null);
            this.label35.Location = new System.Drawing.Point(10, 26);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(155, 13);
            this.label35.TabIndex = 0;
            this.label35.Text = "H. Extraordinárias Trabalhadas:";
            // 
            // hExtraordinariasTrabalhadasTextBox
            // 
            this.formDataBinder.SetBindActions(this.hExtraordinariasTrabalhadasTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.hExtraordinariasTrabalhadasTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.hExtraordinariasTrabalhadasTextBox, "IdSituacaoHorasExtraordinariasTrabalhadas");
            this.radarCommandList.SetCommand(this.hExtraordinariasTrabalhadasTextBox, null);
            this.hExtraordinariasTrabalhadasTextBox.DescricaoLabel = this.descricaoHETrabalhadasLabel;
            this.hExtraordinariasTrabalhadasTextBox.GeneroMasculino = true;
            this.hExtraordinariasTrabalhadasTextBox.Location = new System.Drawing.Point(191, 19);
            this.hExtraordinariasTrabalhadasTextBox.MaxLength = 3;
            this.hExtraordinariasTrabalhadasTextBox.Name = "hExtraordinariasTrabalhadasTextBox";
            this.hExtraordinariasTrabalhadasTextBox.Numerico = true;
            this.hExtraordinariasTrabalhadasTextBox.Size = new System.Drawing.Size(64, 20);
            this.hExtraordinariasTrabalhadasTextBox.TabIndex = 1;
            this.hExtraordinariasTrabalhadasTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // hExtraordinariasCompensadasTextBox
            // 
            this.formDataBinder.SetBindActions(this.hExtraordinariasCompensadasTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.hExtraordinariasCompensadasTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.hExtraordinariasCompensadasTextBox, "IdSituacaoHorasExtraordinariasCompensadas");
            this.radarCommandList.SetCommand(this.hExtraordinariasCompensadasTextBox, null);
            this.hExtraordinariasCompensadasTextBox.DescricaoLabel = this.descricaoHECompensadasLabel;
            this.hExtraordinariasCompensadasTextBox.GeneroMasculino = true;
            this.hExtraordinariasCompensadasTextBox.Location = new System.Drawing.Point(191, 45);
            this.hExtraordinariasCompensadasTextBox.MaxLength = 3;
            this.hExtraordinariasCompensadasTextBox.Name = "hExtraordinariasCompensadasTextBox";
            this.hExtraordinariasCompensadasTextBox.Numerico = true;
            this.hExtraordinariasCompensadasTextBox.Size = new System.Drawing.Size(64, 20);
            this.hExtraordinariasCompensadasTextBox.TabIndex = 4;
            this.hExtraordinariasCompensadasTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // hSaldoAnterioreSocialTextBox
            // 
            this.formDataBinder.SetBindActions(this.hSaldoAnterioreSocialTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.hSaldoAnterioreSocialTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.hSaldoAnterioreSocialTextBox, "IdSituacaoHorasSaldoAnterioreSocial");
            this.radarCommandList.SetCommand(this.hSaldoAnterioreSocialTextBox, null);
            this.hSaldoAnterioreSocialTextBox.DescricaoLabel = this.descricaoHSaldoAnterioreSocialLabel;
            this.hSaldoAnterioreSocialTextBox.GeneroMasculino = true;
            this.hSaldoAnterioreSocialTextBox.Location = new System.Drawing.Point(191, 71);
            this.hSaldoAnterioreSocialTextBox.MaxLength = 3;
            this.hSaldoAnterioreSocialTextBox.Name = "hSaldoAnterioreSocialTextBox";
            this.hSaldoAnterioreSocialTextBox.Numerico = true;
            this.hSaldoAnterioreSocialTextBox.Size = new System.Drawing.Size(64, 20);
            this.hSaldoAnterioreSocialTextBox.TabIndex = 7;
            this.hSaldoAnterioreSocialTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // hNegSaldoAnterioreSocialTextBox
            // 
            this.formDataBinder.SetBindActions(this.hNegSaldoAnterioreSocialTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.hNegSaldoAnterioreSocialTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.hNegSaldoAnterioreSocialTextBox, "IdSituacaoHorasNegativasSaldoAnterioreSocial");
            this.radarCommandList.SetCommand(this.hNegSaldoAnterioreSocialTextBox, null);
            this.hNegSaldoAnterioreSocialTextBox.DescricaoLabel = this.descricaoHNegSaldoAnterioreSocialLabel;
            this.hNegSaldoAnterioreSocialTextBox.GeneroMasculino = true;
            this.hNegSaldoAnterioreSocialTextBox.Location = new System.Drawing.Point(191, 97);
            this.hNegSaldoAnterioreSocialTextBox.MaxLength = 3;
            this.hNegSaldoAnterioreSocialTextBox.Name = "hNegSaldoAnterioreSocialTextBox";
            this.hNegSaldoAnterioreSocialTextBox.Numerico = true;
            this.hNegSaldoAnterioreSocialTextBox.Size = new System.Drawing.Size(64, 20);
            this.hNegSaldoAnterioreSocialTextBox.TabIndex = 10;
            this.hNegSaldoAnterioreSocialTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // SaldoTabPage
            // 
            this.SaldoTabPage.Controls.Add(this.sitSaldoPositivoToolTipLabel);
            this.SaldoTabPage.Controls.Add(this.label14);
            this.SaldoTabPage.Controls.Add(this.zeramentoBancoGroupBox);
            this.SaldoTabPage.Controls.Add(this.sitSaldoNegativoToolTipLabel);
            this.SaldoTabPage.Controls.Add(this.label15);
            this.SaldoTabPage.Controls.Add(this.sitSaldoNegativoTextBox);
            this.SaldoTabPage.Controls.Add(this.sitSaldoPositivoTextBox);
            this.SaldoTabPage.Location = new System.Drawing.Point(4, 22);
            this.SaldoTabPage.Name = "SaldoTabPage";
            this.SaldoTabPage.Size = new System.Drawing.Size(566, 507);
            this.SaldoTabPage.TabIndex = 4;
            this.SaldoTabPage.Text = "Saldo";
            this.SaldoTabPage.UseVisualStyleBackColor = true;
            // 
            // sitSaldoPositivoToolTipLabel
            // 
            this.sitSaldoPositivoToolTipLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.sitSaldoPositivoToolTipLabel, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.sitSaldoPositivoToolTipLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.sitSaldoPositivoToolTipLabel, null);
            this.radarCommandList.SetCommand(this.sitSaldoPositivoToolTipLabel, null);
            this.sitSaldoPositivoToolTipLabel.Location = new System.Drawing.Point(156, 13);
            this.sitSaldoPositivoToolTipLabel.Name = "sitSaldoPositivoToolTipLabel";
            this.sitSaldoPositivoToolTipLabel.Size = new System.Drawing.Size(0, 13);
            this.sitSaldoPositivoToolTipLabel.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label14, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label14, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label14, null);
            this.radarCommandList.SetCommand(this.label14, null);
            this.label14.Location = new System.Drawing.Point(10, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 13);
            this.label14.TabIndex = 1;
            this.label14.Text = "Positivo:";
            // 
            // zeramentoBancoGroupBox
            // 
            this.zeramentoBancoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.zeramentoBancoGroupBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.zeramentoBancoGroupBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.zeramentoBancoGroupBox, null);
            this.radarCommandList.SetCommand(this.zeramentoBancoGroupBox, null);
            this.zeramentoBancoGroupBox.Controls.Add(this.label36);
            this.zeramentoBancoGroupBox.Controls.Add(this.tipoLimiteSaldoBancoDeHorasComboBox1);
            this.zeramentoBancoGroupBox.Controls.Add(this.intervalosSaldoUserControl);
            this.zeramentoBancoGroupBox.Location = new System.Drawing.Point(3, 71);
            this.zeramentoBancoGroupBox.Name = "zeramentoBancoGroupBox";
            this.zeramentoBancoGroupBox.Size = new System.Drawing.Size(560, 307);
            this.zeramentoBancoGroupBox.TabIndex = 7;
            this.zeramentoBancoGroupBox.TabStop = false;
            this.zeramentoBancoGroupBox.Text = "Zeramento Banco";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label36, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label36, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label36, null);
            this.radarCommandList.SetCommand(this.label36, null);
            this.label36.Location = new System.Drawing.Point(7, 27);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(100, 13);
            this.label36.TabIndex = 1;
            this.label36.Text = "Proporcionalização:";
            // 
            // tipoLimiteSaldoBancoDeHorasComboBox1
            // 
            this.tipoLimiteSaldoBancoDeHorasComboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoLimiteSaldoBancoDeHorasComboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoLimiteSaldoBancoDeHorasComboBox1, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.tipoLimiteSaldoBancoDeHorasComboBox1, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.tipoLimiteSaldoBancoDeHorasComboBox1, "TipoLimiteSaldoBancoDeHoras");
            this.radarCommandList.SetCommand(this.tipoLimiteSaldoBancoDeHorasComboBox1, null);
            this.tipoLimiteSaldoBancoDeHorasComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoLimiteSaldoBancoDeHorasComboBox1.Filtro = new string[0];
            this.tipoLimiteSaldoBancoDeHorasComboBox1.FormattingEnabled = true;
            this.tipoLimiteSaldoBancoDeHorasComboBox1.Location = new System.Drawing.Point(113, 24);
            this.tipoLimiteSaldoBancoDeHorasComboBox1.Name = "tipoLimiteSaldoBancoDeHorasComboBox1";
            this.tipoLimiteSaldoBancoDeHorasComboBox1.Size = new System.Drawing.Size(230, 21);
            this.tipoLimiteSaldoBancoDeHorasComboBox1.TabIndex = 2;
            // 
            // intervalosSaldoUserControl
            // 
            this.intervalosSaldoUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.intervalosSaldoUserControl, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.intervalosSaldoUserControl, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.intervalosSaldoUserControl, null);
            this.radarCommandList.SetCommand(this.intervalosSaldoUserControl, null);
            this.intervalosSaldoUserControl.Location = new System.Drawing.Point(6, 57);
            this.intervalosSaldoUserControl.Name = "intervalosSaldoUserControl";
            this.intervalosSaldoUserControl.Size = new System.Drawing.Size(548, 244);
            this.intervalosSaldoUserControl.TabIndex = 3;
            // 
            // sitSaldoNegativoToolTipLabel
            // 
            this.sitSaldoNegativoToolTipLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.sitSaldoNegativoToolTipLabel, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.sitSaldoNegativoToolTipLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.sitSaldoNegativoToolTipLabel, null);
            this.radarCommandList.SetCommand(this.sitSaldoNegativoToolTipLabel, null);
            this.sitSaldoNegativoToolTipLabel.Location = new System.Drawing.Point(156, 40);
            this.sitSaldoNegativoToolTipLabel.Name = "sitSaldoNegativoToolTipLabel";
            this.sitSaldoNegativoToolTipLabel.Size = new System.Drawing.Size(0, 13);
            this.sitSaldoNegativoToolTipLabel.TabIndex = 6;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label15, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label15, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label15, null);
            this.radarCommandList.SetCommand(this.label15, null);
            this.label15.Location = new System.Drawing.Point(10, 39);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 13);
            this.label15.TabIndex = 4;
            this.label15.Text = "Negativo:";
            // 
            // sitSaldoNegativoTextBox
            // 
            this.formDataBinder.SetBindActions(this.sitSaldoNegativoTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.sitSaldoNegativoTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.sitSaldoNegativoTextBox, "IdSituacaoSaldoNegativo");
            this.radarCommandList.SetCommand(this.sitSaldoNegativoTextBox, null);
            this.sitSaldoNegativoTextBox.DescricaoLabel = this.sitSaldoNegativoToolTipLabel;
            this.sitSaldoNegativoTextBox.GeneroMasculino = true;
            this.sitSaldoNegativoTextBox.Location = new System.Drawing.Point(69, 36);
            this.sitSaldoNegativoTextBox.MaxLength = 3;
            this.sitSaldoNegativoTextBox.Name = "sitSaldoNegativoTextBox";
            this.sitSaldoNegativoTextBox.Numerico = true;
            this.sitSaldoNegativoTextBox.Size = new System.Drawing.Size(82, 20);
            this.sitSaldoNegativoTextBox.TabIndex = 5;
            this.sitSaldoNegativoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sitSaldoPositivoTextBox
            // 
            this.formDataBinder.SetBindActions(this.sitSaldoPositivoTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.sitSaldoPositivoTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.sitSaldoPositivoTextBox, "IdSituacaoSaldoPositivo");
            this.radarCommandList.SetCommand(this.sitSaldoPositivoTextBox, null);
            this.sitSaldoPositivoTextBox.DescricaoLabel = this.sitSaldoPositivoToolTipLabel;
            this.sitSaldoPositivoTextBox.GeneroMasculino = true;
            this.sitSaldoPositivoTextBox.Location = new System.Drawing.Point(69, 9);
            this.sitSaldoPositivoTextBox.MaxLength = 3;
            this.sitSaldoPositivoTextBox.Name = "sitSaldoPositivoTextBox";
            this.sitSaldoPositivoTextBox.Numerico = true;
            this.sitSaldoPositivoTextBox.Size = new System.Drawing.Size(82, 20);
            this.sitSaldoPositivoTextBox.TabIndex = 2;
            this.sitSaldoPositivoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // situacoesTabPage
            // 
            this.situacoesTabPage.Controls.Add(this.percentFolhaNoturnaTextBox);
            this.situacoesTabPage.Controls.Add(this.percentCompNoturnaTextBox);
            this.situacoesTabPage.Controls.Add(this.label28);
            this.situacoesTabPage.Controls.Add(this.label29);
            this.situacoesTabPage.Controls.Add(this.label30);
            this.situacoesTabPage.Controls.Add(this.label31);
            this.situacoesTabPage.Controls.Add(this.label24);
            this.situacoesTabPage.Controls.Add(this.tipoDiaSituacaoBancoHorasCheckableTextBox);
            this.situacoesTabPage.Controls.Add(this.removerButton);
            this.situacoesTabPage.Controls.Add(this.alterarButton);
            this.situacoesTabPage.Controls.Add(this.adicionarButton);
            this.situacoesTabPage.Controls.Add(this.percentFolhaDiurnaTextBox);
            this.situacoesTabPage.Controls.Add(this.percentCompDiurnaTextBox);
            this.situacoesTabPage.Controls.Add(this.situacaoDescricaoLabel);
            this.situacoesTabPage.Controls.Add(this.label21);
            this.situacoesTabPage.Controls.Add(this.label20);
            this.situacoesTabPage.Controls.Add(this.label17);
            this.situacoesTabPage.Controls.Add(this.label19);
            this.situacoesTabPage.Controls.Add(this.label18);
            this.situacoesTabPage.Controls.Add(this.label16);
            this.situacoesTabPage.Controls.Add(this.situacoesGrid);
            this.situacoesTabPage.Controls.Add(this.tipoOperacaoComboBox);
            this.situacoesTabPage.Controls.Add(this.situacaoTextBox);
            this.situacoesTabPage.Location = new System.Drawing.Point(4, 22);
            this.situacoesTabPage.Name = "situacoesTabPage";
            this.situacoesTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.situacoesTabPage.Size = new System.Drawing.Size(566, 507);
            this.situacoesTabPage.TabIndex = 1;
            this.situacoesTabPage.Text = "Situações";
            this.situacoesTabPage.UseVisualStyleBackColor = true;
            // 
            // percentFolhaNoturnaTextBox
            // 
            this.percentFolhaNoturnaTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.percentFolhaNoturnaTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.percentFolhaNoturnaTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.percentFolhaNoturnaTextBox, null);
            this.percentFolhaNoturnaTextBox.CasasDecimais = ((byte)(2));
            this.radarCommandList.SetCommand(this.percentFolhaNoturnaTextBox, null);
            this.percentFolhaNoturnaTextBox.Location = new System.Drawing.Point(149, 390);
            this.percentFolhaNoturnaTextBox.MaximoInteiros = 3;
            this.percentFolhaNoturnaTextBox.Name = "percentFolhaNoturnaTextBox";
            this.percentFolhaNoturnaTextBox.Size = new System.Drawing.Size(80, 20);
            this.percentFolhaNoturnaTextBox.TabIndex = 13;
            this.percentFolhaNoturnaTextBox.Text = "0,00";
            this.percentFolhaNoturnaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // percentCompNoturnaTextBox
            // 
            this.percentCompNoturnaTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.percentCompNoturnaTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.percentCompNoturnaTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.percentCompNoturnaTextBox, null);
            this.percentCompNoturnaTextBox.CasasDecimais = ((byte)(2));
            this.radarCommandList.SetCommand(this.percentCompNoturnaTextBox, null);
            this.percentCompNoturnaTextBox.Location = new System.Drawing.Point(149, 365);
            this.percentCompNoturnaTextBox.MaximoInteiros = 3;
            this.percentCompNoturnaTextBox.Name = "percentCompNoturnaTextBox";
            this.percentCompNoturnaTextBox.Size = new System.Drawing.Size(80, 20);
            this.percentCompNoturnaTextBox.TabIndex = 10;
            this.percentCompNoturnaTextBox.Text = "0,00";
            this.percentCompNoturnaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label28.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label28, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label28, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label28, null);
            this.radarCommandList.SetCommand(this.label28, null);
            this.label28.Location = new System.Drawing.Point(6, 397);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(77, 13);
            this.label28.TabIndex = 12;
            this.label28.Text = "Folha Noturna:";
            // 
            // label29
            // 
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label29.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label29, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label29, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label29, null);
            this.radarCommandList.SetCommand(this.label29, null);
            this.label29.Location = new System.Drawing.Point(6, 372);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(119, 13);
            this.label29.TabIndex = 9;
            this.label29.Text = "Compensação Noturna:";
            // 
            // label30
            // 
            this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label30.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label30, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label30, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label30, null);
            this.radarCommandList.SetCommand(this.label30, null);
            this.label30.Location = new System.Drawing.Point(235, 397);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(15, 13);
            this.label30.TabIndex = 14;
            this.label30.Text = "%";
            // 
            // label31
            // 
            this.label31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label31.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label31, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label31, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label31, null);
            this.radarCommandList.SetCommand(this.label31, null);
            this.label31.Location = new System.Drawing.Point(235, 372);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(15, 13);
            this.label31.TabIndex = 11;
            this.label31.Text = "%";
            // 
            // label24
            // 
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label24.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label24, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label24, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label24, null);
            this.radarCommandList.SetCommand(this.label24, null);
            this.label24.Location = new System.Drawing.Point(6, 449);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(31, 13);
            this.label24.TabIndex = 17;
            this.label24.Text = "Dias:";
            // 
            // tipoDiaSituacaoBancoHorasCheckableTextBox
            // 
            this.tipoDiaSituacaoBancoHorasCheckableTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipoDiaSituacaoBancoHorasCheckableTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.formDataBinder.SetBindActions(this.tipoDiaSituacaoBancoHorasCheckableTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.tipoDiaSituacaoBancoHorasCheckableTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.tipoDiaSituacaoBancoHorasCheckableTextBox, null);
            this.radarCommandList.SetCommand(this.tipoDiaSituacaoBancoHorasCheckableTextBox, null);
            this.tipoDiaSituacaoBancoHorasCheckableTextBox.Filtro = new[] {
                "(Nenhum)",
                "Todos"};
            this.tipoDiaSituacaoBancoHorasCheckableTextBox.Location = new System.Drawing.Point(149, 442);
            this.tipoDiaSituacaoBancoHorasCheckableTextBox.Name = "tipoDiaSituacaoBancoHorasCheckableTextBox";
            this.tipoDiaSituacaoBancoHorasCheckableTextBox.OrdenacaoAlfabetica = false;
            this.tipoDiaSituacaoBancoHorasCheckableTextBox.RazaoTamanho = 1;
            this.tipoDiaSituacaoBancoHorasCheckableTextBox.ReadOnly = true;
            this.tipoDiaSituacaoBancoHorasCheckableTextBox.Size = new System.Drawing.Size(120, 20);
            this.tipoDiaSituacaoBancoHorasCheckableTextBox.TabIndex = 18;
            // 
            // removerButton
            // 
            this.removerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.removerButton, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.removerButton, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.removerButton, null);
            this.radarCommandList.SetCommand(this.removerButton, null);
            this.removerButton.Location = new System.Drawing.Point(488, 478);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.TabIndex = 21;
            this.removerButton.Text = "&Remover";
            this.removerButton.UseVisualStyleBackColor = true;
            // 
            // alterarButton
            // 
            this.alterarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.alterarButton, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.alterarButton, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.alterarButton, null);
            this.radarCommandList.SetCommand(this.alterarButton, null);
            this.alterarButton.Location = new System.Drawing.Point(407, 478);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.TabIndex = 20;
            this.alterarButton.Text = "A&lterar";
            this.alterarButton.UseVisualStyleBackColor = true;
            // 
            // adicionarButton
            // 
            this.adicionarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.adicionarButton, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.adicionarButton, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.adicionarButton, null);
            this.radarCommandList.SetCommand(this.adicionarButton, null);
            this.adicionarButton.Location = new System.Drawing.Point(326, 478);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.TabIndex = 19;
            this.adicionarButton.Text = "&Adicionar";
            this.adicionarButton.UseVisualStyleBackColor = true;
            // 
            // percentFolhaDiurnaTextBox
            // 
            this.percentFolhaDiurnaTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.percentFolhaDiurnaTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.percentFolhaDiurnaTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.percentFolhaDiurnaTextBox, null);
            this.percentFolhaDiurnaTextBox.CasasDecimais = ((byte)(2));
            this.radarCommandList.SetCommand(this.percentFolhaDiurnaTextBox, null);
            this.percentFolhaDiurnaTextBox.Location = new System.Drawing.Point(149, 340);
            this.percentFolhaDiurnaTextBox.MaximoInteiros = 3;
            this.percentFolhaDiurnaTextBox.Name = "percentFolhaDiurnaTextBox";
            this.percentFolhaDiurnaTextBox.Size = new System.Drawing.Size(80, 20);
            this.percentFolhaDiurnaTextBox.TabIndex = 7;
            this.percentFolhaDiurnaTextBox.Text = "0,00";
            this.percentFolhaDiurnaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // percentCompDiurnaTextBox
            // 
            this.percentCompDiurnaTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.percentCompDiurnaTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.percentCompDiurnaTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.percentCompDiurnaTextBox, null);
            this.percentCompDiurnaTextBox.CasasDecimais = ((byte)(2));
            this.radarCommandList.SetCommand(this.percentCompDiurnaTextBox, null);
            this.percentCompDiurnaTextBox.Location = new System.Drawing.Point(149, 315);
            this.percentCompDiurnaTextBox.MaximoInteiros = 3;
            this.percentCompDiurnaTextBox.Name = "percentCompDiurnaTextBox";
            this.percentCompDiurnaTextBox.Size = new System.Drawing.Size(80, 20);
            this.percentCompDiurnaTextBox.TabIndex = 4;
            this.percentCompDiurnaTextBox.Text = "0,00";
            this.percentCompDiurnaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // situacaoDescricaoLabel
            // 
            this.situacaoDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.situacaoDescricaoLabel, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.situacaoDescricaoLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.situacaoDescricaoLabel, null);
            this.radarCommandList.SetCommand(this.situacaoDescricaoLabel, null);
            this.situacaoDescricaoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.situacaoDescricaoLabel.Location = new System.Drawing.Point(235, 297);
            this.situacaoDescricaoLabel.Name = "situacaoDescricaoLabel";
            this.situacaoDescricaoLabel.Size = new System.Drawing.Size(325, 13);
            this.situacaoDescricaoLabel.TabIndex = 2;
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label21.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label21, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label21, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label21, null);
            this.radarCommandList.SetCommand(this.label21, null);
            this.label21.Location = new System.Drawing.Point(6, 424);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(57, 13);
            this.label21.TabIndex = 15;
            this.label21.Text = "Operação:";
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label20.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label20, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label20, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label20, null);
            this.radarCommandList.SetCommand(this.label20, null);
            this.label20.Location = new System.Drawing.Point(6, 347);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 13);
            this.label20.TabIndex = 6;
            this.label20.Text = "Folha Diurna:";
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label17.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label17, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label17, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label17, null);
            this.radarCommandList.SetCommand(this.label17, null);
            this.label17.Location = new System.Drawing.Point(6, 322);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(112, 13);
            this.label17.TabIndex = 3;
            this.label17.Text = "Compensação Diurna:";
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label19.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label19, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label19, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label19, null);
            this.radarCommandList.SetCommand(this.label19, null);
            this.label19.Location = new System.Drawing.Point(235, 347);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(15, 13);
            this.label19.TabIndex = 8;
            this.label19.Text = "%";
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label18.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label18, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label18, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label18, null);
            this.radarCommandList.SetCommand(this.label18, null);
            this.label18.Location = new System.Drawing.Point(235, 322);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(15, 13);
            this.label18.TabIndex = 5;
            this.label18.Text = "%";
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label16.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label16, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label16, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label16, null);
            this.radarCommandList.SetCommand(this.label16, null);
            this.label16.Location = new System.Drawing.Point(6, 297);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(52, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Situação:";
            // 
            // situacoesGrid
            // 
            this.situacoesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.situacoesGrid, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.situacoesGrid, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.situacoesGrid, null);
            this.situacoesGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codSitGridColumn,
            this.descSitGridColumn,
            this.percentCompGridColumn,
            this.percentFolhaGridColumn,
            this.percentCompNoturnoGridColumn,
            this.percentFolhaNoturnoGridColumn,
            this.tipoOperacaoGridColumn,
            this.tipoDiaGridColumn});
            this.radarCommandList.SetCommand(this.situacoesGrid, null);
            this.situacoesGrid.Location = new System.Drawing.Point(6, 6);
            this.situacoesGrid.Name = "situacoesGrid";
            this.situacoesGrid.Size = new System.Drawing.Size(554, 278);
            this.situacoesGrid.TabIndex = 0;
            this.situacoesGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.situacoesGrid_LoadCellStyle);
            // 
            // codSitGridColumn
            // 
            this.codSitGridColumn.MappingName = null;
            this.codSitGridColumn.Text = "Código";
            // 
            // descSitGridColumn
            // 
            this.descSitGridColumn.DefaultWidth = 300;
            this.descSitGridColumn.MappingName = null;
            this.descSitGridColumn.Text = "Descrição";
            // 
            // percentCompGridColumn
            // 
            this.percentCompGridColumn.DefaultWidth = 120;
            this.percentCompGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.percentCompGridColumn.MappingName = "PercentualCompensacaoDiurno";
            this.percentCompGridColumn.Text = "% Compensação D.";
            // 
            // percentFolhaGridColumn
            // 
            this.percentFolhaGridColumn.DefaultWidth = 120;
            this.percentFolhaGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.percentFolhaGridColumn.MappingName = "PercentualFolhaDiurno";
            this.percentFolhaGridColumn.Text = "% Folha D.";
            // 
            // percentCompNoturnoGridColumn
            // 
            this.percentCompNoturnoGridColumn.DefaultWidth = 120;
            this.percentCompNoturnoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.percentCompNoturnoGridColumn.MappingName = "PercentualCompensacaoNoturno";
            this.percentCompNoturnoGridColumn.Text = "% Compensação N.";
            // 
            // percentFolhaNoturnoGridColumn
            // 
            this.percentFolhaNoturnoGridColumn.DefaultWidth = 120;
            this.percentFolhaNoturnoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.percentFolhaNoturnoGridColumn.MappingName = "PercentualFolhaNoturno";
            this.percentFolhaNoturnoGridColumn.Text = "% Folha N.";
            // 
            // tipoOperacaoGridColumn
            // 
            this.tipoOperacaoGridColumn.MappingName = "TipoOperacao";
            this.tipoOperacaoGridColumn.Text = "Operação";
            // 
            // tipoDiaGridColumn
            // 
            this.tipoDiaGridColumn.MappingName = null;
            this.tipoDiaGridColumn.Text = "Dias";
            // 
            // tipoOperacaoComboBox
            // 
            this.tipoOperacaoComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tipoOperacaoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoOperacaoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoOperacaoComboBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.tipoOperacaoComboBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.tipoOperacaoComboBox, null);
            this.radarCommandList.SetCommand(this.tipoOperacaoComboBox, null);
            this.tipoOperacaoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoOperacaoComboBox.Filtro = new string[0];
            this.tipoOperacaoComboBox.FormattingEnabled = true;
            this.tipoOperacaoComboBox.Location = new System.Drawing.Point(149, 416);
            this.tipoOperacaoComboBox.Name = "tipoOperacaoComboBox";
            this.tipoOperacaoComboBox.Size = new System.Drawing.Size(101, 21);
            this.tipoOperacaoComboBox.TabIndex = 16;
            // 
            // situacaoTextBox
            // 
            this.situacaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.situacaoTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.situacaoTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.situacaoTextBox, null);
            this.radarCommandList.SetCommand(this.situacaoTextBox, null);
            this.situacaoTextBox.DescricaoLabel = this.situacaoDescricaoLabel;
            this.situacaoTextBox.GeneroMasculino = true;
            this.situacaoTextBox.Location = new System.Drawing.Point(149, 290);
            this.situacaoTextBox.Name = "situacaoTextBox";
            this.situacaoTextBox.Size = new System.Drawing.Size(80, 20);
            this.situacaoTextBox.TabIndex = 1;
            // 
            // incidenciaTabPage
            // 
            this.incidenciaTabPage.Controls.Add(this.descricaoEmpregadosLabel);
            this.incidenciaTabPage.Controls.Add(this.label27);
            this.incidenciaTabPage.Controls.Add(this.incidenciaFuncionarioTextBox);
            this.incidenciaTabPage.Controls.Add(this.label26);
            this.incidenciaTabPage.Controls.Add(this.fimVigenciaTextBox);
            this.incidenciaTabPage.Controls.Add(this.label25);
            this.incidenciaTabPage.Controls.Add(this.inicioVigenciaTextBox);
            this.incidenciaTabPage.Location = new System.Drawing.Point(4, 22);
            this.incidenciaTabPage.Name = "incidenciaTabPage";
            this.incidenciaTabPage.Size = new System.Drawing.Size(566, 507);
            this.incidenciaTabPage.TabIndex = 2;
            this.incidenciaTabPage.Text = "Incidências Empregados";
            this.incidenciaTabPage.UseVisualStyleBackColor = true;
            // 
            // descricaoEmpregadosLabel
            // 
            this.descricaoEmpregadosLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.descricaoEmpregadosLabel, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.descricaoEmpregadosLabel, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.descricaoEmpregadosLabel, null);
            this.radarCommandList.SetCommand(this.descricaoEmpregadosLabel, null);
            this.descricaoEmpregadosLabel.Location = new System.Drawing.Point(230, 65);
            this.descricaoEmpregadosLabel.Name = "descricaoEmpregadosLabel";
            this.descricaoEmpregadosLabel.Size = new System.Drawing.Size(0, 13);
            this.descricaoEmpregadosLabel.TabIndex = 6;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label27, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label27, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label27, null);
            this.radarCommandList.SetCommand(this.label27, null);
            this.label27.Location = new System.Drawing.Point(6, 66);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(69, 13);
            this.label27.TabIndex = 4;
            this.label27.Text = "Empregados:";
            // 
            // incidenciaFuncionarioTextBox
            // 
            this.formDataBinder.SetBindActions(this.incidenciaFuncionarioTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.incidenciaFuncionarioTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.incidenciaFuncionarioTextBox, "");
            this.radarCommandList.SetCommand(this.incidenciaFuncionarioTextBox, null);
            this.incidenciaFuncionarioTextBox.DescricaoLabel = this.descricaoEmpregadosLabel;
            this.incidenciaFuncionarioTextBox.FilialTextBox = null;
            this.incidenciaFuncionarioTextBox.Filtro = null;
            this.incidenciaFuncionarioTextBox.GeneroMasculino = true;
            this.incidenciaFuncionarioTextBox.Location = new System.Drawing.Point(132, 59);
            this.incidenciaFuncionarioTextBox.Name = "incidenciaFuncionarioTextBox";
            this.incidenciaFuncionarioTextBox.Size = new System.Drawing.Size(91, 20);
            this.incidenciaFuncionarioTextBox.TabIndex = 5;
            this.incidenciaFuncionarioTextBox.TemBotaoF4 = true;
            this.incidenciaFuncionarioTextBox.ZeroComoTodos = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label26, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label26, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label26, null);
            this.radarCommandList.SetCommand(this.label26, null);
            this.label26.Location = new System.Drawing.Point(6, 39);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(70, 13);
            this.label26.TabIndex = 2;
            this.label26.Text = "Fim Vigência:";
            // 
            // fimVigenciaTextBox
            // 
            this.formDataBinder.SetBindActions(this.fimVigenciaTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.fimVigenciaTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.fimVigenciaTextBox, "IncidenciaBanco.FimVigencia");
            this.radarCommandList.SetCommand(this.fimVigenciaTextBox, null);
            this.fimVigenciaTextBox.Location = new System.Drawing.Point(132, 32);
            this.fimVigenciaTextBox.Name = "fimVigenciaTextBox";
            this.fimVigenciaTextBox.Size = new System.Drawing.Size(91, 20);
            this.fimVigenciaTextBox.TabIndex = 3;
            this.fimVigenciaTextBox.Text = "00/00/0000";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label25, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.label25, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.label25, null);
            this.radarCommandList.SetCommand(this.label25, null);
            this.label25.Location = new System.Drawing.Point(6, 13);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(81, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "Início Vigência:";
            // 
            // inicioVigenciaTextBox
            // 
            this.formDataBinder.SetBindActions(this.inicioVigenciaTextBox, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this.inicioVigenciaTextBox, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this.inicioVigenciaTextBox, "IncidenciaBanco.InicioVigencia");
            this.radarCommandList.SetCommand(this.inicioVigenciaTextBox, null);
            this.inicioVigenciaTextBox.Location = new System.Drawing.Point(132, 6);
            this.inicioVigenciaTextBox.Name = "inicioVigenciaTextBox";
            this.inicioVigenciaTextBox.Size = new System.Drawing.Size(91, 20);
            this.inicioVigenciaTextBox.TabIndex = 1;
            this.inicioVigenciaTextBox.Text = "00/00/0000";
            // 
            // dataPanel
            // 
            this.dataPanel.AutoScroll = true;
            this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(480, 190);
            this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPanel.Controls.Add(this.wkTabControl1);
            this.dataPanel.Controls.Add(this.acaoLabel);
            this.dataPanel.Controls.Add(this.cancelarButton);
            this.dataPanel.Controls.Add(this.okButton);
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Location = new System.Drawing.Point(0, 99);
            this.dataPanel.MinimumSize = new System.Drawing.Size(0, 585);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(603, 596);
            this.dataPanel.TabIndex = 2;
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
            this.percentuaisCustomValidator});
            // 
            // percentuaisCustomValidator
            // 
            this.percentuaisCustomValidator.ControlToValidate = this.situacoesGrid;
            this.percentuaisCustomValidator.CustomMessage = false;
            this.percentuaisCustomValidator.Enabled = true;
            this.percentuaisCustomValidator.ErrorMessage = "Percentuais de Compensação e Folha devem somar 100%";
            this.percentuaisCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.percentuaisCustomValidator_CustomValidation);
            // 
            // situacaoItensEditor
            // 
            this.situacaoItensEditor.AdicionarButton = this.adicionarButton;
            this.situacaoItensEditor.AlterarButton = this.alterarButton;
            this.situacaoItensEditor.Grid = this.situacoesGrid;
            this.situacaoItensEditor.RemoverButton = this.removerButton;
            this.situacaoItensEditor.TipoDadoEdicao = null;
            this.situacaoItensEditor.Acao += new WK.Windows.Forms.ItensEditorEventHandler(this.situacaoItensEditor_Acao);
            // 
            // MainForm
            // 
            this.AcceptButton = this.okButton;
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.GridRead);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.Text);
            this.formDataBinder.SetBindProperty(this, null);
            this.CancelButton = this.cancelarButton;
            this.ClientSize = new System.Drawing.Size(603, 717);
            this.radarCommandList.SetCommand(this, null);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.horzSplitter);
            this.Controls.Add(this.wkGrid);
            this.Controls.Add(this.radarStatusBar);
            this.Controls.Add(this.radarToolBar);
            this.DataControlsParent = this.dataPanel;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(619, 703);
            this.Name = "MainForm";
            this.Text = "MainForm";
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.wkTabControl1.ResumeLayout(false);
            this.principalTabPage.ResumeLayout(false);
            this.principalTabPage.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.eSocialTabPage.ResumeLayout(false);
            this.eSocialGroupBox.ResumeLayout(false);
            this.eSocialGroupBox.PerformLayout();
            this.SaldoTabPage.ResumeLayout(false);
            this.SaldoTabPage.PerformLayout();
            this.zeramentoBancoGroupBox.ResumeLayout(false);
            this.zeramentoBancoGroupBox.PerformLayout();
            this.situacoesTabPage.ResumeLayout(false);
            this.situacoesTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.situacoesGrid)).EndInit();
            this.incidenciaTabPage.ResumeLayout(false);
            this.incidenciaTabPage.PerformLayout();
            this.dataPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Both the Cancel button and the Sair menu item end the whole application rather than only
		/// closing this form.
		/// </summary>
		private void OnSair(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Sugere o proximo código quando o registro foi gravado
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			// After a save, both code boxes get the next suggested code, ready for the next
			// inclusion.
			SugereNovoCodigo();
		}

		private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
		{
			// The binder writes every bound control into the records. The situations, employees
			// and intervals are not bound, so they are copied by hand below.
			this.formDataBinder.Recupera(e.Registros);

			// Only the first record is handled; the form edits one Banco de Horas at a time.
			BancoDeHoras banco = (BancoDeHoras)e.Registros[0].Editado;

			// The record's list is emptied and refilled rather than replaced, so it ends up with
			// exactly the items in listSituacoes, as the same object references.
			banco.Situacoes.Clear();
			banco.Situacoes.AddRange(listSituacoes);

		    // Employee ids come from the multi-selection box as uint values.
		    banco.IncidenciaBanco.SetEmpregados(incidenciaFuncionarioTextBox.GetIdsSelecionados<uint>());

            // The intervals are materialized into a new list, so later changes in the user control
            // do not reach the record.
            banco.IntervalosSaldo = intervalosSaldoUserControl.GetIntervalos().ToList();
		}

	    /// <summary>
	    /// Every item must have diurnal folha plus compensação equal to 100, and the nocturnal pair
	    /// must also equal 100. For example, 60 + 40 passes and 60 + 30 fails. An empty list
	    /// passes, because All is true on no items.
	    /// </summary>
	    private bool SituacoesValidas()
		{
			if (listSituacoes.All(sit => (sit.PercentualFolhaDiurno + sit.PercentualCompensacaoDiurno) == 100))
			{
                return (listSituacoes.All(sit => (sit.PercentualFolhaNoturno + sit.PercentualCompensacaoNoturno) == 100));
			}
		    return false;
		}

		/// <summary>
		/// Evento do editor de registro
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			// okButton_Click unbinds one of the two code boxes before saving. Both are rebound
			// here so each displays Codigo again for the next record.
			this.formDataBinder.SetBindProperty(codigoTextBox, "Codigo");
			this.formDataBinder.SetBindProperty(novoCodigoTextBox, "Codigo");
			this.formDataBinder.Mostra(e.Registros);
			// In inclusion the code is typed in codigoTextBox. When altering, only
			// novoCodigoTextBox is enabled, which lets the record be renumbered.
			codigoTextBox.Enabled = Editor.EmInclusao;
			novoCodigoTextBox.Enabled = !Editor.EmInclusao;

			var banco = (BancoDeHoras) e.Registros[0].Editado;

			// A clone, so item edits stay off the record until it is recovered at OK. Leaving
			// without OK discards them.
			listSituacoes = CollectionHelper.CloneGenericList(banco.Situacoes);

			// Rebuilds the situations grid from the fresh list and resets the item editor.
			OnListaSituacoesAlterada();

		    intervalosSaldoUserControl.SetIntervalos(banco.IntervalosSaldo);

		    incidenciaFuncionarioTextBox.SetIdsSelecionados(banco.IncidenciaBanco.Empregados);

		    // A new record starts with no grid row selected.
		    if (Editor.EmInclusao)
			{
				this.wkGrid.Selections.Clear();

                // A code is suggested only when the box is empty or "0", so a code the user
                // already typed is kept.
                if (codigoTextBox.Text == "0" || codigoTextBox.Text == "")
                {
                    SugereNovoCodigo();
                }
			}
		}

		/// <summary>
		/// Evento disparado quando a empresa é inicializada
		/// </summary>
		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			// Opening a company starts the form on a fresh record in inclusion mode.
			Editor.OnInclusao();
		}

		/// <summary>
		/// Evento quando o botao ok é acionado
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void okButton_Click(object sender, EventArgs e)
		{
			// formValidator includes percentuaisCustomValidator, so invalid situation percentages
			// block saving here.
			if (formValidator.IsValid)
			{
			    // The interval check runs only when intervals exist. At least one interval must
			    // start at TimeSpan.Zero. For example, intervals starting at 00:00 and 10:00 pass,
			    // while 05:00 and 10:00 are rejected with a message and nothing is saved.
			    if (intervalosSaldoUserControl.GetIntervalos().Count() > 0)
			    {
			        if (intervalosSaldoUserControl.GetIntervalos().Where(x => x.HoraInicio == TimeSpan.Zero).Count() == 0)
			        {
                        this.MessageBox("Deve existir um intervalo iniciado com zero");
			            return;
			        }
			    }

			    // The wait cursor is restored in finally, even if recovering or saving throws.
			    Cursor = Cursors.WaitCursor;

				try
				{
					// Both code boxes are bound to Codigo. In inclusion, novoCodigoTextBox is
					// unbound so the typed code in codigoTextBox is the one recovered. When
					// altering, codigoTextBox is unbound so the new code wins.
					if (Editor.EmInclusao)
					{
						formDataBinder.SetBindProperty(novoCodigoTextBox, "");
					}
					else
					{
						formDataBinder.SetBindProperty(codigoTextBox, "");
					}

					// The order matters: the record is filled from the controls, then saved, and
					// only then does the editor start a new inclusion.
					Editor.Recupera();
					Editor.Grava();
					Editor.OnInclusao();
				}
				finally
				{
					Cursor = Cursors.Arrow;
				}
			}
		}

		/// <summary>
		/// The submenu is rebuilt from the grid's column configuration each time it is selected.
		/// The designer's empty placeholder item only makes it open as a submenu.
		/// </summary>
		private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
		{
			this.exibirConfigurarListaMenuItem.MenuItems.Clear();
			this.wkGrid.AdicionaMenuConfiguracao(this.exibirConfigurarListaMenuItem);
			this.radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
		}

		private void SugereNovoCodigo()
		{
			// Both code boxes get the same suggested value, so whichever one is bound when saving
			// carries it.
			this.codigoTextBox.Text = novoCodigoTextBox.Text = this.Editor.BancoDeHorasBiz.SugereNovoCodigo().ToString();
			SetFocusInPrimeiroControle();
		}

		private void OnListaSituacoesAlterada()
		{
			// The grid is given an array snapshot, so it must be reassigned and reloaded after
			// every change to listSituacoes.
			situacoesGrid.DataSource = listSituacoes.ToArray();
			situacoesGrid.Reload();
			// Puts the item editor back in inclusion state after each list change.
			situacaoItensEditor.OnInclusao();
		}

		private void codigoTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// This runs only while including and with the box enabled. Text that converts to 0 is
			// ignored.
			if(Editor.EmInclusao && codigoTextBox.Enabled)
			{
				uint codigo = Conversao.ParaUint(codigoTextBox.Text);
				if (codigo > 0)
				{
					// If a record with the typed code already exists, the editor switches to
					// editing it instead of creating a duplicate code.
					BancoDeHoras banco = Editor.BancoDeHorasBiz.Existe(codigo);
					if (banco != null)
						Editor.EditaRegistros(new object[] { banco }, true);
				}
			}
		}

		private void situacaoItensEditor_Acao(object source, ItensEditorEventArgs e)
		{
			var objEdit = (ItemSituacaoBancoDeHoras) e.ObjetoEmEdicao;
			switch (e.Acao)
			{
				// Editando copies the selected item into the input controls.
				case TipoAcaoItensEditor.Editando:
					situacaoTextBox.IdSituacao = objEdit.IdSituacao;
					percentCompDiurnaTextBox.Valor = objEdit.PercentualCompensacaoDiurno;
                    percentCompNoturnaTextBox.Valor = objEdit.PercentualCompensacaoNoturno;
					percentFolhaDiurnaTextBox.Valor = objEdit.PercentualFolhaDiurno;
                    percentFolhaNoturnaTextBox.Valor = objEdit.PercentualFolhaNoturno;
					tipoOperacaoComboBox.TipoOperacaoSelecionado = objEdit.TipoOperacao;
					tipoDiaSituacaoBancoHorasCheckableTextBox.ItensSelecionados = objEdit.TipoDia;
					break;

				// EditandoFormCarregado does the reverse, copying the controls into the item being
				// edited.
				case TipoAcaoItensEditor.EditandoFormCarregado:
					objEdit.IdSituacao = situacaoTextBox.IdSituacao;
					objEdit.PercentualCompensacaoDiurno = percentCompDiurnaTextBox.Valor;
                    objEdit.PercentualCompensacaoNoturno = percentCompNoturnaTextBox.Valor;
					objEdit.PercentualFolhaDiurno = percentFolhaDiurnaTextBox.Valor;
                    objEdit.PercentualFolhaNoturno = percentFolhaNoturnaTextBox.Valor;
					objEdit.TipoOperacao = tipoOperacaoComboBox.TipoOperacaoSelecionado;
					objEdit.TipoDia = tipoDiaSituacaoBancoHorasCheckableTextBox.ItensSelecionados;
					break;

				// Inclusion and alteration share the checks below. The first failure is shown as a
				// message, and the list is left unchanged.
				case TipoAcaoItensEditor.Incluindo:
				case TipoAcaoItensEditor.Alterando:
					try
					{
						if (objEdit.IdSituacao == 0)
						{
							throw new WKConsistenciaException("A situação deve ser informada.");
						}

						// For example, compensação 70 plus folha 30 passes, while 70 plus 20 is
						// rejected.
						if ((objEdit.PercentualCompensacaoDiurno + objEdit.PercentualFolhaDiurno) != 100)
						{
							throw new WKConsistenciaException("Percentual de compensação e folha diurnos devem somar 100%.");
						}

						if ((objEdit.PercentualCompensacaoNoturno + objEdit.PercentualFolhaNoturno) != 100)
						{
							throw new WKConsistenciaException("Percentual de compensação e folha noturnos devem somar 100%.");
						}

						if (objEdit.TipoOperacao == TipoOperacao.Desconhecido)
						{
							throw new WKConsistenciaException("Operação deve ser informada.");
						}

						if (objEdit.TipoDia == TipoDiaSituacaoBancoHoras.Desconhecido)
						{
							throw new WKConsistenciaException("Dias de incidência devem ser informados.");
						}

						// A situation may repeat only on disjoint day types. The same IdSituacao
						// with any day flag in common conflicts. When altering, the item's own row
						// (e.ItemIndex) is skipped so it does not conflict with itself.
						for (int i = 0; i < listSituacoes.Count; i++)
						{
							if (objEdit.IdSituacao == listSituacoes[i].IdSituacao &&
                                EnumHelper.AnyFlagEquals(objEdit.TipoDia, listSituacoes[i].TipoDia) &&
                                (e.Acao == TipoAcaoItensEditor.Incluindo || i != e.ItemIndex))
							{
								throw new WKConsistenciaException("Situação já cadastrada para o dia de incidência.");
							}
						}

						// Inclusion appends the item. Alteration overwrites the item at the edited
						// row's index.
						if (e.Acao == TipoAcaoItensEditor.Incluindo)
						{
							listSituacoes.Add(objEdit);
						}
						else
						{
							listSituacoes[e.ItemIndex] = objEdit;
						}

						OnListaSituacoesAlterada();

					    // After an inclusion, the grid scrolls to its last row so the new item is
					    // visible.
					    if (e.Acao == TipoAcaoItensEditor.Incluindo)
					        situacoesGrid.GridControl.ScrollCellInView(situacoesGrid.RowCount, 1);
					}
					catch (WKConsistenciaException ex)
					{
						((BaseForm) this.FindForm()).MessageBox(ex.Message);
					}
					break;

				// Removal deletes by the selected row's index, then refreshes the grid.
				case TipoAcaoItensEditor.Removendo:
					try
					{
						listSituacoes.RemoveAt(e.ItemIndex);
						OnListaSituacoesAlterada();
					}
					catch (WKConsistenciaException ex)
					{
						((BaseForm)this.FindForm()).MessageBox(ex.Message);
					}
					break;
			}
		}

		private void situacoesGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
		{
			// The code and description columns have no MappingName, so each cell is looked up from
			// IdSituacao as it renders. If the lookup returns null, the cell keeps its default
			// text.
			var objBind = (ItemSituacaoBancoDeHoras) e.DataSource;
			if (e.Column == codSitGridColumn)
			{
				var situacao = this.situacaoTextBox.SituacaoBiz.Le(objBind.IdSituacao);
				if (situacao != null)
					e.Style.Text = situacao.Codigo.ToString();

			}
			else if (e.Column == descSitGridColumn)
			{
				var situacao = this.situacaoTextBox.SituacaoBiz.Le(objBind.IdSituacao);
				if (situacao != null)
					e.Style.Text = situacao.Descricao;
			}
			else if (e.Column == tipoDiaGridColumn)
			{
			    // The day column shows the flags value's ToString text.
			    e.Style.Text = objBind.TipoDia.ToString();
			}
		}

		private void percentuaisCustomValidator_CustomValidation(object sender, Validators.CustomValidationEventArgs e)
		{
			// Feeds SituacoesValidas into the form validator checked at OK.
			e.IsValid = this.SituacoesValidas();
		}

        /// <summary>
        /// Checking the excedente box disables and clears the limite inferior box. Priorizar is
        /// enabled only while limite inferior is checked and is cleared whenever it is disabled.
        /// </summary>
        private void excedenteGeralIntegradoMensalmenteCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            limiteInferiorIntegradoMensalmenteCheckBox.Enabled = !excedenteGeralIntegradoMensalmenteCheckBox.Checked;
            
            priorizarCompensacaoSaldoNegativoCheckBox.Enabled = limiteInferiorIntegradoMensalmenteCheckBox.Checked;

			if (!limiteInferiorIntegradoMensalmenteCheckBox.Enabled)
			{
				limiteInferiorIntegradoMensalmenteCheckBox.Checked = false;
			}

            if (!priorizarCompensacaoSaldoNegativoCheckBox.Enabled)
            {
                priorizarCompensacaoSaldoNegativoCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// This handler mirrors the one above: checking limite inferior disables and clears
        /// excedente, and enables priorizar. Unchecking limite inferior disables and clears
        /// priorizar and re-enables excedente.
        /// </summary>
        private void limiteInferiorIntegradoMensalmenteCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            excedenteGeralIntegradoMensalmenteCheckBox.Enabled = !limiteInferiorIntegradoMensalmenteCheckBox.Checked;

            priorizarCompensacaoSaldoNegativoCheckBox.Enabled = limiteInferiorIntegradoMensalmenteCheckBox.Checked;

            if (!excedenteGeralIntegradoMensalmenteCheckBox.Enabled)
            {
                excedenteGeralIntegradoMensalmenteCheckBox.Checked = false;
            }

            if (!priorizarCompensacaoSaldoNegativoCheckBox.Enabled)
            {
                priorizarCompensacaoSaldoNegativoCheckBox.Checked = false;
            }
        }
    }
}
