/*
 * Main editing window for payments to third parties, backed by a PagtoTerceiroRegistroEditor that
 * a grid, a tree view, a command list, a toolbar and three user controls all share. The
 * constructor installs the editor on the base form before the designer code runs, then binds menu
 * items and a label to the command list's commands, subscribes to the editor's show, fetch, save
 * and delete events, and restricts which third parties the third-party box offers. A
 * company-initialization handler is also subscribed. Helper objects for third-party business rules
 * and exportable extra fields are created lazily on first access and released on disposal.
 */
using System;
using System.Windows.Forms;

using WK.Radar;

using WK.Radar.Folha.Objetos;
using WK.Radar.Folha;
using WK.Radar.Windows;
using WK.Radar.Folha.Windows;

using WK.Radar.Objetos;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;

using WK.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;
using WK.Windows.Filtro;

namespace FPPag {
	///	<summary>
	///	Summary description for MainForm.
	///	</summary>
	sealed internal partial class MainForm : RadarMainForm {

		/// <summary>
		/// Given to the editor as its status bar during form initialization.
		/// </summary>
		private RadarStatusBar radarStatusBar;
		private RadarCommandList radarCommandList;
		private ToolBarButton finalSeparatorToolBarButton;
		private RadarToolBar radarToolBar;
		/// <summary>
		/// Shared by the editor and the command list, so commands act on the grid's selection.
		/// </summary>
		private PagamentosGrid wkGrid;
		private WKSplitter horzSplitter;
		private MenuItem exibirConfigurarListaPlaceHolderMenuItem;
		private MenuItem exibirConfigurarListaMenuItem;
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
		private MenuItem exibirFiltroMenuItem;
		private MenuItem separator1MenuItem;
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
		private FormValidator formValidator;
		private MenuItem editarExcluirMenuItem;
		private MenuItem editarLimparMenuItem;
		private WKSplitter vertSplitter;
		private RadarDataTreeView treeView;
		private MenuItem exibirBarraFerramentasMenuItem;
		private WKGridColumn codigoGridColumn;
		private WKGridColumn filialGridColumn;
		private WKGridColumn centroCustoGridColumn;
		private WKGridColumn terceiroGridColumn;
		private WKGridColumn documentoGridColumn;
		private WKGridColumn numeroGridColumn;
		private WKGridColumn dataPagtoGridColumn;
		private WKGridColumn valorBrutoGridColumn;
		private WKGridColumn valorINSSGridColumn;
		private WKGridColumn valorIRGridColumn;
		private WKGridColumn valorISSGridColumn;
		private WKGridColumn valorLiquidoGridColumn;
		private WKGridColumn departamentoGridColumn;
		/// <summary>
		/// Designer-created container; disposed together with the lazily created extra-fields
		/// manager.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private RequiredFieldValidator filialRequiredFieldValidator;
		private RequiredFieldValidator terceiroRequiredFieldValidator;
		private RequiredFieldValidator documentoRequiredFieldValidator;
		private RequiredFieldValidator dataEmissaoRequiredFieldValidator;
		private RequiredFieldValidator dataPagamentoRequiredFieldValidator;
		private NumericValidator valorBrutoNumericValidator;
		private DateValidator dataPagtoMaiorDateValidator;
		private WKGridColumn dataEmissaoGridColumn;
		private CustomValidator dataEmissaoCustomValidator;
		private Button okButton;
		private Button cancelarButton;
		/// <summary>
		/// Panel holding the editing fields.
		/// </summary>
		private Panel dataPanel;

		/// <summary>
		/// Registro sendo editado.
		/// </summary>
		internal PagtoTerceiroRegistroEditor Editor { get { return (PagtoTerceiroRegistroEditor)base.Editor; } }

		/// <summary>
		/// Indica que os campos estão sendo mostrados e não deve, portanto, soar alerta na mudanaça de dados.
		/// </summary>
		private bool mostrandoRegistro;

		/// <summary>
		/// Valor bruto do registro sendo editado.
		/// </summary>
		private decimal editadoValorBruto;

		/// <summary>
		/// Id da filial do registro sendo editado.
		/// </summary>
		private ushort editadoIdFilial;

		/// <summary>
		/// Id do departamento do registro sendo editado.
		/// </summary>
		private ushort editadoIdDepartamento;

		/// <summary>
		/// Data de emissao do registro sendo editado.
		/// </summary>
		private DateTime editadoDataEmissao = DateTime.MinValue;

		/// <summary>
		/// Data de pagamento do registro sendo editado.
		/// </summary>
		private DateTime editadoDataPagamento = DateTime.MinValue;

		/// <summary>
		/// Id do terceiro do registro sendo editado.
		/// </summary>
		private ushort editadoIdTerceiro;

		/// <summary>
		/// Id do documento do registro sendo editado.
		/// </summary>
		private ushort editadoIdDocumento;

		/// <summary>
		/// Validators, tab page controls and the three user controls below are created by the
		/// designer code.
		/// </summary>
		private CustomValidator dataPagamentoCustomValidator;
		private TabControl tabControl;
		private TabPage principalTabPage;
		private ProdutorRuralUserControl produtorRuralUserControl;

		/// <summary>
		/// Created once, on first read, for the company that is current at that moment; later reads
		/// return the same instance even if the current company changes.
		/// </summary>
		public TerceiroBiz TerceiroBiz { get { return terceiroBiz ?? (terceiroBiz = new TerceiroBiz(RadarInstance.EmpresaAtual)); } }

		private Label label8;
		private DataTextBox dataPagamentoTextBox;
		private Label label30;
		private WKValorTextBox valorBrutoTextBox;
		private DataTextBox dataEmissaoTextBox;
		private Label label6;
		private Label label7;
		private WKTextBox numeroRPATextBox;
		private Label label5;
		private CooperativaUserControl cooperativaUserControl;
		private ContribIndivUserControl contribIndivUserControl;

		/// <summary>
		/// Campos exportáveis da tela de extra
		/// </summary>
		public CamposMngrIEx CamposExtra { get { return camposExtra ?? (camposExtra = new CamposMngrIEx(tabControl, ProcessoIEx.PagtoTerceiro)); } }

		private bool ValorMateriaisAlterado { get; set; }
		private bool ValorDeducoesAlterado { get; set; }
		public TipoTerceiro TipoTerceiro { get; set; }

		/// <summary>
		/// Requires at least one selected record, otherwise indexing Selecionados[0] fails; the as
		/// cast gives null when the edited record is not a cooperative payment.
		/// </summary>
		public PagtoTerceiroCooperativa PagtoTerceiroCooperativa { get { return Editor.Selecionados[0].Editado as PagtoTerceiroCooperativa; } }
		/// <summary>
		/// Same source as above, cast to the base payment type; null if the edited object is not a
		/// PagtoTerceiro.
		/// </summary>
		public PagtoTerceiro PagtoTerceiroEditado { get { return Editor.Selecionados[0].Editado as PagtoTerceiro; } }

		private WKToolTipLabel descDoctoLabel;
		private WKToolTipLabel descCentroCustoLabel;
		private WKToolTipLabel descFilialLabel;
		private WKToolTipLabel descTerceiroLabel;
		private Label label4;
		private Label label3;
		private Label label2;
		private WK.Radar.Windows.DocumentoTextBox documentoTextBox;
		private WK.Radar.Windows.FilialTextBox filialTextBox;
		private WK.Radar.Windows.CentroCustoTextBox centroCustoTextBox;
		private WK.Radar.Windows.TerceiroTextBox terceiroTextBox;
		private WK.Radar.Windows.MascaraTextBox codigoTextBox;
		private Label label1;
		private Label acaoLabel;
		private MenuItem arquivoExportacaoMenuItem;
		private MenuItem exportaContribuinteIndMenuItem;
		private MenuItem importaContribuinteIndMenuItem;
		private MenuItem separator3;
		/// <summary>
		/// Backing field for CamposExtra; stays null until that property is read.
		/// </summary>
		private CamposMngrIEx camposExtra;
		private Command exportacaoContribuinteIndividualCommand;
		private Command exportacaoProdutorRuralCommand;
		private MenuItem arquivoImportacaoMenuItem;
		private MenuItem exportaProdutorRuralMenuItem;
		private MenuItem importaProdutorRuralMenuItem;
		private Command importacaoContribuinteIndividualCommand;
		private MenuItem exportaCooperativaTrabalhoMenuItem;
		private MenuItem importaCooperativaTrabalhoMenuItem;
		private Command importacaoProdutorRuralCommand;
		private Command exportacaoCooperativaTrabalhoCommand;
		private ItensTabelaESocialF4TextBox tipoServicoTabelaESocialF4TextBox;
		private WKToolTipLabel tipoServicoToolTipLabel;
		private Label label9;
		private GroupBox valoresNotaGroupBox;
		private WKValorTextBox valorDeducoesTextBox;
		private WKValorTextBox valorServicosTextBox;
		private WKValorTextBox valorMateriaisEquipamentosTextBox;
		private Label label10;
		private Label label11;
		private Label label12;
		private CustomValidator valorMateriaisCustomValidator;
		private CustomValidator valorServicosCustomValidator;
		private CustomValidator valorDeducoesCustomValidator;
		private CustomValidator somaValoresMateriaisServicosCustomValidator;
		private Command importacaoCooperativaTrabalhoCommand;
		/// <summary>
		/// Backing field for TerceiroBiz; null until first access.
		/// </summary>
		private TerceiroBiz terceiroBiz;
		private FiltroHelper<PagtoTerceiro> filtroHelper;
		private Label departamentoLabel;
		private WK.Radar.Windows.DepartamentoTextBox departamentoTextBox;
		private WKToolTipLabel departamentoToolTip;

		private MenuItem separador2MenuItem;
		private System.Windows.Forms.MenuItem copiarPagamentoMenuItem;
		private Command copiarPagamentoCommand;
		private System.Windows.Forms.ImageList imageList;
		private ToolBarButton copiarPagamentoToolBarButton;

		private CustomValidator lancamentoIgualCustomValidator;
		private MenuItem exportaOutrasEmpresasMenuItem;
		private MenuItem importaOutrasEmpresasMenuItem;
		private Command exportacaoOutrasEmpresasCommand;
		private Command importacaoOutrasEmpresasCommand;
		private Label diaEmissaoLabel;
		private Label diaPagamentoLabel;
		private IndicativoeSocialPagtoTerceiroTextBox indicativoeSocialTextBox;
		private Label label13;
		private WKToolTipLabel indicativoeSocialLabel;
		private CustomValidator indicativoeSocialValidator;
		private Label tributacaoLabel;
		private TipoTributacaoPgtoTerceiroComboBox tipoTributacaoComboBox;
		private WKTextBox diasTrabalhadosTextBox;
		private Label diasTrabalhadosLabel;
		private Form filtroForm;

		#region .: Constructor :.

		/// <summary>
		/// The order matters: the editor must be on the base form before InitializeComponent and
		/// WKInitializeForm run, because the Editor property casts base.Editor and those steps hand
		/// it to the grid and user controls.
		/// </summary>
		public MainForm() {

			// One editor instance serves the whole form; every component below refers to this same
			// object.
			PagtoTerceiroRegistroEditor editor = new PagtoTerceiroRegistroEditor();
			base.Editor = editor;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Initialize Form
			//
			WKInitializeForm();
			// Runs after WKInitializeForm has set the visibility of the standard toolbar buttons.
			ConfigurarToolBar();

			//
			// Desabilita a verificacao do thread.
			//
			Control.CheckForIllegalCrossThreadCalls = false;
		}

		#endregion

		#region .: INITIALIZE :.
		/// <summary>
		/// Allows the form only when the current company grants the payroll module permission for
		/// payment entries.
		/// </summary>
		public override bool PossuiPermissao() {
			return RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.FolhaPagamento, TipoPermissaoFolha.LancamentosPagamentos));
		}
		/// <summary>
		/// Wires the shared editor to the visual components and binds UI elements to commands;
		/// called once from the constructor, after the designer code.
		/// </summary>
		private void WKInitializeForm() {
			//
			// Inicializa a barra de comandos.
			//
			separator1MenuItem.Visible = false;

			//
			// Inicializa as propriedades do menu.
			//
			arquivoImprimirMenuItem.Shortcut = Shortcut.None;
			// The print item is hidden and its shortcut removed, although it is still bound to the
			// print command below.
			arquivoImprimirMenuItem.Visible = false;

			//
			// Inicializa o editor de pagamentos a terceiros.
			//
			Editor.StatusBar = radarStatusBar;

			//
			// Conecta o editor com o grid.
			//
			wkGrid.Editor = Editor;

			//
			// Eventos do editor.
			//
			Editor.MostraRegistros += OnMostraRegistros;
			// The editor raises these when it shows records, fetches them, and after records are
			// saved or deleted; the handlers keep the form in step with those operations.
			Editor.RecuperaRegistros += OnRecuperaRegistros;
			Editor.RegistrosGravados += OnRegistrosGravados;
			Editor.RegistrosExcluidos += OnRegistrosExcluidos;

			//
			// Conecta o grid com a barra de comandos.
			//
			radarCommandList.Grid = wkGrid;

			//
			// Menu.
			//
			radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
			// Each SetCommand ties a control to a command of the list, so its action and state
			// follow that command rather than a local click handler.
			radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
			radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
			// A label, not a menu item, is bound here: acaoLabel follows the command that switches
			// between editing and viewing.
			radarCommandList.SetCommand(acaoLabel, radarCommandList.AlteracaoConsultaCommand);
			// Include, delete and clear act on the editor's records through the grid given to the
			// command list above.
			radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
			radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);
			radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
			radarCommandList.SetCommand(arquivoImprimirMenuItem, radarCommandList.ImprimirCommand);
			radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
			radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand);
			radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
			radarCommandList.SetCommand(ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand);
			radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
			radarCommandList.SetCommand(exibirFiltroMenuItem, radarCommandList.FiltroCommand);

			//
			// ToolBar.
			//.
			ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;
			// Only the filter button is made visible among these four standard buttons; about,
			// find and print are hidden, matching the hidden print menu item.
			radarToolBar.SobreToolBarButton.Visible = false;
			radarToolBar.LocalizarToolBarButton.Visible = false;
			radarToolBar.ImprimirToolBarButton.Visible = false;
			radarToolBar.FiltroToolBarButton.Visible = true;

			//
			// UserControls
			//
			cooperativaUserControl.Editor = Editor;
			// All three payment-type controls edit through the same editor as the grid, so each
			// sees the current selection.
			contribIndivUserControl.Editor = Editor;
			produtorRuralUserControl.Editor = Editor;

			//
			// Define o tipo do registro default do editor.
			//
			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
			// New records default to the individual-contributor payment type; the
			// company-initialization handler subscribed just above runs whenever a company is
			// initialized.
			Editor.RegistroType = typeof(PagtoTerceiroContribIndiv);

			//Define o filtro do TerceiroTextBox
			TerceiroFiltro terceiroFiltro = new TerceiroFiltro();
			// The flags are combined with bitwise OR, so the box offers third parties matching any
			// of these type flags, including the cooperative flags grouped in
			// Terceiro.TiposTerceirosCooperativasTrabalho.
			terceiroFiltro.TipoTerceiro = TipoTerceiro.StatusINSS | Terceiro.TiposTerceirosCooperativasTrabalho | TipoTerceiro.CondicaoPagamento | TipoTerceiro.AtivoFixo;
			terceiroFiltro.TipoDadosTerceiro = TipoDadosTerceiro.Inscricao;
			// Only third parties whose registration is none, CPF or ANIMAL are offered; any other
			// registration type is filtered out.
			terceiroFiltro.TiposInscricao = new TipoInscricao[] { TipoInscricao.Nenhum, TipoInscricao.CPF, TipoInscricao.ANIMAL };
			// The filter must be set before the user searches in the third-party box.
			terceiroTextBox.Filtro = terceiroFiltro;

			//Foi feito aqui pois no windows form designer não funciona o set do SetFormValidator
			cooperativaUserControl.SetFormValidator(formValidator);


		}
		#endregion

		#region .: Event Overrides :.
		/// <summary>
		/// Null-conditional calls are needed because camposExtra exists only if CamposExtra was
		/// read, and components may never have been created.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				camposExtra?.Dispose();
				components?.Dispose();
			}
			// The base class is always called, also when disposing is false, so it can release its
			// own resources.
			base.Dispose(disposing);
		} 
		#endregion
	}
}
