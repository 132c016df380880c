/*
 * Hosts the screen for maintaining groups of payroll rubrics (GrupoEventos). A tree of group types
 * on the left narrows the group list at the top, and the lower panel edits the selected group and
 * its rubric items. The record life cycle is handled by a GrupoEventosRegistroEditor, and this
 * form reacts to its show, recover, saved and deleted events. The working lists listEventos and
 * listEvtosConsiderados are rebuilt from the group on show, changed through the ItensEditor
 * callbacks, and written back into the group on recover, just before saving. Groups of type
 * eSocial get extra handling: hidden value and operation inputs, pending eSocial records per added
 * or removed rubric, and a warning about rubrics already used by other eSocial groups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using WK;
using WK.Radar;
using WK.Radar.Windows;
using WK.Radar.Objetos;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows.Importacao;
using WK.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;
using WK.Windows.Filtro;
using WK.Windows.Filtro.Campos;
using WK.Windows.Filtro.Objetos;
using WK.Windows.Filtro.Enums;

namespace FPGrupoEvtos
{
    /// <summary>
    /// Main screen built on RadarMainForm. The constructor assigns a GrupoEventosRegistroEditor to
    /// the base Editor, and the typed Editor property below reads it back, so that assignment must
    /// happen before anything touches Editor.
    /// </summary>
    internal sealed class MainForm : RadarMainForm
    {
        private WK.Radar.Windows.RadarStatusBar radarStatusBar;
        private WK.Radar.Windows.RadarCommandList radarCommandList;
        private WK.Radar.Windows.RadarToolBar radarToolBar;
        private WK.Windows.Forms.WKGrid wkGrid;
        private WK.Windows.Forms.WKSplitter horzSplitter;
        private System.Windows.Forms.MenuItem exibirConfigurarListaPlaceHolderMenuItem;
        private System.Windows.Forms.MenuItem exibirConfigurarListaMenuItem;
        private System.Windows.Forms.Panel dataPanel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelarButton;
        private System.Windows.Forms.Label acaoLabel;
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
        private System.Windows.Forms.MenuItem separadorMenuItem4;
        private System.Windows.Forms.MenuItem ajudaMenuItem;
        private System.Windows.Forms.MenuItem ajudaAjudaRadarMenuItem;
        private System.Windows.Forms.MenuItem ajudaConteudoIndiceMenuItem;
        private System.Windows.Forms.MenuItem separator5MenuItem;
        private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
        private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
        private System.Windows.Forms.MenuItem menuItem2;
        private WK.Windows.Forms.FormDataBinder formDataBinder;
        private WK.Windows.Forms.Validators.FormValidator formValidator;
        private System.Windows.Forms.MenuItem editarLimparMenuItem;
        private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
        private WK.Windows.Forms.WKGridColumn codigoGridColumn;
        private WK.Windows.Forms.WKGridColumn nomeGridColumn;
        private WK.Windows.Forms.WKGridColumn descricaoGridColumn;
        private WK.Windows.Forms.WKTextBox codigoTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private WK.Windows.Forms.WKTextBox novoCodigoTextBox;
        private WK.Windows.Forms.WKTextBox descricaoTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox eventosGroupBox;
        private WK.Windows.Forms.WKGrid eventosGrid;
        private WK.Windows.Forms.WKGridColumn codigoEventoGridColumn;
        private WK.Windows.Forms.WKGridColumn descricaoEventoGridColumn;
        private WK.Windows.Forms.WKGridColumn operacaoEventoGridColumn;
        private System.Windows.Forms.Label label4;
        private WK.Radar.Windows.EventoTextBoxSelecaoMultipla rubricaTextBox;
        private System.Windows.Forms.Label descEventoLabel;
        private System.Windows.Forms.Label label5;
        private WK.Radar.Folha.Windows.TipoOperacaoComboBox tipoOperacaoComboBox;
        private System.Windows.Forms.Button removerButton;
        private System.Windows.Forms.Button alterarButton;
        private System.Windows.Forms.Button adicionarButton;
        private WK.Windows.Forms.ItensEditor eventosItemEditor;
        private System.ComponentModel.IContainer components;
        private WK.Radar.Windows.TipoValorEventoComboBox tipoValorEventoComboBox;
        private System.Windows.Forms.Label label6;
        private WK.Windows.Forms.WKGridColumn valorEventoGridColumn;
        private System.Windows.Forms.MenuItem editarExcluirMenuItem;
        private WK.Windows.Forms.Validators.RequiredFieldValidator codigoRequiredFieldValidator;
        private WK.Windows.Forms.Validators.NumericValidator codigoNumericValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator novoCodigoRequiredFieldValidator;
        private WK.Windows.Forms.Validators.NumericValidator novoCodigoNumericValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator nomeRequiredFieldValidator;
        private WK.Windows.Forms.Validators.FormValidator eventosFormValidator;
        private WK.Windows.Forms.Validators.CustomValidator rubricaFieldValidator;
        private WK.Windows.Forms.Validators.CompareValidator tipoValorCompareValidator;
        private WK.Windows.Forms.Validators.CompareValidator tipoOperacaoCompareValidator;
        private WK.Windows.Forms.Validators.CustomValidator eventoCustomValidator;
        private System.Windows.Forms.CheckBox considerarNaReferciaCheckBox;
        private WK.Windows.Forms.WKGridColumn tipoEventoGridColumn;
        private System.Windows.Forms.Label label7;
        private WK.Windows.Forms.BaseEnumComboBox tipoEnumComboBox;
        private WK.Windows.Forms.WKTreeView wkTreeView;
        private WK.Windows.Forms.WKSplitter vertSplitter;
        private WK.Windows.Forms.WKGridColumn tipoGrupoGridColumn;
        private WK.Windows.Forms.WKTextBox nomeTextBox;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Scratch field reused by eventosGrid_LoadCellStyle for every cell it styles; it only ever
        /// holds the rubric of the last cell drawn and carries no meaning between calls.
        /// </summary>
        private Evento evento;
        /// <summary>
        /// Created per opened company by CriaFiltro and null until the first company opens;
        /// AtualizaFiltro and the record-saved and record-deleted handlers use it without a null
        /// check, so they rely on OnInicializouEmpresa having run first.
        /// </summary>
        private FiltroHelper<GrupoEventos> filtroHelper;
        private System.Windows.Forms.Form filtroForm;
        private System.Windows.Forms.MenuItem filtroMenuItem;
        private System.Windows.Forms.MenuItem gerarPendenciaeSocialMenuItem;
        private WK.Windows.Forms.Command gerarPendenciaeSocialCommand;
        private System.Windows.Forms.MenuItem editarSeparator4MenuItem;
        private System.Windows.Forms.MenuItem importarMenuItem;
        private System.Windows.Forms.MenuItem exportarMenuItem;
        private System.Windows.Forms.MenuItem separador5MenuItem;
        private System.Windows.Forms.MenuItem importarGrupoeSocialMenuItem;
        private System.Windows.Forms.MenuItem exportarGrupoeSocialMenuItem;
        private WK.Windows.Forms.Command importarGrupoeSocialCommand;
        private WK.Windows.Forms.Command exportarGrupoeSocialCommand;
        private System.Windows.Forms.Label validadeVersaoeSocialLabel;
        private WK.Windows.Forms.WKTextBox validadeVersaoeSocialTextBox;
        private WK.Windows.Forms.WKTextBox dataVigenciaTextBox;
        private System.Windows.Forms.Label dataVigenciaLabel;
        private WK.Windows.Forms.DataTextBox inicioValidadeTextBox;
        private System.Windows.Forms.Label inicioValidadeLabel;
        /// <summary>
        /// Row index and action of the latest ItensEditor callback, stored in
        /// eventosItemEditor_Acao so eventoCustomValidator can tell an edit of the same row from a
        /// real duplicate.
        /// </summary>
        private int itemIndex;
        private TipoAcaoItensEditor acao;
        /// <summary>
        /// Working list of the group's composition items shown in eventosGrid; it is reassigned
        /// from the group on every show and written back into the group by OnRecuperaRegistros.
        /// </summary>
        private List<ItemGrupoEventos> listEventos = new List<ItemGrupoEventos>();
        /// <summary>
        /// Inactive rubrics that SeparaInutilizados pulls out of listEventos, so they are hidden
        /// from the grid but merged back in okButton_Click before recovering; the field is readonly
        /// because only its contents change.
        /// </summary>
        private readonly List<ItemGrupoEventos> listEventosInutilizados = new List<ItemGrupoEventos>();
        /// <summary>
        /// Rubric entries marked by the reference checkbox, matched to items by IdEvento;
        /// SetRubrica and the Remove action keep it in step with listEventos.
        /// </summary>
        private List<EvtoConsidRef> listEvtosConsiderados = new List<EvtoConsidRef>();

        /// <summary>
        /// Group types whose type combo stays enabled even when an existing group is being altered
        /// (see OnMostraRegistros).
        /// </summary>
        private static TipoGrupoEventos[] Liberados = new[] { TipoGrupoEventos.Nenhum, TipoGrupoEventos.TotalizadoresComposicaoSalarial, TipoGrupoEventos.ContribuicaoSindical };
        /// <summary>
        /// Descriptions of every TipoGrupoEventos value not in Liberados, built once per process;
        /// OnMostraRegistros passes it as the type combo's Filtro when the shown group's type is
        /// one of Liberados. For example, eSocial is not in Liberados, so its description is in
        /// this array.
        /// </summary>
        private static string[] Filtro = Enum.GetValues(typeof(TipoGrupoEventos)).OfType<TipoGrupoEventos>().Where(valor => !Liberados.Contains(valor)).Select(valor => valor.GetDescricao()).ToArray();

        public MainForm()
        {
            // The editor is assigned before InitializeComponent and WKInitializeForm because
            // WKInitializeForm subscribes to its events and the typed Editor property reads
            // base.Editor.
            base.Editor = new GrupoEventosRegistroEditor();

            InitializeComponent();
            WKInitializeForm();
            tipoEnumComboBox.EnumType = typeof(TipoGrupoEventos);
            // The designer leaves TipoDadoEdicao null, so the item type is set here before any
            // Adiciona action needs to create ItemGrupoEventos instances.
            eventosItemEditor.TipoDadoEdicao = typeof(ItemGrupoEventos);
            // With system-edit rights the rubric picker works with system rubrics.
            rubricaTextBox.EventosSistema = Editor.EditarGruposSistema;

            // With system-edit rights both code fields accept five characters; otherwise
            // novoCodigoTextBox keeps the designer's four, while codigoTextBox already accepts
            // five so codigoTextBox_Validating can trim a fifth digit.
            if (Editor.EditarGruposSistema)
            {
                codigoTextBox.MaxLength = 5;
                novoCodigoTextBox.MaxLength = 5;
            }

            PopulateTree();
        }

        /// <summary>
        /// Typed view of base.Editor through an as-cast; it stays non-null because the constructor
        /// always assigns a GrupoEventosRegistroEditor.
        /// </summary>
        internal GrupoEventosRegistroEditor Editor
        {
            get
            {
                return base.Editor as GrupoEventosRegistroEditor;
            }
        }

        /// <summary>
        /// Either the include permission or the plain group permission opens the screen, so anyone
        /// allowed to include groups can also reach it.
        /// </summary>
        public override bool PossuiPermissao()
        {
            return PodeIncluirRegistros() || RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.EmpresarialRH, TipoPermissaoEmpresarialRH.GrupoEventos));
        }

        public override bool PodeIncluirRegistros()
        {
            return RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.EmpresarialRH, TipoPermissaoEmpresarialRH.GrupoEventosIncluir));
        }

        /// <summary>
        /// Builds one root node with a child per TipoGrupoEventos description except Nenhum.
        /// wkTreeView_AfterSelect and EditaRegistros map a child's text back to the enum, so node
        /// text must equal GetDescricao output exactly.
        /// </summary>
        public void PopulateTree()
        {
            // BeginUpdate and EndUpdate bracket the rebuild so the tree repaints once instead of
            // once per added node.
            wkTreeView.BeginUpdate();
            wkTreeView.Nodes.Clear();
            wkTreeView.Nodes.Add("Grupos de Rubricas");

            foreach (string tipo in EnumHelper.GetDescricoes(typeof(TipoGrupoEventos), new[] { "Nenhum" }))
            {
                wkTreeView.Nodes[0].Nodes.Add(tipo);
            }

            wkTreeView.ExpandAll();
            wkTreeView.EndUpdate();
        }

        /// <summary>
        /// Wires editor events, binds menu items, labels and toolbar buttons to the shared command
        /// list, and subscribes to company open and close; the handlers attached here drive every
        /// later refresh of the screen.
        /// </summary>
        private void WKInitializeForm()
        {
            Editor.StatusBar = radarStatusBar;
            wkGrid.Editor = Editor;
            Editor.MostraRegistros += OnMostraRegistros;
            Editor.RecuperaRegistros += OnRecuperaRegistros;
            Editor.RegistrosGravados += OnRegistrosGravados;
            Editor.RegistrosExcluidos += OnRegistrosExcluidos;

            // The command list needs the grid so its commands act on the group list.
            radarCommandList.Grid = wkGrid;

            radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
            radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);

            radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
            // The action label is bound to the command that switches between alteration and
            // consultation.
            radarCommandList.SetCommand(acaoLabel, radarCommandList.AlteracaoConsultaCommand);

            radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
            radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);

            radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
            radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);

            // Ajuda
            radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
            radarCommandList.SetCommand(ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand);
            radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand);

            radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
            radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
            radarCommandList.SetCommand(filtroMenuItem, radarCommandList.FiltroCommand);
            
            // The About menu text takes the running application's name at startup.
            ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;

            radarToolBar.SobreToolBarButton.Visible = false;
            radarToolBar.LocalizarToolBarButton.Visible = false;
            radarToolBar.ImprimirToolBarButton.Visible = false;

            // The eSocial pending button is enabled on the toolbar first so it exists when it is
            // bound to gerarPendenciaeSocialCommand right after.
            radarToolBar.HabilitarGeracaoPendenciaseSocial();
            radarCommandList.SetCommand(radarToolBar.GerarPendenciaeSocialButton, gerarPendenciaeSocialCommand);

            // Company events come from RadarInstance, not the editor; opening a company is what
            // first builds the filter helper.
            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
            RadarInstance.FechouEmpresa += OnFechouEmpresa;
        }

        /// <summary>
        /// Empties both working lists and refreshes the items grid; OnListaEventosAlterada skips
        /// the grid when no company is open, so this mostly clears state left by the closed
        /// company.
        /// </summary>
        private void OnFechouEmpresa(object sender, EmpresaEventArgs e)
        {
            listEventos.Clear();
            listEvtosConsiderados.Clear();
            OnListaEventosAlterada();
        }

        /// <summary>
        /// Disposes designer components such as the command list and commands, which were created
        /// with this container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.wkGrid = new WK.Windows.Forms.WKGrid();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.nomeGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoGrupoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.descricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
            this.horzSplitter = new WK.Windows.Forms.WKSplitter();
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.importarGrupoeSocialCommand = new WK.Windows.Forms.Command(this.components);
            this.exportarGrupoeSocialCommand = new WK.Windows.Forms.Command(this.components);
            this.gerarPendenciaeSocialCommand = new WK.Windows.Forms.Command(this.components);
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.separator2MenuItem = new System.Windows.Forms.MenuItem();
            this.importarMenuItem = new System.Windows.Forms.MenuItem();
            this.importarGrupoeSocialMenuItem = new System.Windows.Forms.MenuItem();
            this.exportarMenuItem = new System.Windows.Forms.MenuItem();
            this.exportarGrupoeSocialMenuItem = new System.Windows.Forms.MenuItem();
            this.separador5MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.editarMenuItem = new System.Windows.Forms.MenuItem();
            this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            this.editarSeparator4MenuItem = new System.Windows.Forms.MenuItem();
            this.gerarPendenciaeSocialMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.filtroMenuItem = new System.Windows.Forms.MenuItem();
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
            this.eventosGroupBox = new System.Windows.Forms.GroupBox();
            this.considerarNaReferciaCheckBox = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tipoValorEventoComboBox = new WK.Radar.Windows.TipoValorEventoComboBox();
            this.removerButton = new System.Windows.Forms.Button();
            this.alterarButton = new System.Windows.Forms.Button();
            this.adicionarButton = new System.Windows.Forms.Button();
            this.tipoOperacaoComboBox = new WK.Radar.Folha.Windows.TipoOperacaoComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.descEventoLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.rubricaTextBox = new WK.Radar.Windows.EventoTextBoxSelecaoMultipla();
            this.eventosGrid = new WK.Windows.Forms.WKGrid();
            this.codigoEventoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.descricaoEventoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoEventoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.valorEventoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.operacaoEventoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.tipoEnumComboBox = new WK.Windows.Forms.BaseEnumComboBox();
            this.wkTreeView = new WK.Windows.Forms.WKTreeView();
            this.vertSplitter = new WK.Windows.Forms.WKSplitter();
            this.label8 = new System.Windows.Forms.Label();
            this.nomeTextBox = new WK.Windows.Forms.WKTextBox();
            this.validadeVersaoeSocialLabel = new System.Windows.Forms.Label();
            this.validadeVersaoeSocialTextBox = new WK.Windows.Forms.WKTextBox();
            this.dataVigenciaTextBox = new WK.Windows.Forms.WKTextBox();
            this.dataVigenciaLabel = new System.Windows.Forms.Label();
            this.inicioValidadeLabel = new System.Windows.Forms.Label();
            this.dataPanel = new System.Windows.Forms.Panel();
            this.inicioValidadeTextBox = new WK.Windows.Forms.DataTextBox();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.codigoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.codigoNumericValidator = new WK.Windows.Forms.Validators.NumericValidator();
            this.novoCodigoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.novoCodigoNumericValidator = new WK.Windows.Forms.Validators.NumericValidator();
            this.nomeRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.eventosItemEditor = new WK.Windows.Forms.ItensEditor();
            this.eventosFormValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.rubricaFieldValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.tipoValorCompareValidator = new WK.Windows.Forms.Validators.CompareValidator();
            this.tipoOperacaoCompareValidator = new WK.Windows.Forms.Validators.CompareValidator();
            this.eventoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            this.eventosGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventosGrid)).BeginInit();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // wkGrid
            // 
            this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.wkGrid, null);
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.nomeGridColumn,
            this.tipoGrupoGridColumn,
            this.descricaoGridColumn});
            this.radarCommandList.SetCommand(this.wkGrid, null);
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkGrid.Location = new System.Drawing.Point(124, 27);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(813, 128);
            this.wkGrid.TabIndex = 2;
            this.wkGrid.TabStop = false;
            this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.DefaultWidth = 80;
            this.codigoGridColumn.MappingName = null;
            this.codigoGridColumn.Text = "Código";
            // 
            // nomeGridColumn
            // 
            this.nomeGridColumn.DefaultWidth = 400;
            this.nomeGridColumn.MappingName = null;
            this.nomeGridColumn.Text = "Nome";
            // 
            // tipoGrupoGridColumn
            // 
            this.tipoGrupoGridColumn.DefaultWidth = 160;
            this.tipoGrupoGridColumn.MappingName = null;
            this.tipoGrupoGridColumn.Text = "Tipo";
            // 
            // descricaoGridColumn
            // 
            this.descricaoGridColumn.DefaultWidth = 600;
            this.descricaoGridColumn.MappingName = null;
            this.descricaoGridColumn.Text = "Descrição";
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
            this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.horzSplitter, null);
            this.radarCommandList.SetCommand(this.horzSplitter, null);
            this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.horzSplitter.Location = new System.Drawing.Point(124, 155);
            this.horzSplitter.Name = "horzSplitter";
            this.horzSplitter.Size = new System.Drawing.Size(813, 3);
            this.horzSplitter.TabIndex = 3;
            this.horzSplitter.TabStop = false;
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.radarToolBar, null);
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(937, 27);
            this.radarToolBar.TabIndex = 4;
            // 
            // radarCommandList
            // 
            this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
            this.importarGrupoeSocialCommand,
            this.exportarGrupoeSocialCommand,
            this.gerarPendenciaeSocialCommand});
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // importarGrupoeSocialCommand
            // 
            this.importarGrupoeSocialCommand.Description = "Importar grupo de rubricas eSocial";
            this.importarGrupoeSocialCommand.UpdateOnly = false;
            this.importarGrupoeSocialCommand.CommandExecute += new System.EventHandler(this.importarGrupoeSocialCommand_CommandExecute);
            this.importarGrupoeSocialCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.exportarGrupoeSocialCommand_CommandUpdate);
            // 
            // exportarGrupoeSocialCommand
            // 
            this.exportarGrupoeSocialCommand.Description = "Exportar grupo de rubricas eSocial";
            this.exportarGrupoeSocialCommand.UpdateOnly = false;
            this.exportarGrupoeSocialCommand.CommandExecute += new System.EventHandler(this.exportarGrupoeSocialCommand_CommandExecute);
            this.exportarGrupoeSocialCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.exportarGrupoeSocialCommand_CommandUpdate);
            // 
            // gerarPendenciaeSocialCommand
            // 
            this.gerarPendenciaeSocialCommand.Description = "Gerar pendência eSocial";
            this.gerarPendenciaeSocialCommand.UpdateOnly = false;
            this.gerarPendenciaeSocialCommand.CommandExecute += new System.EventHandler(this.gerarPendenciaeSocialCommand_CommandExecute);
            this.gerarPendenciaeSocialCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.gerarPendenciaeSocialCommand_CommandUpdate);
            // 
            // radarStatusBar
            // 
            this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.ExibirFiltro = false;
            this.radarStatusBar.Location = new System.Drawing.Point(0, 526);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(937, 22);
            this.radarStatusBar.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(644, 330);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 12;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.cancelarButton.CausesValidation = false;
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(725, 330);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 13;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.OnSair);
            // 
            // acaoLabel
            // 
            this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.acaoLabel, null);
            this.radarCommandList.SetCommand(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(12, 8);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(248, 16);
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
            this.importarMenuItem,
            this.exportarMenuItem,
            this.separador5MenuItem,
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
            // importarMenuItem
            // 
            this.radarCommandList.SetCommand(this.importarMenuItem, null);
            this.importarMenuItem.Index = 3;
            this.importarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.importarGrupoeSocialMenuItem});
            this.importarMenuItem.Text = "&Importar";
            // 
            // importarGrupoeSocialMenuItem
            // 
            this.radarCommandList.SetCommand(this.importarGrupoeSocialMenuItem, this.importarGrupoeSocialCommand);
            this.importarGrupoeSocialMenuItem.Index = 0;
            this.importarGrupoeSocialMenuItem.Text = "&eSocial...";
            // 
            // exportarMenuItem
            // 
            this.radarCommandList.SetCommand(this.exportarMenuItem, null);
            this.exportarMenuItem.Index = 4;
            this.exportarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exportarGrupoeSocialMenuItem});
            this.exportarMenuItem.Text = "&Exportar";
            // 
            // exportarGrupoeSocialMenuItem
            // 
            this.radarCommandList.SetCommand(this.exportarGrupoeSocialMenuItem, this.exportarGrupoeSocialCommand);
            this.exportarGrupoeSocialMenuItem.Index = 0;
            this.exportarGrupoeSocialMenuItem.Text = "&eSocial...";
            // 
            // separador5MenuItem
            // 
            this.radarCommandList.SetCommand(this.separador5MenuItem, null);
            this.separador5MenuItem.Index = 5;
            this.separador5MenuItem.Text = "-";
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
            this.editarLimparMenuItem,
            this.editarSeparator4MenuItem,
            this.gerarPendenciaeSocialMenuItem});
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
            // editarSeparator4MenuItem
            // 
            this.radarCommandList.SetCommand(this.editarSeparator4MenuItem, null);
            this.editarSeparator4MenuItem.Index = 3;
            this.editarSeparator4MenuItem.Text = "-";
            // 
            // gerarPendenciaeSocialMenuItem
            // 
            this.radarCommandList.SetCommand(this.gerarPendenciaeSocialMenuItem, this.gerarPendenciaeSocialCommand);
            this.gerarPendenciaeSocialMenuItem.Index = 4;
            this.gerarPendenciaeSocialMenuItem.Text = "&Gerar Pendência eSocial";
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
            this.filtroMenuItem});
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
            // filtroMenuItem
            // 
            this.radarCommandList.SetCommand(this.filtroMenuItem, null);
            this.filtroMenuItem.Index = 6;
            this.filtroMenuItem.Shortcut = System.Windows.Forms.Shortcut.F9;
            this.filtroMenuItem.Text = "F&iltro...";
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
            this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label1, null);
            this.radarCommandList.SetCommand(this.label1, null);
            this.label1.Location = new System.Drawing.Point(12, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Código:";
            // 
            // codigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.codigoTextBox, null);
            this.codigoTextBox.Location = new System.Drawing.Point(104, 38);
            this.codigoTextBox.MaxLength = 5;
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.Numerico = true;
            this.codigoTextBox.Size = new System.Drawing.Size(56, 20);
            this.codigoTextBox.TabIndex = 2;
            this.codigoTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.codigoTextBox_Validating);
            // 
            // novoCodigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.novoCodigoTextBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.novoCodigoTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.novoCodigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.novoCodigoTextBox, null);
            this.novoCodigoTextBox.Location = new System.Drawing.Point(280, 38);
            this.novoCodigoTextBox.MaxLength = 4;
            this.novoCodigoTextBox.Name = "novoCodigoTextBox";
            this.novoCodigoTextBox.Numerico = true;
            this.novoCodigoTextBox.Size = new System.Drawing.Size(56, 20);
            this.novoCodigoTextBox.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label2, null);
            this.radarCommandList.SetCommand(this.label2, null);
            this.label2.Location = new System.Drawing.Point(188, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Novo Código:";
            // 
            // descricaoTextBox
            // 
            this.descricaoTextBox.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.formDataBinder.SetBindActions(this.descricaoTextBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.descricaoTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.descricaoTextBox, "Descricao");
            this.radarCommandList.SetCommand(this.descricaoTextBox, null);
            this.descricaoTextBox.Location = new System.Drawing.Point(104, 92);
            this.descricaoTextBox.Name = "descricaoTextBox";
            this.descricaoTextBox.Size = new System.Drawing.Size(695, 20);
            this.descricaoTextBox.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label3, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.label3, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label3, null);
            this.radarCommandList.SetCommand(this.label3, null);
            this.label3.Location = new System.Drawing.Point(12, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Descrição:";
            // 
            // eventosGroupBox
            // 
            this.eventosGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.eventosGroupBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.eventosGroupBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.eventosGroupBox, null);
            this.radarCommandList.SetCommand(this.eventosGroupBox, null);
            this.eventosGroupBox.Controls.Add(this.considerarNaReferciaCheckBox);
            this.eventosGroupBox.Controls.Add(this.label6);
            this.eventosGroupBox.Controls.Add(this.tipoValorEventoComboBox);
            this.eventosGroupBox.Controls.Add(this.removerButton);
            this.eventosGroupBox.Controls.Add(this.alterarButton);
            this.eventosGroupBox.Controls.Add(this.adicionarButton);
            this.eventosGroupBox.Controls.Add(this.tipoOperacaoComboBox);
            this.eventosGroupBox.Controls.Add(this.label5);
            this.eventosGroupBox.Controls.Add(this.descEventoLabel);
            this.eventosGroupBox.Controls.Add(this.label4);
            this.eventosGroupBox.Controls.Add(this.rubricaTextBox);
            this.eventosGroupBox.Controls.Add(this.eventosGrid);
            this.eventosGroupBox.Location = new System.Drawing.Point(10, 146);
            this.eventosGroupBox.Name = "eventosGroupBox";
            this.eventosGroupBox.Size = new System.Drawing.Size(789, 177);
            this.eventosGroupBox.TabIndex = 11;
            this.eventosGroupBox.TabStop = false;
            this.eventosGroupBox.Text = "Rubricas";
            // 
            // considerarNaReferciaCheckBox
            // 
            this.considerarNaReferciaCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.considerarNaReferciaCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.considerarNaReferciaCheckBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.considerarNaReferciaCheckBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.considerarNaReferciaCheckBox, null);
            this.radarCommandList.SetCommand(this.considerarNaReferciaCheckBox, null);
            this.considerarNaReferciaCheckBox.Location = new System.Drawing.Point(10, 152);
            this.considerarNaReferciaCheckBox.Name = "considerarNaReferciaCheckBox";
            this.considerarNaReferciaCheckBox.Size = new System.Drawing.Size(191, 17);
            this.considerarNaReferciaCheckBox.TabIndex = 8;
            this.considerarNaReferciaCheckBox.Text = "Considerar na referência do campo";
            this.considerarNaReferciaCheckBox.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label6, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.label6, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label6, null);
            this.radarCommandList.SetCommand(this.label6, null);
            this.label6.Location = new System.Drawing.Point(457, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Valor:";
            // 
            // tipoValorEventoComboBox
            // 
            this.tipoValorEventoComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tipoValorEventoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoValorEventoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoValorEventoComboBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.tipoValorEventoComboBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.tipoValorEventoComboBox, null);
            this.radarCommandList.SetCommand(this.tipoValorEventoComboBox, null);
            this.tipoValorEventoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoValorEventoComboBox.Filtro = new string[0];
            this.tipoValorEventoComboBox.FormattingEnabled = true;
            this.tipoValorEventoComboBox.Location = new System.Drawing.Point(497, 121);
            this.tipoValorEventoComboBox.Name = "tipoValorEventoComboBox";
            this.tipoValorEventoComboBox.Size = new System.Drawing.Size(125, 21);
            this.tipoValorEventoComboBox.TabIndex = 5;
            // 
            // removerButton
            // 
            this.removerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.removerButton, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.removerButton, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.removerButton, null);
            this.radarCommandList.SetCommand(this.removerButton, null);
            this.removerButton.Location = new System.Drawing.Point(709, 148);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.TabIndex = 11;
            this.removerButton.Text = "&Remover";
            this.removerButton.UseVisualStyleBackColor = true;
            // 
            // alterarButton
            // 
            this.alterarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.alterarButton, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.alterarButton, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.alterarButton, null);
            this.radarCommandList.SetCommand(this.alterarButton, null);
            this.alterarButton.Location = new System.Drawing.Point(628, 148);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.TabIndex = 10;
            this.alterarButton.Text = "A&lterar";
            this.alterarButton.UseVisualStyleBackColor = true;
            // 
            // adicionarButton
            // 
            this.adicionarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.adicionarButton, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.adicionarButton, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.adicionarButton, null);
            this.radarCommandList.SetCommand(this.adicionarButton, null);
            this.adicionarButton.Location = new System.Drawing.Point(547, 148);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.TabIndex = 9;
            this.adicionarButton.Text = "&Adicionar";
            this.adicionarButton.UseVisualStyleBackColor = true;
            // 
            // tipoOperacaoComboBox
            // 
            this.tipoOperacaoComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tipoOperacaoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoOperacaoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoOperacaoComboBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.tipoOperacaoComboBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.tipoOperacaoComboBox, null);
            this.radarCommandList.SetCommand(this.tipoOperacaoComboBox, null);
            this.tipoOperacaoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoOperacaoComboBox.Filtro = new string[0];
            this.tipoOperacaoComboBox.FormattingEnabled = true;
            this.tipoOperacaoComboBox.Location = new System.Drawing.Point(694, 121);
            this.tipoOperacaoComboBox.Name = "tipoOperacaoComboBox";
            this.tipoOperacaoComboBox.Size = new System.Drawing.Size(89, 21);
            this.tipoOperacaoComboBox.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label5, null);
            this.radarCommandList.SetCommand(this.label5, null);
            this.label5.Location = new System.Drawing.Point(626, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Operação:";
            // 
            // descEventoLabel
            // 
            this.descEventoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descEventoLabel, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.descEventoLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.descEventoLabel, null);
            this.radarCommandList.SetCommand(this.descEventoLabel, null);
            this.descEventoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descEventoLabel.Location = new System.Drawing.Point(142, 128);
            this.descEventoLabel.Name = "descEventoLabel";
            this.descEventoLabel.Size = new System.Drawing.Size(309, 13);
            this.descEventoLabel.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label4, null);
            this.radarCommandList.SetCommand(this.label4, null);
            this.label4.Location = new System.Drawing.Point(7, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Rubrica:";
            // 
            // rubricaTextBox
            // 
            this.rubricaTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.rubricaTextBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.rubricaTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.rubricaTextBox, "");
            this.radarCommandList.SetCommand(this.rubricaTextBox, null);
            this.rubricaTextBox.DescricaoLabel = this.descEventoLabel;
            this.rubricaTextBox.GeneroMasculino = true;
            this.rubricaTextBox.Location = new System.Drawing.Point(65, 121);
            this.rubricaTextBox.Name = "rubricaTextBox";
            this.rubricaTextBox.Numerico = true;
            this.rubricaTextBox.Regra = null;
            this.rubricaTextBox.Size = new System.Drawing.Size(71, 20);
            this.rubricaTextBox.TabIndex = 2;
            this.rubricaTextBox.TemBotaoF4 = true;
            this.rubricaTextBox.ZeroComoTodos = false;
            // 
            // eventosGrid
            // 
            this.eventosGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.eventosGrid, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.eventosGrid, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.eventosGrid, null);
            this.eventosGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoEventoGridColumn,
            this.descricaoEventoGridColumn,
            this.tipoEventoGridColumn,
            this.valorEventoGridColumn,
            this.operacaoEventoGridColumn});
            this.radarCommandList.SetCommand(this.eventosGrid, null);
            this.eventosGrid.Location = new System.Drawing.Point(6, 19);
            this.eventosGrid.Name = "eventosGrid";
            this.eventosGrid.Size = new System.Drawing.Size(777, 96);
            this.eventosGrid.TabIndex = 0;
            this.eventosGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.eventosGrid_LoadCellStyle);
            // 
            // codigoEventoGridColumn
            // 
            this.codigoEventoGridColumn.DefaultWidth = 75;
            this.codigoEventoGridColumn.MappingName = null;
            this.codigoEventoGridColumn.Text = "Código";
            // 
            // descricaoEventoGridColumn
            // 
            this.descricaoEventoGridColumn.DefaultWidth = 220;
            this.descricaoEventoGridColumn.MappingName = null;
            this.descricaoEventoGridColumn.Text = "Rubrica";
            // 
            // tipoEventoGridColumn
            // 
            this.tipoEventoGridColumn.DefaultWidth = 65;
            this.tipoEventoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.tipoEventoGridColumn.MappingName = null;
            this.tipoEventoGridColumn.Text = "Tipo";
            // 
            // valorEventoGridColumn
            // 
            this.valorEventoGridColumn.DefaultWidth = 85;
            this.valorEventoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.valorEventoGridColumn.MappingName = null;
            this.valorEventoGridColumn.Text = "Valor";
            // 
            // operacaoEventoGridColumn
            // 
            this.operacaoEventoGridColumn.DefaultWidth = 75;
            this.operacaoEventoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.operacaoEventoGridColumn.MappingName = null;
            this.operacaoEventoGridColumn.Text = "Operação";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label7, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.label7, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label7, null);
            this.radarCommandList.SetCommand(this.label7, null);
            this.label7.Location = new System.Drawing.Point(12, 126);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Tipo:";
            // 
            // tipoEnumComboBox
            // 
            this.tipoEnumComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoEnumComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoEnumComboBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.tipoEnumComboBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.tipoEnumComboBox, "TipoGrupoEventos");
            this.radarCommandList.SetCommand(this.tipoEnumComboBox, null);
            this.tipoEnumComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoEnumComboBox.Enabled = false;
            this.tipoEnumComboBox.Filtro = new string[0];
            this.tipoEnumComboBox.FormattingEnabled = true;
            this.tipoEnumComboBox.Location = new System.Drawing.Point(104, 119);
            this.tipoEnumComboBox.Name = "tipoEnumComboBox";
            this.tipoEnumComboBox.Size = new System.Drawing.Size(200, 21);
            this.tipoEnumComboBox.TabIndex = 10;
            // 
            // wkTreeView
            // 
            this.formDataBinder.SetBindActions(this.wkTreeView, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.wkTreeView, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.wkTreeView, null);
            this.radarCommandList.SetCommand(this.wkTreeView, null);
            this.wkTreeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.wkTreeView.HideSelection = false;
            this.wkTreeView.Location = new System.Drawing.Point(0, 27);
            this.wkTreeView.Name = "wkTreeView";
            this.wkTreeView.Size = new System.Drawing.Size(121, 499);
            this.wkTreeView.TabIndex = 7;
            this.wkTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.wkTreeView_AfterSelect);
            // 
            // vertSplitter
            // 
            this.formDataBinder.SetBindActions(this.vertSplitter, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.vertSplitter, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.vertSplitter, null);
            this.radarCommandList.SetCommand(this.vertSplitter, null);
            this.vertSplitter.Location = new System.Drawing.Point(121, 27);
            this.vertSplitter.Name = "vertSplitter";
            this.vertSplitter.Size = new System.Drawing.Size(3, 499);
            this.vertSplitter.TabIndex = 8;
            this.vertSplitter.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label8, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.label8, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label8, null);
            this.radarCommandList.SetCommand(this.label8, null);
            this.label8.Location = new System.Drawing.Point(12, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Nome:";
            // 
            // nomeTextBox
            // 
            this.nomeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.nomeTextBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.nomeTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.nomeTextBox, "Nome");
            this.radarCommandList.SetCommand(this.nomeTextBox, null);
            this.nomeTextBox.Location = new System.Drawing.Point(104, 65);
            this.nomeTextBox.Name = "nomeTextBox";
            this.nomeTextBox.Size = new System.Drawing.Size(695, 20);
            this.nomeTextBox.TabIndex = 6;
            // 
            // validadeVersaoeSocialLabel
            // 
            this.validadeVersaoeSocialLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.validadeVersaoeSocialLabel, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.validadeVersaoeSocialLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.validadeVersaoeSocialLabel, null);
            this.radarCommandList.SetCommand(this.validadeVersaoeSocialLabel, null);
            this.validadeVersaoeSocialLabel.Location = new System.Drawing.Point(357, 45);
            this.validadeVersaoeSocialLabel.Name = "validadeVersaoeSocialLabel";
            this.validadeVersaoeSocialLabel.Size = new System.Drawing.Size(130, 13);
            this.validadeVersaoeSocialLabel.TabIndex = 14;
            this.validadeVersaoeSocialLabel.Text = "Válido até versão eSocial:";
            // 
            // validadeVersaoeSocialTextBox
            // 
            this.formDataBinder.SetBindActions(this.validadeVersaoeSocialTextBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.validadeVersaoeSocialTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.validadeVersaoeSocialTextBox, null);
            this.radarCommandList.SetCommand(this.validadeVersaoeSocialTextBox, null);
            this.validadeVersaoeSocialTextBox.Enabled = false;
            this.validadeVersaoeSocialTextBox.Location = new System.Drawing.Point(493, 38);
            this.validadeVersaoeSocialTextBox.Name = "validadeVersaoeSocialTextBox";
            this.validadeVersaoeSocialTextBox.ReadOnly = true;
            this.validadeVersaoeSocialTextBox.Size = new System.Drawing.Size(80, 20);
            this.validadeVersaoeSocialTextBox.TabIndex = 15;
            // 
            // dataVigenciaTextBox
            // 
            this.formDataBinder.SetBindActions(this.dataVigenciaTextBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.dataVigenciaTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.dataVigenciaTextBox, null);
            this.radarCommandList.SetCommand(this.dataVigenciaTextBox, null);
            this.dataVigenciaTextBox.Enabled = false;
            this.dataVigenciaTextBox.Location = new System.Drawing.Point(718, 38);
            this.dataVigenciaTextBox.Name = "dataVigenciaTextBox";
            this.dataVigenciaTextBox.ReadOnly = true;
            this.dataVigenciaTextBox.Size = new System.Drawing.Size(80, 20);
            this.dataVigenciaTextBox.TabIndex = 17;
            // 
            // dataVigenciaLabel
            // 
            this.dataVigenciaLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.dataVigenciaLabel, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.dataVigenciaLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.dataVigenciaLabel, null);
            this.radarCommandList.SetCommand(this.dataVigenciaLabel, null);
            this.dataVigenciaLabel.Location = new System.Drawing.Point(582, 45);
            this.dataVigenciaLabel.Name = "dataVigenciaLabel";
            this.dataVigenciaLabel.Size = new System.Drawing.Size(97, 13);
            this.dataVigenciaLabel.TabIndex = 16;
            this.dataVigenciaLabel.Text = "Vigente até a data:";
            // 
            // inicioValidadeLabel
            // 
            this.inicioValidadeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.inicioValidadeLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.inicioValidadeLabel, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.inicioValidadeLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.inicioValidadeLabel, null);
            this.radarCommandList.SetCommand(this.inicioValidadeLabel, null);
            this.inicioValidadeLabel.Location = new System.Drawing.Point(616, 19);
            this.inicioValidadeLabel.Name = "inicioValidadeLabel";
            this.inicioValidadeLabel.Size = new System.Drawing.Size(80, 13);
            this.inicioValidadeLabel.TabIndex = 18;
            this.inicioValidadeLabel.Visible = false;
            this.inicioValidadeLabel.Text = "Início validade:";
            // 
            // dataPanel
            // 
            this.dataPanel.AutoScroll = true;
            this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(480, 190);
            this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPanel.Controls.Add(this.inicioValidadeTextBox);
            this.dataPanel.Controls.Add(this.inicioValidadeLabel);
            this.dataPanel.Controls.Add(this.dataVigenciaTextBox);
            this.dataPanel.Controls.Add(this.dataVigenciaLabel);
            this.dataPanel.Controls.Add(this.validadeVersaoeSocialTextBox);
            this.dataPanel.Controls.Add(this.validadeVersaoeSocialLabel);
            this.dataPanel.Controls.Add(this.nomeTextBox);
            this.dataPanel.Controls.Add(this.label8);
            this.dataPanel.Controls.Add(this.tipoEnumComboBox);
            this.dataPanel.Controls.Add(this.label7);
            this.dataPanel.Controls.Add(this.eventosGroupBox);
            this.dataPanel.Controls.Add(this.label3);
            this.dataPanel.Controls.Add(this.descricaoTextBox);
            this.dataPanel.Controls.Add(this.label2);
            this.dataPanel.Controls.Add(this.novoCodigoTextBox);
            this.dataPanel.Controls.Add(this.codigoTextBox);
            this.dataPanel.Controls.Add(this.label1);
            this.dataPanel.Controls.Add(this.acaoLabel);
            this.dataPanel.Controls.Add(this.cancelarButton);
            this.dataPanel.Controls.Add(this.okButton);
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Location = new System.Drawing.Point(124, 158);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(813, 368);
            this.dataPanel.TabIndex = 0;
            // 
            // inicioValidadeTextBox
            // 
            this.inicioValidadeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.inicioValidadeTextBox, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this.inicioValidadeTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.inicioValidadeTextBox, null);
            this.radarCommandList.SetCommand(this.inicioValidadeTextBox, null);
            this.inicioValidadeTextBox.Location = new System.Drawing.Point(718, 12);
            this.inicioValidadeTextBox.Name = "inicioValidadeTextBox";
            this.inicioValidadeTextBox.Size = new System.Drawing.Size(80, 20);
            this.inicioValidadeTextBox.TabIndex = 19;
            this.inicioValidadeTextBox.Text = DateTime.Now.ToString("MM/yyyy");
            this.inicioValidadeTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
            this.inicioValidadeTextBox.Visible = false;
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
            this.codigoRequiredFieldValidator,
            this.codigoNumericValidator,
            this.novoCodigoRequiredFieldValidator,
            this.novoCodigoNumericValidator,
            this.nomeRequiredFieldValidator});
            // 
            // codigoRequiredFieldValidator
            // 
            this.codigoRequiredFieldValidator.ControlToValidate = this.codigoTextBox;
            this.codigoRequiredFieldValidator.CustomMessage = false;
            this.codigoRequiredFieldValidator.Enabled = true;
            this.codigoRequiredFieldValidator.ErrorMessage = "Código deve ser informado.";
            // 
            // codigoNumericValidator
            // 
            this.codigoNumericValidator.ControlToValidate = this.codigoTextBox;
            this.codigoNumericValidator.CustomMessage = false;
            this.codigoNumericValidator.Enabled = true;
            this.codigoNumericValidator.ErrorMessage = "Código não pode ser 0 (zero).";
            this.codigoNumericValidator.MaxValue = null;
            this.codigoNumericValidator.MinValue = "1";
            this.codigoNumericValidator.NumericDataType = WK.Windows.Forms.Validators.NumericDataType.AnyNumber;
            // 
            // novoCodigoRequiredFieldValidator
            // 
            this.novoCodigoRequiredFieldValidator.ControlToValidate = this.novoCodigoTextBox;
            this.novoCodigoRequiredFieldValidator.CustomMessage = false;
            this.novoCodigoRequiredFieldValidator.Enabled = true;
            this.novoCodigoRequiredFieldValidator.ErrorMessage = "Novo código deve ser informado.";
            // 
            // novoCodigoNumericValidator
            // 
            this.novoCodigoNumericValidator.ControlToValidate = this.novoCodigoTextBox;
            this.novoCodigoNumericValidator.CustomMessage = false;
            this.novoCodigoNumericValidator.Enabled = true;
            this.novoCodigoNumericValidator.ErrorMessage = "Novo código não pode ser 0 (zero).";
            this.novoCodigoNumericValidator.MaxValue = null;
            this.novoCodigoNumericValidator.MinValue = "1";
            this.novoCodigoNumericValidator.NumericDataType = WK.Windows.Forms.Validators.NumericDataType.AnyNumber;
            // 
            // nomeRequiredFieldValidator
            // 
            this.nomeRequiredFieldValidator.ControlToValidate = this.nomeTextBox;
            this.nomeRequiredFieldValidator.CustomMessage = false;
            this.nomeRequiredFieldValidator.Enabled = true;
            this.nomeRequiredFieldValidator.ErrorMessage = "Nome deve ser informado.";
            // 
            // eventosItemEditor
            // 
            this.eventosItemEditor.AdicionarButton = this.adicionarButton;
            this.eventosItemEditor.AlterarButton = this.alterarButton;
            this.eventosItemEditor.Grid = this.eventosGrid;
            this.eventosItemEditor.RemoverButton = this.removerButton;
            this.eventosItemEditor.TipoDadoEdicao = null;
            this.eventosItemEditor.Acao += new WK.Windows.Forms.ItensEditorEventHandler(this.eventosItemEditor_Acao);
            // 
            // eventosFormValidator
            // 
            this.eventosFormValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.rubricaFieldValidator,
            this.tipoValorCompareValidator,
            this.tipoOperacaoCompareValidator,
            this.eventoCustomValidator});
            // 
            // rubricaFieldValidator
            // 
            this.rubricaFieldValidator.ControlToValidate = this.rubricaTextBox;
            this.rubricaFieldValidator.CustomMessage = false;
            this.rubricaFieldValidator.Enabled = true;
            this.rubricaFieldValidator.ErrorMessage = "Campo \"Rubrica\" deve ser informado.";
            this.rubricaFieldValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.rubricaFieldValidator_CustomValidation);
            // 
            // tipoValorCompareValidator
            // 
            this.tipoValorCompareValidator.ControlToValidate = this.tipoValorEventoComboBox;
            this.tipoValorCompareValidator.CustomMessage = false;
            this.tipoValorCompareValidator.Enabled = true;
            this.tipoValorCompareValidator.ErrorMessage = "Campo \"Valor\" deve ser informado.";
            this.tipoValorCompareValidator.ValorComparacao = "(Nenhum)";
            // 
            // tipoOperacaoCompareValidator
            // 
            this.tipoOperacaoCompareValidator.ControlToValidate = this.tipoOperacaoComboBox;
            this.tipoOperacaoCompareValidator.CustomMessage = false;
            this.tipoOperacaoCompareValidator.Enabled = true;
            this.tipoOperacaoCompareValidator.ErrorMessage = "Campo \"Operação\" deve ser informado.";
            this.tipoOperacaoCompareValidator.ValorComparacao = "(Nenhum)";
            // 
            // eventoCustomValidator
            // 
            this.eventoCustomValidator.ControlToValidate = this.rubricaTextBox;
            this.eventoCustomValidator.CustomMessage = false;
            this.eventoCustomValidator.Enabled = true;
            this.eventoCustomValidator.ErrorMessage = "Rubrica já existe na lista.";
            this.eventoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.eventoCustomValidator_CustomValidation);
            // 
            // MainForm
            // 
            this.AcceptButton = this.okButton;
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.Todas);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this, null);
            this.CancelButton = this.cancelarButton;
            this.ClientSize = new System.Drawing.Size(937, 548);
            this.radarCommandList.SetCommand(this, null);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.horzSplitter);
            this.Controls.Add(this.wkGrid);
            this.Controls.Add(this.vertSplitter);
            this.Controls.Add(this.wkTreeView);
            this.Controls.Add(this.radarStatusBar);
            this.Controls.Add(this.radarToolBar);
            this.DataControlsParent = this.dataPanel;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.Text = "MainForm";
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            this.eventosGroupBox.ResumeLayout(false);
            this.eventosGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventosGrid)).EndInit();
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Both the Cancel button and Arquivo &gt; Sair end the whole application, not only this
        /// form.
        /// </summary>
        private void OnSair(object sender, System.EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Only the first deleted record is removed from the filter helper's list, matched by Id
        /// using its Inicial state, so the filter does not bring it back.
        /// </summary>
        private void OnRegistrosExcluidos(object sender, WK.Windows.Forms.RegistroEventArgs e)
        {
            if (e.Registros.Count > 0)
            {
                var filtrado = e.Registros[0].Inicial as GrupoEventos;
                filtroHelper.ExcluiRegistro(x => x.Id, filtrado);
            }
        }

        /// <summary>
        /// After a save the working lists are emptied, the filter helper's copy of the first saved
        /// record is replaced by its Editado state, and a new code is suggested for the next
        /// inclusion.
        /// </summary>
        private void OnRegistrosGravados(object sender, WK.Windows.Forms.RegistroEventArgs e)
        {
            listEventos.Clear();
            listEvtosConsiderados.Clear();

            if (e.Registros.Count > 0)
            {
                var filtrado = e.Registros[0].Editado as GrupoEventos;
                filtroHelper.AtualizaRegistros(x => x.Id, filtrado);
            }
            SugereNovoCodigo();
        }

        /// <summary>
        /// Runs when the editor pulls screen values into the record. For groups the user may change
        /// freely the composition is replaced with the working lists; for system groups without
        /// system-edit rights the original composition is kept and the user's changes go into
        /// separate included and excluded lists.
        /// </summary>
        private void OnRecuperaRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e)
        {
            // Bound fields (code, name, description, type) are copied into the record before the
            // item lists are handled.
            formDataBinder.Recupera(e.Registros);

            var grupoEventos = (GrupoEventos)e.Registros[0].Editado;
            if (Editor.EditarGruposSistema || !grupoEventos.GrupoSistema)
            {
                grupoEventos.LimpaItemsComposicao();
                grupoEventos.AdicionaItemComposicao(listEventos.ToArray());
                grupoEventos.LimpaEvtosConsideradosRefComposicao();
                grupoEventos.AdicionaEvtosConsideradosRefComposicao(listEvtosConsiderados.ToArray());
            }
            else
            {
                // System-group path: diffs the stored originals against listEventos. Each original
                // found in listEventos is removed from it; originals not found go to
                // listAdicionados, which feeds the excluded list, and whatever remains in
                // listEventos is new. Example: originals {A,B}, working {B,C}: B is removed, A is
                // not found, so excluded is {A} and included is {C}.
                var listAdicionados = new List<ItemGrupoEventos>();
                var listAdicionadosRef = new List<EvtoConsidRef>();
                GrupoEventos grupoOriginal = Editor.GrupoEventosBiz.Le(grupoEventos.Id);
                ItemGrupoEventos[] eventosOriginais = grupoOriginal.GetItemsComposicaoOriginais();
                List<EvtoConsidRef> evtoConsideradosOriacionais = new List<EvtoConsidRef>(grupoOriginal.GetEvtosConsideradosRefComposicaoOriginais());

                foreach (var eventoOriginal in eventosOriginais)
                {
                    var found = false;
                    for (int i = 0; i < listEventos.Count; i++)
                    {
                        if (listEventos[i] == eventoOriginal)
                        {
                            // Only the first match is removed before breaking, so if listEventos
                            // held the same item twice the second copy would stay and be counted
                            // as included.
                            listEventos.RemoveAt(i);
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        listAdicionados.Add(eventoOriginal);
                    }
                }

                // Same diff for the reference entries, comparing with Equals: originals missing
                // from the working list become excluded, and the leftovers become included.
                foreach (EvtoConsidRef eventoConsRefOriginal in evtoConsideradosOriacionais)
                {
                    var found = false;
                    for (int i = 0; i < listEvtosConsiderados.Count; i++)
                    {
                        if (listEvtosConsiderados[i].Equals(eventoConsRefOriginal))
                        {
                            listEvtosConsiderados.RemoveAt(i);
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        listAdicionadosRef.Add(eventoConsRefOriginal);
                    }
                }

                // Composition is reset to the stored originals, so a system group's base content
                // stays as stored and the user's edits live only in the included and excluded
                // lists.
                grupoEventos.LimpaItemsComposicao();
                grupoEventos.LimpaItemsIncluidos();
                grupoEventos.LimpaItemsExcluidos();

                grupoEventos.AdicionaItemComposicao(eventosOriginais);
                grupoEventos.AdicionaItemIncluidos(listEventos.ToArray());
                grupoEventos.AdicionaItemExcluidos(listAdicionados.ToArray());

                // Reference lists are rebuilt the same way, with the originals as composition.
                grupoEventos.LimpaEvtosConsideradosRefComposicao();
                grupoEventos.LimpaEvtosConsideradosRefIncluidos();
                grupoEventos.LimpaEvtosConsideradosRefExcluidos();

                grupoEventos.AdicionaEvtosConsideradosRefComposicao(evtoConsideradosOriacionais.ToArray());
                grupoEventos.AdicionaEvtosConsideradosRefIncluidos(listEvtosConsiderados);
                grupoEventos.AdicionaEvtosConsideradosRefExcluidos(listAdicionadosRef);
            }
        }

        /// <summary>
        /// Runs when the editor displays a record. It rebinds and enables the code field for the
        /// current mode, shows eSocial version and validity fields only when they hold data,
        /// applies read-only rules for system groups, then reloads the working lists and the items
        /// grid from the group.
        /// </summary>
        private void OnMostraRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e)
        {
            // Both code fields are rebound because okButton_Click unbinds one of them before
            // recovering; without this the next shown record would leave that field empty.
            formDataBinder.SetBindProperty(codigoTextBox, "Codigo");
            formDataBinder.SetBindProperty(novoCodigoTextBox, "Codigo");

            formDataBinder.Mostra(e.Registros);
            // codigoTextBox is used on inclusion and novoCodigoTextBox on alteration, so exactly
            // one of the two is enabled.
            codigoTextBox.Enabled = Editor.EmInclusao;
            novoCodigoTextBox.Enabled = !Editor.EmInclusao;

            // Validators follow the enabled state, so a disabled code field never blocks
            // formValidator.IsValid.
            codigoRequiredFieldValidator.Enabled = codigoTextBox.Enabled;
            novoCodigoRequiredFieldValidator.Enabled = novoCodigoTextBox.Enabled;
            codigoNumericValidator.Enabled = codigoTextBox.Enabled;
            novoCodigoNumericValidator.Enabled = novoCodigoTextBox.Enabled;

            var grupo = (GrupoEventos)e.Registros[0].Editado;
            // A group counts as having eSocial version data when either version is nonzero; when
            // both are zero the version label and field are hidden.
            var possuiDataeSocial = grupo.ValidadeeSocial != decimal.Zero || grupo.InclusaoeSocial != decimal.Zero;
            validadeVersaoeSocialLabel.Visible = possuiDataeSocial;
            validadeVersaoeSocialTextBox.Visible = possuiDataeSocial;

            // Likewise the validity date fields show only when the start or end date is set.
            var possuiDataVigencia = !grupo.TerminoVigencia.EhDataZerada() || !grupo.InicioVigencia.EhDataZerada();
            dataVigenciaLabel.Visible = possuiDataVigencia;
            dataVigenciaTextBox.Visible = possuiDataVigencia;

            // Read-only rules apply only without system-edit rights; with those rights fields keep
            // their state and the type combo gets an empty filter.
            if (!Editor.EditarGruposSistema)
            {
                if (grupo.GrupoSistema)
                {
                    codigoTextBox.ReadOnly = true;
                    novoCodigoTextBox.ReadOnly = true;
                    // A system group's name stays editable only when the group allows it, and the
                    // reference checkbox follows the group's own flag.
                    nomeTextBox.ReadOnly = !grupo.PodeAlterarNome;
                    descricaoTextBox.ReadOnly = true;
                    considerarNaReferciaCheckBox.Enabled = grupo.PodeChecarConsideraParaRef;

                    // Unbinding the toolbar delete button from ExcluirCommand stops deletion of a
                    // system group from the toolbar; the else branch rebinds it for user groups.
                    radarCommandList.SetCommand(radarToolBar.ExcluirToolBarButton, null);

                    if (grupo.TipoGrupoEventos == TipoGrupoEventos.eSocial)
                    {
                        // For eSocial system groups a nonzero ValidadeeSocial is shown as the last
                        // valid version; otherwise InclusaoeSocial is shown as the first. The date
                        // field makes the same choice between TerminoVigencia and InicioVigencia.
                        validadeVersaoeSocialLabel.Text = grupo.ValidadeeSocial != decimal.Zero ? "Válido até a versão:" : "Válido a partir da versão:";
                        validadeVersaoeSocialTextBox.Text = WKObjecteSocial.GetVersao(grupo.ValidadeeSocial != decimal.Zero ? grupo.ValidadeeSocial: grupo.InclusaoeSocial);

                        dataVigenciaLabel.Text = !grupo.TerminoVigencia.EhDataZerada() ? "Vigente até a data:" : "Vigente a partir da data:";
                        dataVigenciaTextBox.Text = StringHelper.FormatDateTimeToString(!grupo.TerminoVigencia.EhDataZerada() ? grupo.TerminoVigencia : grupo.InicioVigencia);
                    }
                }
                else
                {
                    codigoTextBox.ReadOnly = false;
                    novoCodigoTextBox.ReadOnly = false;
                    nomeTextBox.ReadOnly = false;
                    descricaoTextBox.ReadOnly = false;
                    // For user groups the reference checkbox is turned off, unlike for system
                    // groups, where the group's flag decides.
                    considerarNaReferciaCheckBox.Enabled = false;

                    radarCommandList.SetCommand(radarToolBar.ExcluirToolBarButton, radarCommandList.ExcluirCommand);
                }

                // The item inputs and grid columns switch to the eSocial or normal layout for the
                // shown group's type.
                AjustaComponentesTela(grupo.TipoGrupoEventos);

                // Groups of a Liberados type get the Filtro list on the type combo; other groups
                // get an empty filter.
                if (Liberados.Contains(grupo.TipoGrupoEventos))
                {
                    tipoEnumComboBox.Filtro = Filtro;
                }
                else
                {
                    tipoEnumComboBox.Filtro = new string[0];
                }

                // System groups hide the Excluir menu item and disable the toolbar delete button.
                editarExcluirMenuItem.Visible = !grupo.GrupoSistema;
                radarToolBar.ExcluirToolBarButton.Enabled = !grupo.GrupoSistema;
            }
            else
            {
                tipoEnumComboBox.Filtro = new string[0];
            }

            // The working lists are rebuilt from the group on every show, replacing whatever the
            // previous record left in them.
            listEventos = grupo.GetItemsComposicao().CloneGenericList();
            listEvtosConsiderados = grupo.GetEvtosConsideradosRefComposicao().CloneGenericList();

            // Inactive rubrics are split out before the grid is filled, so they are not listed but
            // are still saved.
            SeparaInutilizados();

            OnListaEventosAlterada();
            tipoEnumComboBox.SelectedEnumValue = grupo.TipoGrupoEventos;
            // The type can be chosen on inclusion, with system-edit rights, or when the group's
            // type is one of Liberados.
            tipoEnumComboBox.Enabled = Editor.EmInclusao || Editor.EditarGruposSistema || Liberados.Contains(grupo.TipoGrupoEventos);

            // On inclusion the top grid selection is cleared, and a code is suggested only when
            // the field is empty or "0", so a code the user already typed is kept.
            if (Editor.EmInclusao)
            {
                wkGrid.Selections.Clear();

                if (codigoTextBox.Text == "0" || codigoTextBox.Text == string.Empty)
                {
                    SugereNovoCodigo();
                }
            }
        }

        /// <summary>
        /// Switches the item editor between the eSocial layout and the normal one. For eSocial the
        /// operation and value inputs, the reference checkbox and their two grid columns are
        /// hidden, while the start-of-validity month input is shown.
        /// </summary>
        private void AjustaComponentesTela(TipoGrupoEventos tipoGrupo)
        {
            if (tipoGrupo == TipoGrupoEventos.eSocial)
            {
                // Fixed values are set because the Valida step copies both combos into the item
                // even while they are hidden, so eSocial items always get Soma and Integral.
                tipoOperacaoComboBox.TipoOperacaoSelecionado = TipoOperacao.Soma;
                tipoValorEventoComboBox.TipoValorEventoSelecionado = TipoValorEvento.Integral;
            }

            label5.Visible = tipoGrupo != TipoGrupoEventos.eSocial;
            tipoOperacaoComboBox.Visible = tipoGrupo != TipoGrupoEventos.eSocial;

            label6.Visible = tipoGrupo != TipoGrupoEventos.eSocial;
            tipoValorEventoComboBox.Visible = tipoGrupo != TipoGrupoEventos.eSocial;

            considerarNaReferciaCheckBox.Visible = tipoGrupo != TipoGrupoEventos.eSocial;

            inicioValidadeLabel.Visible = tipoGrupo == TipoGrupoEventos.eSocial;
            inicioValidadeTextBox.Visible = tipoGrupo == TipoGrupoEventos.eSocial;

            valorEventoGridColumn.AlwaysInvisible = tipoGrupo == TipoGrupoEventos.eSocial;
            // The column's index in the Columns collection is offset by one to address the same
            // column in GridControl. Hiding also sets width 0, and showing restores DefaultWidth,
            // so the column reappears at its normal size.
            int col = eventosGrid.Columns.GetColumnIndex(valorEventoGridColumn) + 1;
            eventosGrid.GridControl.SetColHidden(col, col, valorEventoGridColumn.AlwaysInvisible);
            eventosGrid.GridControl.SetColWidth(col, col, valorEventoGridColumn.AlwaysInvisible ? 0 : valorEventoGridColumn.DefaultWidth);
            
            operacaoEventoGridColumn.AlwaysInvisible = tipoGrupo == TipoGrupoEventos.eSocial;
            col = eventosGrid.Columns.GetColumnIndex(operacaoEventoGridColumn) + 1;
            eventosGrid.GridControl.SetColHidden(col, col, operacaoEventoGridColumn.AlwaysInvisible);
            eventosGrid.GridControl.SetColWidth(col, col, operacaoEventoGridColumn.AlwaysInvisible ? 0 : operacaoEventoGridColumn.DefaultWidth);

            // The rubric picker is limited to these nine rubric types and excludes system rubrics;
            // this is reapplied every time the layout is adjusted.
            rubricaTextBox.TiposEventos = new List<TipoEvento> { TipoEvento.Salario, TipoEvento.Outros, TipoEvento.BasesDeCalculo, TipoEvento.TotalizadorCafo, TipoEvento.Informativo, TipoEvento.Credito, TipoEvento.ValorHora, TipoEvento.Esocial, TipoEvento.Debito };
            rubricaTextBox.IncluirEventosSistema = false;
        }

        /// <summary>
        /// Order matters: inclusion mode first, then CriaFiltro, because selecting the root node
        /// raises AfterSelect, which calls AtualizaFiltro and needs the helper. The list is then
        /// reset to all types and filtered again, and item editing turns read-only without the
        /// include permission.
        /// </summary>
        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            Editor.OnInclusao();
            CriaFiltro(e);
            wkTreeView.SelectedNode = wkTreeView.Nodes[0];
            Editor.MostraGrupoEventosTipo(TipoGrupoEventos.Nenhum);
            wkGrid.Reload();
            AtualizaFiltro();
            eventosItemEditor.ReadOnly = !PodeIncluirRegistros();
        }

        /// <summary>
        /// Save flow: validate, unbind the unused code field, merge inactive rubrics back, recover
        /// screen values into the record, split the inactive ones out again, write eSocial pending
        /// records, confirm duplicates, then save and return to inclusion mode. Nothing happens
        /// when validation fails or no record is selected.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            if (formValidator.IsValid)
            {
                if (Editor.Selecionados.Count > 0)
                {
                    //Guarda o tipo do registro antes da gravação para exibir na pendência eSocial
                    //pois o Editor.Recupera() irá atualizar o registro Editado e não o Inicial
                    var grupoEmEdicao = Editor.Selecionados[0].Editado as GrupoEventos;
                    Cursor = Cursors.WaitCursor;
                    try
                    {
                        // On inclusion novoCodigoTextBox is unbound and on alteration
                        // codigoTextBox, so only the active field writes Codigo; OnMostraRegistros
                        // rebinds both.
                        formDataBinder.SetBindProperty(Editor.EmInclusao ? novoCodigoTextBox : codigoTextBox, string.Empty);

                        // Inactive rubrics rejoin listEventos only for the duration of Recupera,
                        // so they stay in the saved group.
                        listEventos.AddRange(listEventosInutilizados);
                        Editor.Recupera();
                        // Takes them out again, so that the next OK after a refused save or a No adds them once.
                        SeparaInutilizados();

                        // Pending eSocial records are written before the duplicate check, so they
                        // are kept even if the user answers No there.
                        if (EhTipoGrupoeSocial(grupoEmEdicao))
                        {
                            GeraPendenciaseSocial(grupoEmEdicao);
                        }

                        // True means the user declined after seeing duplicates: the method returns
                        // without saving, while the finally block still resets the cursor.
                        if (VerificaDuplicidade(grupoEmEdicao))
                        {
                            return;
                        }

                        Editor.Grava();
                        Editor.OnInclusao();
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one eSocial pending record for a rubric: reads it, takes its history entry for
        /// the month in inicioValidadeTextBox, stamps that month as the start along with the
        /// operation, and saves it. A missing rubric or history entry is skipped without any
        /// message.
        /// </summary>
        private void GravaPendenciaeSocial(ushort idEvento, WK.Radar.eSocial.TipoOperacaoEvento tipoOperacao)
        {
            var inicioValidade = inicioValidadeTextBox.MesAno;
            var evento = Editor.EventoBiz.Le(idEvento) as Evento;
            if (evento == null)
            {
                return;
            }

            var historico = evento.GetHistorico(inicioValidade);
            if (historico == null)
            {
                return;
            }

            historico.Inicio = inicioValidade;
            historico.OperacaoeSocial = tipoOperacao;

            Editor.EventoBiz.GravaRegistroeSocial(historico);
        }

        /// <summary>
        /// Compares the stored group (Inicial) with the edited one. Items only in the stored group
        /// get Exclusao, and items only in the edited group get Inclusao. Example: stored items for
        /// rubrics 10 and 20, edited for 20 and 30: exclusion for 10, inclusion for 30, nothing for
        /// 20.
        /// </summary>
        private void GeraPendenciaseSocial(GrupoEventos grupoEmEdicao)
        {
            var grupoNoBanco = Editor.Selecionados[0].Inicial as GrupoEventos;

            foreach (var item in grupoNoBanco.GetItemsComposicao())
            {
                if (!grupoEmEdicao.GetItemsComposicao().Contains(item))
                {
                    GravaPendenciaeSocial(item.IdEvento, WK.Radar.eSocial.TipoOperacaoEvento.Exclusao);
                }
            }

            foreach (var item in grupoEmEdicao.GetItemsComposicao())
            {
                if (!grupoNoBanco.GetItemsComposicao().Contains(item))
                {
                    GravaPendenciaeSocial(item.IdEvento, WK.Radar.eSocial.TipoOperacaoEvento.Inclusao);
                }
            }
        }

        /// <summary>
        /// Runs only for eSocial groups. Lists rubrics of the edited group that other eSocial
        /// groups also use, at most 15 lines plus "...", and asks whether to go on. Returns true
        /// only when overlaps exist and the user answers No.
        /// </summary>
        private bool VerificaDuplicidade(GrupoEventos editado)
        {
            if (editado.TipoGrupoEventos == TipoGrupoEventos.eSocial)
            {
                var sb = new StringBuilder();
                // contEventos counts output lines: values 0 to 14 append a rubric line, 15 appends
                // "...", and 16 stops both loops. Example: 20 overlaps give 15 lines, then "...",
                // then the loops break.
                uint contEventos = 0;
                foreach (var item in Editor.GrupoEventosBiz.Busca(editado.TipoGrupoEventos, true))
                {
                    if (contEventos > 15)
                        break;

                    // The edited group is skipped by Id, so its own stored copy is never reported
                    // as a duplicate.
                    if (item.Id != editado.Id)
                    {
                        var eventosEdit = editado.GetItemsComposicao().Select(x => x.IdEvento);
                        var eventosItem = item.GetItemsComposicao().Select(x => x.IdEvento);

                        // Intersect yields each shared rubric ID once, even if a group lists it
                        // twice.
                        foreach (var interseccaoEventos in eventosEdit.Intersect(eventosItem))
                        {
                            if (contEventos > 15)
                                break;

                            var evento = Editor.EventoBiz.Le(interseccaoEventos);
                            // IDs whose rubric cannot be read are skipped and do not count toward
                            // the limit.
                            if (evento != null)
                            {
                                if (contEventos < 15)
                                {
                                    sb.AppendLine(string.Format("{0} - {1} ({2} - {3})", evento.Codigo, evento.Descricao, item.Codigo, item.Nome));
                                    contEventos++;
                                }
                                else if (contEventos == 15)
                                {
                                    sb.AppendLine("...");
                                    contEventos++;
                                }
                            }
                        }
                    }
                }

                // The message lists the rubric code and description followed by the other group's
                // code and name.
                if (sb.Length != 0 && MessageBox(string.Format("Existem rubricas já utilizadas em outros grupos de rubricas:\n\n{0}\nDeseja continuar a gravação?", sb), "Radar Folha", MessageBoxIcon.Question, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The Configurar Lista submenu is rebuilt on every open from the grid's current columns,
        /// replacing the designer placeholder, and the new items are bound to grid commands.
        /// </summary>
        private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
        {
            exibirConfigurarListaMenuItem.MenuItems.Clear();
            wkGrid.AdicionaMenuConfiguracao(exibirConfigurarListaMenuItem);
            radarCommandList.SetCommandsGrid(exibirConfigurarListaMenuItem.MenuItems);
        }

        /// <summary>
        /// Sets EhEventoPadrao on an item and syncs its reference entry with the checkbox. With
        /// system-edit rights items are standard; in a system group without those rights they are
        /// not; in a user group an item is standard when its rubric exists with a nonzero IdPadrao.
        /// </summary>
        private void SetRubrica(GrupoEventos grupo, ItemGrupoEventos item)
        {
			if (Editor.EditarGruposSistema)
			{
				item.EhEventoPadrao = true;
            }
            else if (grupo.GrupoSistema)
            {
				item.EhEventoPadrao = false; 
            }
			else
            {
                var eveBase = grupo.GrupoSistema ? Editor.GetEventoPadrao(item.IdEvento) : Editor.GetEvento(item.IdEvento);

                item.EhEventoPadrao = eveBase != null && eveBase.IdPadrao != 0;
            }

            // When checked, one EvtoConsidRef per rubric is added and an existing entry is left as
            // is; when unchecked, every entry for that rubric is removed.
            if (considerarNaReferciaCheckBox.Checked)
            {
                if (listEvtosConsiderados.FindIndex(x => x.IdEvento == item.IdEvento) == -1)
                {
                    listEvtosConsiderados.Add(new EvtoConsidRef(item.IdEvento, item.EhEventoPadrao));
                }
            }
            else
            {
                listEvtosConsiderados.RemoveAll(x => x.IdEvento == item.IdEvento);
            }
        }

        /// <summary>
        /// Single callback for the item editor. Mostra loads an item into the inputs, Valida copies
        /// the combos into it, Adiciona and Altera commit it to listEventos once
        /// eventosFormValidator passes, and Remove drops it with its reference entry. Index and
        /// action are stored first for the duplicate validator.
        /// </summary>
        private void eventosItemEditor_Acao(object source, ItensEditorEventArgs e)
        {
            var item = (ItemGrupoEventos)e.ObjetoEmEdicao;
            itemIndex = e.ItemIndex;
            acao = e.Acao;

            switch (e.Acao)
            {
                case TipoAcaoItensEditor.Mostra:
                    {
                        rubricaTextBox.SetIdsSelecionados<ushort>(new ushort[] { item.IdEvento });
                        tipoValorEventoComboBox.TipoValorEventoSelecionado = item.TipoValorEvento;
                        tipoOperacaoComboBox.TipoOperacaoSelecionado = item.TipoOperacao;
                        considerarNaReferciaCheckBox.Checked = listEvtosConsiderados.Any(x => x.IdEvento == item.IdEvento);
                        // An existing item's rubric cannot be changed; only a new item with
                        // IdEvento 0 lets the user pick rubrics.
                        rubricaTextBox.ReadOnly = item.IdEvento != 0;

                        GrupoEventos grupo = Editor.Selecionados[0].Editado as GrupoEventos;
                        // Layout is reapplied from the edited group's type, falling back to the
                        // normal layout when no group is selected.
                        AjustaComponentesTela(grupo != null ? grupo.TipoGrupoEventos : TipoGrupoEventos.Nenhum);

                        // Focus moves to the rubric box only when the action came from a button,
                        // not from moving through grid rows.
                        if (e.ControleOrigem is Button)
                        {
                            ((DataForm)FindForm()).SetFocusIn(rubricaTextBox);
                        }

                        break;
                    }

                case TipoAcaoItensEditor.Valida:
                    {
                        item.TipoValorEvento = tipoValorEventoComboBox.TipoValorEventoSelecionado;
                        item.TipoOperacao = tipoOperacaoComboBox.TipoOperacaoSelecionado;

                        break;
                    }

				case TipoAcaoItensEditor.Adiciona:
				case TipoAcaoItensEditor.Altera:
					{
						// On failure the item is not committed; the validators report their own
						// messages.
						if (!eventosFormValidator.IsValid)
						{
							return;
						}

						try
						{
							var grupo = Editor.Selecionados[0].Editado as GrupoEventos;
							if (grupo == null)
							{
								return;
							}

							if (e.Acao == TipoAcaoItensEditor.Adiciona)
							{
                                // Adding accepts several rubrics at once: each selected ID gets
                                // its own clone of the edited item, and IDs already in listEventos
                                // are skipped. Example: list holds 5 and the selection is {5,7}:
                                // only 7 is added, but SetRubrica still runs for 5, so its
                                // reference entry follows the checkbox.
                                foreach (var idEventoSistema in rubricaTextBox.GetIdsSelecionados<ushort>())
                                {
                                    var rubrica = (ItemGrupoEventos) item.Clone();
                                    rubrica.IdEvento = idEventoSistema;
                                    SetRubrica(grupo, rubrica);

                                    if (listEventos.Find(x => x.IdEvento == rubrica.IdEvento) == null)
                                    {
                                        listEventos.Add(rubrica);
                                    }
                                }
							}
							else
							{
								SetRubrica(grupo, item);
								// Altera replaces the item in place at the row the editor
								// reported, keeping the list order.
								listEventos[e.ItemIndex] = item;
							}

							// The grid is rebound after every change because it holds an array
							// built from listEventos.
							OnListaEventosAlterada();

                            if (e.Acao == TipoAcaoItensEditor.Adiciona)
                            {
                                // After adding, the last row is scrolled into view so the new
                                // rubrics are visible.
                                eventosGrid.GridControl.ScrollCellInView(eventosGrid.RowCount, 1);
                            }
						}
						catch (WKConsistenciaException ex)
						{
                            ((BaseForm)FindForm()).MessageBox(ex.Message);
						}

						break;
					}

                case TipoAcaoItensEditor.Remove:
                    {
                        try
                        {
                            // The reference entry is removed before the item because its IdEvento
                            // is read from listEventos at that same index.
                            listEvtosConsiderados.RemoveAll(x => x.IdEvento == listEventos[e.ItemIndex].IdEvento);
                            listEventos.RemoveAt(e.ItemIndex);
                            OnListaEventosAlterada();
                        }
                        catch (WKConsistenciaException ex)
                        {
                            ((BaseForm)FindForm()).MessageBox(ex.Message);
                        }

                        break;
                    }
            }

        }

        /// <summary>
        /// Fills codigoTextBox with the next user or system code, depending on system-edit rights,
        /// and focuses the first control.
        /// </summary>
        private void SugereNovoCodigo()
        {
            codigoTextBox.Text = !Editor.EditarGruposSistema ? Editor.GrupoEventosBiz.SugereNovoCodigo().ToString() : Editor.GrupoEventosBiz.SugereNovoCodigoSistema().ToString(); 
            SetFocusInPrimeiroControle();
        }

        /// <summary> 
        /// Move as rubricas inativas dos eventos do grupo editado para listEventosInutilizados.
        /// </summary>
        private void SeparaInutilizados()
        {
            // Loops over the list returned by CloneGenericList rather than listEventos, since
            // items are removed from listEventos inside the loop; clearing the inactive list first
            // stops repeated calls from piling up entries.
            var lista = listEventos.CloneGenericList();
            if (listEventos != null)
            {
                listEventosInutilizados.Clear();
                foreach (var itemEvento in lista)
                {
                    if (Editor.EhEventoInativo(itemEvento.IdEvento))
                    {
                        listEventosInutilizados.Add(itemEvento);
                        listEventos.Remove(itemEvento);
                    }
                }
            }
        }

        /// <summary>
        /// Rebinds the items grid to a fresh array of listEventos and puts the item editor back in
        /// inclusion mode; nothing happens without an open company, so the grid can keep stale rows
        /// until then.
        /// </summary>
        private void OnListaEventosAlterada()
        {
            if (RadarInstance.TemEmpresaAberta)
            {
                eventosGrid.GridControl.BeginUpdate();

                eventosGrid.DataSource = listEventos.ToArray();
                eventosGrid.Reload();

                eventosGrid.GridControl.EndUpdate();

                eventosItemEditor.OnInclusao();
            }
        }

        /// <summary>
        /// Resolves each row's rubric: standard items come from system rubrics with system-edit
        /// rights, otherwise from standard rubrics; other items come from company rubrics. Rubrics
        /// with IdPadrao 0 are drawn blue and the rest black, and an unresolved rubric leaves the
        /// cell unstyled.
        /// </summary>
        private void eventosGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            if (RadarInstance.TemEmpresaAberta)
            {
				var item = (ItemGrupoEventos)e.DataSource;
                if (item.EhEventoPadrao)
                {
                    evento = Editor.EditarGruposSistema ? (Evento)Editor.GetEventoSistema(item.IdEvento) : Editor.GetEventoPadrao(item.IdEvento);
                }
                else
                {
                    evento = Editor.GetEvento(item.IdEvento);
                }

                if (evento != null)
                {
                    if (e.Column == valorEventoGridColumn)
                    {
                        e.Style.Text = item.TipoValorEvento.GetDescricao();
                    }
                    else if (e.Column == operacaoEventoGridColumn)
                    {
                        e.Style.Text = item.TipoOperacao.GetDescricao();
                    }
                    else if (e.Column == codigoEventoGridColumn)
                    {
                        e.Style.Text = evento.Codigo.ToString();
                    }
                    else if (e.Column == descricaoEventoGridColumn)
                    {
                        e.Style.Text = evento.Descricao;
                    }
                    else if (e.Column == tipoEventoGridColumn)
                    {
                        e.Style.Text = evento.Tipo.GetDescricao();
                    }

                    e.Style.TextColor = evento.IdPadrao == 0 ? Color.Blue : Color.Black;
                }
            }
        }

        /// <summary>
        /// On inclusion a code that matches an existing group switches the editor to that group. If
        /// nothing matches and five digits were typed without system rights, only the first four
        /// are kept and written to both the record and the field. Example: "12345" not found
        /// becomes code 1234.
        /// </summary>
        private void codigoTextBox_Validating(object sender, CancelEventArgs e)
        {
            // Confere existência de código do grupo existente
            if (Editor.EmInclusao && codigoTextBox.Enabled)
            {
                var existente = Conversao.ParaUshort(codigoTextBox.Text);

                // Caso não seja encontrado nenhum registro existente, verificar se não foi digitado o código 5 digitos (sendo que o 5 digito corresponde ao grupo eSocial)
                // e formatar o código com apenas 4 digitos, tratando o 5 dígito como código eSocial
                if (!VerificaRegistroExistente(existente) && !Editor.EditarGruposSistema && codigoTextBox.Text.Length == 5)
                {
                    existente = Conversao.ParaUshort(codigoTextBox.Text.Substring(0, 4));
                    ((GrupoEventos)Editor.Selecionados[0].Editado).Codigo = existente;
                    codigoTextBox.Text = existente.ToString();
                }
            }
        }

        /// <summary>
        /// Zero never matches. Looks up system or user groups according to rights and, as a side
        /// effect, opens a found group for editing before returning true.
        /// </summary>
        private bool VerificaRegistroExistente(ushort existente)
        {
            if (existente > 0)
            {
                GrupoEventos grupoEventos = Editor.EditarGruposSistema ? Editor.GrupoEventosBiz.ExisteSistema(existente) : Editor.GrupoEventosBiz.Existe(existente);
                if (grupoEventos != null)
                    EditaRegistros(grupoEventos);

                return grupoEventos != null;
            }

            return false;
        }

        /// <summary>
        /// Selects the tree node whose text equals the group's type description, which raises
        /// AfterSelect and reloads the list for that type, then opens the group in the editor.
        /// </summary>
        private void EditaRegistros(GrupoEventos grupoEventos)
        {
            foreach (TreeNode node in wkTreeView.Nodes[0].Nodes)
            {
                //encontrou o tipo atual na árvore
                if (node.Text == grupoEventos.TipoGrupoEventos.GetDescricao())
                {
                    wkTreeView.SelectedNode = node;
                    break;
                }
            }
            Editor.EditaRegistros(new object[] { grupoEventos }, true);
        }

        /// <summary>
        /// Fills the group list cells from the row's GrupoEventos and paints system groups blue;
        /// empty rows are left alone.
        /// </summary>
        private void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            if (RadarInstance.TemEmpresaAberta)
            {
                var item = (GrupoEventos)e.DataSource;
                if (item == null)
                {
                    return;
                }

                if (e.Column == codigoGridColumn)
                {
                    e.Style.Text = item.Codigo.ToString();
                }
                else if (e.Column == nomeGridColumn)
                {
                    e.Style.Text = item.Nome;
                }
                else if (e.Column == descricaoGridColumn)
                {
                    e.Style.Text = item.Descricao;
                }
                else if (e.Column == tipoGrupoGridColumn)
                {
                    e.Style.Text = item.TipoGrupoEventos.GetDescricao();
                }

                if (item.GrupoSistema)
                {
                    e.Style.TextColor = Color.Blue;
                }
            }
        }

        /// <summary>
        /// Marks the rubric as a duplicate when another row has the same IdEvento. On Adiciona any
        /// match fails; otherwise the row being edited is ignored. Example: list [5,7], altering
        /// row 0 to 5 passes, but altering it to 7 fails.
        /// </summary>
        private void eventoCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            e.IsValid = true;

            var item = (ItemGrupoEventos)eventosItemEditor.ObjetoEmEdicao;
            for (var i = 0; i < listEventos.Count; i++)
            {
                if (listEventos[i].IdEvento == item.IdEvento)
                {
                    if (acao == TipoAcaoItensEditor.Adiciona || i != itemIndex)
                    {
                        e.IsValid = false;
                        break;
                    } 
                }
            }
        }

        private void rubricaFieldValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            // Passes only when at least one rubric is selected in the multi-select box.
            e.IsValid = rubricaTextBox.GetIdsSelecionados<ushort>().Any();
        }

        /// <summary>
        /// The root node means all types (Nenhum), and a child's text is turned back into its enum
        /// value. The filter is reapplied to the new data source before the grid reloads, and the
        /// item layout follows the chosen type.
        /// </summary>
        private void wkTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var tipoGrupo = TipoGrupoEventos.Nenhum;
            if (e.Node != wkTreeView.Nodes[0])
            {
                tipoGrupo = (TipoGrupoEventos)EnumHelper.GetValor(typeof(TipoGrupoEventos), e.Node.Text);
                Editor.MostraGrupoEventosTipo(tipoGrupo);
            }
            else
            {
                Editor.MostraGrupoEventosTipo(TipoGrupoEventos.Nenhum);
            }

            AtualizaFiltro();
            wkGrid.Reload();
            AjustaComponentesTela(tipoGrupo);
        }

        public override Form GetFiltroForm()
        {
            return filtroForm;
        }

        /// <summary>
        /// Builds the filter helper and its form once per company; reopening the same company keeps
        /// the existing helper and its values. Four fields filter group properties directly, and
        /// the four attached to DesconsiderarEventoOutro each supply a callback that inspects the
        /// group's items.
        /// </summary>
        private void CriaFiltro(EmpresaEventArgs e)
        {
            if (filtroHelper != null && ((AbreEmpresaResult)filtroHelper.EmpresaAtual).Empresa == e.Empresa.Empresa)
            {
                return;
            }
            
            filtroHelper = new FiltroHelper<GrupoEventos>("FiltroGrupoRubricas", e.Empresa);
            filtroHelper.OnFiltrar += filtroHelper_OnFiltrar;

            // Names of rubric types passed as the last argument of the "Tipo Rubrica" checkable
            // box.
            var tiposEvento = new[]
                                  {
                                      TipoEvento.Esocial.ToString(),
                                      TipoEvento.TotalizadorCafo.ToString(),
                                      TipoEvento.BasesDeCalculo.ToString(),
                                      TipoEvento.ValorHora.ToString(),
                                      TipoEvento.Observacao.ToString(),
                                      TipoEvento.Desconhecido.ToString()
                                  };

            filtroHelper.AdicionaCampo(x => x.Codigo).ComDescricao("Código: ").ParaFiltragem(TipoFiltro.Inteiro).ComControl("grrb_cod").NumericTextBox<ushort>();
            filtroHelper.AdicionaCampo(x => x.Nome).ComDescricao("Nome: ").ParaFiltragem(TipoFiltro.Alfanumerico).ComControl("grrb_nom").WKTextBox();
            filtroHelper.AdicionaCampo(x => x.Descricao).ComDescricao("Descrição: ").ParaFiltragem(TipoFiltro.Alfanumerico).ComControl("grrb_desc").WKTextBox();
            filtroHelper.AdicionaCampo(x => x.TipoGrupoEventos).ComDescricao("Tipo grupo: ").ComControl("grrb_tipo").BaseEnumComboBox<TipoGrupoEventos>(false, null, true);
            filtroHelper.AdicionaCampo(x => x.DesconsiderarEventoOutro).ComDescricao("Rubricas: ").FiltroCustom(OnFiltraRubricas).ComControl("grrb_rubs").F4TextBoxSelecaoMultipla<EventoSistema, EventoTextBoxSelecaoMultipla>(x => x.Id, null);
            filtroHelper.AdicionaCampo(x => x.DesconsiderarEventoOutro).ComDescricao("Tipo Rubrica: ").FiltroCustom(OnFiltraTipoRubricas).ComControl("grrb_tipRubs").CheckableTextBox<TipoEvento>(1, tiposEvento);
            filtroHelper.AdicionaCampo(x => x.DesconsiderarEventoOutro).ComDescricao("Valor Rubrica: ").FiltroCustom(OnFiltraTipoValor).ComControl("grrb_tipValor").CheckableTextBox<TipoValorEvento>(1, null);
            filtroHelper.AdicionaCampo(x => x.DesconsiderarEventoOutro).ComDescricao("Tipo Operação: ").FiltroCustom(OnFiltraTipoOperacao).ComControl("grrb_tipOpe").BaseEnumComboBox<TipoOperacao>(false, null, true);
            
            // The filter form is built last, after all fields are added, and GetFiltroForm returns
            // it to the base form.
            filtroForm = filtroHelper.MontarForm("Filtro - Grupos de Rubricas", RadarInstalacao.DiretorioAjuda, RadarInstance.Modulo + ".ContextHelp", TamanhoTelaFiltro.Medio);
        }

        /// <summary>
        /// Replaces the editor's data source with the filtered groups, shows the filter indicator
        /// only when a field is filled, reloads the grid inside one update, and returns to
        /// inclusion mode.
        /// </summary>
        void filtroHelper_OnFiltrar(object sender, OnFiltrarEventArgs<GrupoEventos> args)
        {
            wkGrid.GridControl.BeginUpdate();

            var filtro = new System.Collections.ArrayList(args.ListaFiltrada.ToArray());
            Editor.SetDataSource(filtro);
            Editor.StatusBar.ExibirFiltro = args.CamposFiltrados.Any();
            wkGrid.Reload();

            wkGrid.GridControl.EndUpdate();

            Editor.OnInclusao();
        }

        /// <summary>
        /// Keeps groups that contain at least one of the selected rubric IDs.
        /// </summary>
        private IEnumerable<GrupoEventos> OnFiltraRubricas(object sender, OnFiltrarCustomEventArgs<GrupoEventos> args)
        {
            var ids = args.CampoFiltro.Valores.OfType<EventoSistema>().Select(x => x.Id);
            return args.ListaFiltrada.Where(grupoEvento => grupoEvento.GetItemsComposicao().Any(x => ids.Contains(x.IdEvento)));
        }

        /// <summary>
        /// Keeps a group once any item resolves, by the same lookup as the items grid, to a rubric
        /// of a selected type; the inner break stops a group from being added twice.
        /// </summary>
        private IEnumerable<GrupoEventos> OnFiltraTipoRubricas(object sender, OnFiltrarCustomEventArgs<GrupoEventos> args)
        {
            var rubricasFiltradas = new List<GrupoEventos>();
            var tipos = args.CampoFiltro.Valores.OfType<TipoEvento>().Select(x => x);
            foreach (var grupo in args.ListaFiltrada)
            {
                foreach (var item in grupo.GetItemsComposicao())
                {
                    var eventoBase = item.EhEventoPadrao ? (Editor.EditarGruposSistema ? (Evento)Editor.GetEventoSistema(item.IdEvento) : Editor.GetEventoPadrao(item.IdEvento)) : Editor.GetEvento(item.IdEvento);

                    if (eventoBase != null && tipos.Contains(eventoBase.Tipo))
                    {
                        rubricasFiltradas.Add(grupo);
                        break;
                    }
                }
            }

            return rubricasFiltradas;
        }

        /// <summary>
        /// Keeps groups with at least one item whose value type was selected.
        /// </summary>
        private IEnumerable<GrupoEventos> OnFiltraTipoValor(object sender, OnFiltrarCustomEventArgs<GrupoEventos> args)
        {
            var tipos = args.CampoFiltro.Valores.OfType<TipoValorEvento>().Select(x => x);
            return args.ListaFiltrada.Where(grupoEvento => grupoEvento.GetItemsComposicao().Any(x => tipos.Contains(x.TipoValorEvento)));
        }

        /// <summary>
        /// Keeps groups with at least one item whose operation was selected.
        /// </summary>
        private IEnumerable<GrupoEventos> OnFiltraTipoOperacao(object sender, OnFiltrarCustomEventArgs<GrupoEventos> args)
        {
            var tipos = args.CampoFiltro.Valores.OfType<TipoOperacao>().Select(x => x);
            return args.ListaFiltrada.Where(grupoEvento => grupoEvento.GetItemsComposicao().Any(x => tipos.Contains(x.TipoOperacao)));
        }

        /// <summary>
        /// Hands the editor's current data source to the filter helper and reapplies the active
        /// filter values to it.
        /// </summary>
        private void AtualizaFiltro()
        {
            var eventosFiltrados = (Editor.DataSource as IEnumerable).OfType<GrupoEventos>();
            filtroHelper.SetDataSource(eventosFiltrados);
            filtroHelper.FiltrarCampos();
        }

        /// <summary>
        /// Opens the eSocial export dialog modally for this module; the using block disposes it
        /// when closed.
        /// </summary>
        private void exportarGrupoeSocialCommand_CommandExecute(object sender, EventArgs e)
        {
            using (var form = new RadarExportacaoForm())
            {
                form.Modulo = Modulo.RadarPender;
                form.Funcao = "GrupoEventoseSocialExp";
                form.Controle = this;
                form.Text = "Exportação de Grupo de Rubricas - eSocial";
                form.ExportacaoType = typeof(ExportacaoGrupoEventoseSocial);
                form.ShowDialog(FindForm());
            }
        }

        /// <summary>
        /// Same setup for import; when the dialog reports imported records the whole application
        /// refreshes, so the new groups appear.
        /// </summary>
        private void importarGrupoeSocialCommand_CommandExecute(object sender, EventArgs e)
        {
            using (var form = new RadarImportacaoForm())
            {
                form.Modulo = Modulo.RadarPender;
                form.Funcao = "GrupoEventoseSocialImp";
                form.Controle = this;
                form.Text = "Importação de Grupo de Rubricas - eSocial";
                form.ImportacaoType = typeof(ImportacaoGrupoEventoseSocial);
                form.ShowDialog(FindForm());
                if (form.ImportouRegistros)
                {
                    RadarWinApp.Current.Atualiza();
                }
            }
        }

        /// <summary>
        /// Shared by the import and export commands: both are enabled only while a company is open.
        /// </summary>
        private void exportarGrupoeSocialCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
        {
            e.Enabled = RadarInstance.TemEmpresaAberta;
        }

        /// <summary>
        /// Enabled only when the first selected record is a group of type eSocial.
        /// </summary>
        private void gerarPendenciaeSocialCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
        {
            var grupoEmEdicao = Editor.Selecionados[0].Editado as GrupoEventos;
            e.Enabled = grupoEmEdicao != null ? grupoEmEdicao.TipoGrupoEventos == TipoGrupoEventos.eSocial : false; 
        }

        private bool EhTipoGrupoeSocial(GrupoEventos grupoEmEdicao)
        {
            if (grupoEmEdicao == null)
            {
                return false;
            }

            return grupoEmEdicao.TipoGrupoEventos == TipoGrupoEventos.eSocial;
        }

        /// <summary>
        /// After confirmation, writes an Inclusao pending record for every item in the group's
        /// included list; the editor returns to inclusion mode and the cursor resets even if a
        /// write throws.
        /// </summary>
        private void gerarPendenciaeSocialCommand_CommandExecute(object sender, EventArgs e)
        {
            var grupoEmEdicao = Editor.Selecionados[0].Editado as GrupoEventos;
            if (!EhTipoGrupoeSocial(grupoEmEdicao))
            {
                return;
            }

            if (MessageBox("Deseja efetuar a geração de pendência(s) eSocial para o grupo de rubricas selecionado?", "Confirmação de geração", MessageBoxIcon.Question, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    foreach (var inclusao in grupoEmEdicao.GetItemsIncluidos())
                    {
                        GravaPendenciaeSocial(inclusao.IdEvento, WK.Radar.eSocial.TipoOperacaoEvento.Inclusao);
                    }
                }
                finally
                {
                    Editor.OnInclusao();
                    Cursor = Cursors.Default;
                }
            }
        }
    }
}
