/*
 * Lists, creates and edits ValorContabil records, where each record holds a list of
 * ItemValorContabil rows, one per event ("rubrica"), each with an operation. The editor drives the
 * flow through its events. MostraRegistros fills the controls from a record, RecuperaRegistros
 * writes the controls back into it, and RegistrosGravados fires after a save. Between those events
 * the form keeps the item rows it is editing in listEventos. When a company is initialized, the
 * filter is built once for that company and given the editor's records, and each filter run
 * replaces the rows of the top grid. Saving goes through Recupera, then a duplicate-rubrica
 * question the user may decline, then Grava. Event lookups for the item grid are cached, and the
 * cache is emptied on each company initialization.
 */
using WK;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows.Importacao;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Filtro;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Linq;

namespace FPVlrCon
{
	internal sealed class MainForm : RadarMainForm
	{
		/// <summary>
		/// Typed view of the base editor. The constructor assigns a ValorContabilRegistroEditor, so
		/// the cast yields that instance.
		/// </summary>
		internal ValorContabilRegistroEditor Editor
		{
			get { return base.Editor as ValorContabilRegistroEditor; }
		}

		private WK.Radar.Windows.RadarStatusBar radarStatusBar;
		private WK.Radar.Windows.RadarCommandList radarCommandList;
		private WK.Radar.Windows.RadarToolBar radarToolBar;
		private WK.Radar.Windows.HistoricoAtivacaoGrid wkGrid;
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
		private WK.Windows.Forms.WKGridColumn tipoEventoGridColumn;
		private WK.Windows.Forms.WKGridColumn descricaoEventoGridColumn;
		private WK.Windows.Forms.WKGridColumn operacaoEventoGridColumn;
		private System.Windows.Forms.Label label4;
		private WK.Radar.Windows.EventoTextBoxSelecaoMultipla eventoTextBox;
		private System.Windows.Forms.Label descEventoLabel;
		private System.Windows.Forms.Label label5;
		private WK.Radar.Folha.Windows.TipoOperacaoComboBox tipoOperacaoComboBox;
		private System.Windows.Forms.Button removerButton;
		private System.Windows.Forms.Button alterarButton;
		private System.Windows.Forms.Button adicionarButton;
		private WK.Windows.Forms.ItensEditor eventosItemEditor;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem importarMenuItem;
		private System.Windows.Forms.MenuItem exportarMenuItem;
		private WK.Windows.Forms.Command importacaoCommand;
		private WK.Windows.Forms.Command exportacaoCommand;

		private System.ComponentModel.IContainer components;
		private MenuItem filtroMenuItem;
		private Form filtroForm;
		/// <summary>
		/// Null until the first company is initialized. OnRegistrosGravados and GetIdsFiltrados
		/// dereference it, so they depend on CriaFiltro having run.
		/// </summary>
		private FiltroHelper<ValorContabil> FiltroHelper { get; set; }
		private HistoricoAtivacaoUserControl historicoAtivacaoUserControl;
		private WKGridColumn inativoGridColumn;

		public MainForm()
		{
			// Assigned before InitializeComponent and WKInitializeForm because WKInitializeForm
			// reads this.Editor to attach the status bar and the record handlers.
			base.Editor = new ValorContabilRegistroEditor();
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			this.WKInitializeForm();

            // Set after InitializeComponent because the designer code assigns null to this
            // property. This line makes the item editor work with ItemValorContabil.
            this.eventosItemEditor.TipoDadoEdicao = typeof(ItemValorContabil);
		}
        
		public override bool PossuiPermissao()
		{
			// Consulting is allowed either with the consult permission or with the inclusion
			// permission.
			return PodeIncluirRegistros() 
				|| RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso( Modulo.FolhaPagamento, TipoPermissaoFolha.ValorContabilConsulta));
		}

		public override bool PodeIncluirRegistros()
		{
			return RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso( Modulo.FolhaPagamento, TipoPermissaoFolha.ValorContabilInclusao));
		}

        /// <summary>
        /// Método para inicialização acomplamento do RadarForm com as classes da windows forms dll
        /// </summary>
        private void WKInitializeForm()
		{
			this.radarToolBar.ExcluirToolBarButton.Visible = false;
			this.Editor.StatusBar = this.radarStatusBar;
			this.wkGrid.Editor = this.Editor;
			// These three handlers move data between the bound controls and the record, and
			// refresh the form after a save.
			this.Editor.MostraRegistros += new RegistroEventHandler(OnMostraRegistros);
			this.Editor.RecuperaRegistros += new RegistroEventHandler(OnRecuperaRegistros);
			this.Editor.RegistrosGravados += new RegistroEventHandler(OnRegistrosGravados);

			this.radarCommandList.Grid = this.wkGrid;

            // Replaces the null commands the designer attached with the shared commands of the
            // command list.
            this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
			this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
			this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
			this.radarCommandList.SetCommand(this.acaoLabel, radarCommandList.AlteracaoConsultaCommand);
			this.radarCommandList.SetCommand(this.editarIncluirMenuItem, radarCommandList.IncluirCommand);
            this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
            this.radarCommandList.SetCommand(this.editarLimparMenuItem, radarCommandList.LimparCommand);
			this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, radarCommandList.SobreCommand);
            this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand);
			this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand);
			this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
			this.radarCommandList.SetCommand(this.arquivoSairMenuItem, radarCommandList.SairCommand);
			this.radarCommandList.SetCommand(this.filtroMenuItem, radarCommandList.FiltroCommand);

            this.ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;

            this.radarToolBar.SobreToolBarButton.Visible = false;
			this.radarToolBar.LocalizarToolBarButton.Visible = false;
			this.radarToolBar.ImprimirToolBarButton.Visible = false;

			// Subscribes to a static event. The filter and the item editor's read-only state are
			// set from it, not in the constructor.
			RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
		}

		private void FiltroHelper_OnFiltrar(object sender, WK.Windows.Filtro.Objetos.OnFiltrarEventArgs<WK.Radar.Folha.Objetos.ValorContabil> args)
		{
			// BeginUpdate and EndUpdate bracket the data-source swap and Reload, so the grid
			// repaints once.
			this.wkGrid.GridControl.BeginUpdate();
			// The filtered list becomes the editor's entire data source. Records filtered out are
			// no longer in the grid.
			var dataSource = new System.Collections.ArrayList(args.ListaFiltrada.ToArray());
			this.Editor.SetDataSource(dataSource);
			// The status bar shows the filter indicator only while at least one field holds a
			// filter value.
			this.Editor.StatusBar.ExibirFiltro = args.CamposFiltrados.Any();
			this.wkGrid.Reload();
			this.wkGrid.GridControl.EndUpdate();
			// After each filter run the form returns to inclusion mode.
			this.Editor.OnInclusao();
		}

		private void CriaFiltro(EmpresaEventArgs e)
		{
			// Reinitializing the same company keeps the existing helper, with its form and field
			// values. A different company builds a new helper, its fields and its form.
			if (this.FiltroHelper != null && ((AbreEmpresaResult)this.FiltroHelper.EmpresaAtual).Empresa == e.Empresa.Empresa)
				return;

			this.FiltroHelper = new FiltroHelper<ValorContabil>("FiltroValoresContabeis", e.Empresa);
			this.FiltroHelper.OnFiltrar += this.FiltroHelper_OnFiltrar;

			 // Code field: equality match, entered in a UInt16 numeric text box.
			 this.FiltroHelper
				.AdicionaCampo(x => x.Codigo)
				.ComDescricao("Código: ")
				.ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.Igual)
				.ComControl("vlr_cod")
				.NumericTextBox<System.UInt16>();

			// Description field: matches records whose description contains the typed text.
			this.FiltroHelper
				.AdicionaCampo(x => x.Descricao)
				.ComDescricao("Descrição: ")
				.ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.Contem)
				.ComControl("vlr_desc")
				.WKTextBox();

            // Rubricas field: its matching comes from OnFiltrarEvtos and not from the Codigo
            // property it is attached to. The selection box also lists system events.
            this.FiltroHelper
            	.AdicionaCampo(x => x.Codigo)
            	.ComDescricao("Rubricas: ")
            	.FiltroCustom(OnFiltrarEvtos)
            	.ComControl("vlr_rbrcs")
            	.F4TextBoxSelecaoMultipla<EventoSistema, EventoTextBoxSelecaoMultipla>(x => x.Id)
            	.SetaPropriedadeControl<EventoTextBoxSelecaoMultipla, bool>(x => x.IncluirEventosSistema, true);

			// The form is built once per helper and handed out by GetFiltroForm. Before any
			// company is initialized, GetFiltroForm returns null.
			this.filtroForm = FiltroHelper.MontarForm("Filtro de Valores Contábeis", RadarInstalacao.DiretorioAjuda, RadarInstance.Modulo.ToString() + ".ContextHelp", WK.Windows.Filtro.Enums.TamanhoTelaFiltro.Medio);
		}
        private static IEnumerable<ValorContabil> OnFiltrarEvtos(object sender, WK.Windows.Filtro.Objetos.OnFiltrarCustomEventArgs<ValorContabil> args)
        {
            // Takes the Ids of the EventoSistema objects picked in the Rubricas box. A record is
            // kept when the event ids of its items pass Contem against these Ids.
            var ids = args.CampoFiltro.Valores.OfType<EventoSistema>().Select(x => x.Id).ToArray();
            return args.ListaFiltrada.Where(valor => valor.GetItemsComposicao().Select(x => x.IdEvento).ToArray().Contem(ids));
        }
        public override Form GetFiltroForm()
        {
            return this.filtroForm;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Called before the usual component disposal.
			this.HideLoginStatus();
			if (disposing)
			{
				if(components != null)
					components.Dispose();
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
            this.wkGrid = new WK.Radar.Windows.HistoricoAtivacaoGrid();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.descricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.inativoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
            this.horzSplitter = new WK.Windows.Forms.WKSplitter();
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.importacaoCommand = new WK.Windows.Forms.Command(this.components);
            this.exportacaoCommand = new WK.Windows.Forms.Command(this.components);
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.filtroMenuItem = new System.Windows.Forms.MenuItem();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.importarMenuItem = new System.Windows.Forms.MenuItem();
            this.exportarMenuItem = new System.Windows.Forms.MenuItem();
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
            this.eventosGroupBox = new System.Windows.Forms.GroupBox();
            this.removerButton = new System.Windows.Forms.Button();
            this.alterarButton = new System.Windows.Forms.Button();
            this.adicionarButton = new System.Windows.Forms.Button();
            this.tipoOperacaoComboBox = new WK.Radar.Folha.Windows.TipoOperacaoComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.descEventoLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.eventoTextBox = new WK.Radar.Windows.EventoTextBoxSelecaoMultipla();
            this.eventosGrid = new WK.Windows.Forms.WKGrid();
            this.codigoEventoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoEventoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.descricaoEventoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.operacaoEventoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.historicoAtivacaoUserControl = new WK.Radar.Windows.HistoricoAtivacaoUserControl();
            this.dataPanel = new System.Windows.Forms.Panel();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.eventosItemEditor = new WK.Windows.Forms.ItensEditor();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            this.eventosGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventosGrid)).BeginInit();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // formDataBinder
            // 
            this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.wkGrid, null);
            // 
            // wkGrid
            // 
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.descricaoGridColumn,
            this.inativoGridColumn});
            this.radarCommandList.SetCommand(this.wkGrid, null);
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkGrid.Location = new System.Drawing.Point(0, 27);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(769, 128);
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
            this.descricaoGridColumn.DefaultWidth = 400;
            this.descricaoGridColumn.MappingName = "Descricao";
            this.descricaoGridColumn.Text = "Descrição";
            // 
            // inativoGridColumn
            // 
            this.inativoGridColumn.DefaultWidth = 80;
            this.inativoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.inativoGridColumn.MappingName = "Inativo";
            this.inativoGridColumn.Text = "Inativo";
            // 
            // exibirConfigurarListaMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, null);
            this.exibirConfigurarListaMenuItem.Index = 6;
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
            this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.horzSplitter, null);
            this.radarCommandList.SetCommand(this.horzSplitter, null);
            this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.horzSplitter.Location = new System.Drawing.Point(0, 155);
            this.horzSplitter.Name = "horzSplitter";
            this.horzSplitter.Size = new System.Drawing.Size(769, 3);
            this.horzSplitter.TabIndex = 3;
            this.horzSplitter.TabStop = false;
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.radarToolBar, null);
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(769, 27);
            this.radarToolBar.TabIndex = 0;
            // 
            // radarCommandList
            // 
            this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
            this.importacaoCommand,
            this.exportacaoCommand});
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // importacaoCommand
            // 
            this.importacaoCommand.Description = "Importar Valores Contábeis";
            this.importacaoCommand.ToolTipText = "Importar Valores Contábeis";
            this.importacaoCommand.UpdateOnly = false;
            this.importacaoCommand.CommandExecute += new System.EventHandler(this.importacaoCommand_CommandExecute);
            // 
            // exportacaoCommand
            // 
            this.exportacaoCommand.Description = "Exportar Valores Contábeis";
            this.exportacaoCommand.ToolTipText = "Exportar Valores Contábeis";
            this.exportacaoCommand.UpdateOnly = false;
            this.exportacaoCommand.CommandExecute += new System.EventHandler(this.exportacaoCommand_CommandExecute);
            // 
            // radarStatusBar
            // 
            this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.ExibirFiltro = false;
            this.radarStatusBar.Location = new System.Drawing.Point(0, 635);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(769, 22);
            this.radarStatusBar.TabIndex = 1;
            // 
            // filtroMenuItem
            // 
            this.radarCommandList.SetCommand(this.filtroMenuItem, null);
            this.filtroMenuItem.Index = 5;
            this.filtroMenuItem.Shortcut = System.Windows.Forms.Shortcut.F9;
            this.filtroMenuItem.Text = "&Filtro";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(601, 437);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 9;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.cancelarButton.CausesValidation = false;
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(681, 437);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 10;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.OnSair);
            // 
            // acaoLabel
            // 
            this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.Normal);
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
            this.menuItem1,
            this.importarMenuItem,
            this.exportarMenuItem,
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
            // menuItem1
            // 
            this.radarCommandList.SetCommand(this.menuItem1, null);
            this.menuItem1.Index = 2;
            this.menuItem1.Text = "-";
            // 
            // importarMenuItem
            // 
            this.radarCommandList.SetCommand(this.importarMenuItem, this.importacaoCommand);
            this.importarMenuItem.Index = 3;
            this.importarMenuItem.Text = "I&mportar...";
            // 
            // exportarMenuItem
            // 
            this.radarCommandList.SetCommand(this.exportarMenuItem, this.exportacaoCommand);
            this.exportarMenuItem.Index = 4;
            this.exportarMenuItem.Text = "&Exportar...";
            // 
            // separator2MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator2MenuItem, null);
            this.separator2MenuItem.Index = 5;
            this.separator2MenuItem.Text = "-";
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
            this.filtroMenuItem,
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
            this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label1, null);
            this.radarCommandList.SetCommand(this.label1, null);
            this.label1.Location = new System.Drawing.Point(12, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Código:";
            // 
            // codigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.codigoTextBox, null);
            this.codigoTextBox.Location = new System.Drawing.Point(104, 32);
            this.codigoTextBox.MaxLength = 4;
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.Numerico = true;
            this.codigoTextBox.Size = new System.Drawing.Size(56, 20);
            this.codigoTextBox.TabIndex = 2;
            this.codigoTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.codigoTextBox_Validating);
            // 
            // novoCodigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.novoCodigoTextBox, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.novoCodigoTextBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.novoCodigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.novoCodigoTextBox, null);
            this.novoCodigoTextBox.Location = new System.Drawing.Point(290, 32);
            this.novoCodigoTextBox.MaxLength = 4;
            this.novoCodigoTextBox.Name = "novoCodigoTextBox";
            this.novoCodigoTextBox.Numerico = true;
            this.novoCodigoTextBox.Size = new System.Drawing.Size(56, 20);
            this.novoCodigoTextBox.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label2, null);
            this.radarCommandList.SetCommand(this.label2, null);
            this.label2.Location = new System.Drawing.Point(188, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Novo Código:";
            // 
            // descricaoTextBox
            // 
            this.descricaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descricaoTextBox, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.descricaoTextBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.descricaoTextBox, "Descricao");
            this.radarCommandList.SetCommand(this.descricaoTextBox, null);
            this.descricaoTextBox.Location = new System.Drawing.Point(104, 58);
            this.descricaoTextBox.Name = "descricaoTextBox";
            this.descricaoTextBox.Size = new System.Drawing.Size(651, 20);
            this.descricaoTextBox.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label3, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.label3, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label3, null);
            this.radarCommandList.SetCommand(this.label3, null);
            this.label3.Location = new System.Drawing.Point(12, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Descrição:";
            // 
            // eventosGroupBox
            // 
            this.eventosGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.eventosGroupBox, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.eventosGroupBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.eventosGroupBox, null);
            this.radarCommandList.SetCommand(this.eventosGroupBox, null);
            this.eventosGroupBox.Controls.Add(this.removerButton);
            this.eventosGroupBox.Controls.Add(this.alterarButton);
            this.eventosGroupBox.Controls.Add(this.adicionarButton);
            this.eventosGroupBox.Controls.Add(this.tipoOperacaoComboBox);
            this.eventosGroupBox.Controls.Add(this.label5);
            this.eventosGroupBox.Controls.Add(this.descEventoLabel);
            this.eventosGroupBox.Controls.Add(this.label4);
            this.eventosGroupBox.Controls.Add(this.eventoTextBox);
            this.eventosGroupBox.Controls.Add(this.eventosGrid);
            this.eventosGroupBox.Location = new System.Drawing.Point(10, 84);
            this.eventosGroupBox.Name = "eventosGroupBox";
            this.eventosGroupBox.Size = new System.Drawing.Size(745, 318);
            this.eventosGroupBox.TabIndex = 7;
            this.eventosGroupBox.TabStop = false;
            this.eventosGroupBox.Text = "Rubricas";
            // 
            // removerButton
            // 
            this.removerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.removerButton, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.removerButton, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.removerButton, null);
            this.radarCommandList.SetCommand(this.removerButton, null);
            this.removerButton.Location = new System.Drawing.Point(665, 289);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.TabIndex = 8;
            this.removerButton.Text = "&Remover";
            this.removerButton.UseVisualStyleBackColor = true;
            // 
            // alterarButton
            // 
            this.alterarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.alterarButton, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.alterarButton, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.alterarButton, null);
            this.radarCommandList.SetCommand(this.alterarButton, null);
            this.alterarButton.Location = new System.Drawing.Point(584, 289);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.TabIndex = 7;
            this.alterarButton.Text = "A&lterar";
            this.alterarButton.UseVisualStyleBackColor = true;
            // 
            // adicionarButton
            // 
            this.adicionarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.adicionarButton, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.adicionarButton, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.adicionarButton, null);
            this.radarCommandList.SetCommand(this.adicionarButton, null);
            this.adicionarButton.Location = new System.Drawing.Point(503, 289);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.TabIndex = 6;
            this.adicionarButton.Text = "&Adicionar";
            this.adicionarButton.UseVisualStyleBackColor = true;
            // 
            // tipoOperacaoComboBox
            // 
            this.tipoOperacaoComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tipoOperacaoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoOperacaoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoOperacaoComboBox, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.tipoOperacaoComboBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.tipoOperacaoComboBox, null);
            this.radarCommandList.SetCommand(this.tipoOperacaoComboBox, null);
            this.tipoOperacaoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoOperacaoComboBox.Filtro = new string[] {
        "(Nenhum)"};
            this.tipoOperacaoComboBox.FormattingEnabled = true;
            this.tipoOperacaoComboBox.Location = new System.Drawing.Point(660, 262);
            this.tipoOperacaoComboBox.Name = "tipoOperacaoComboBox";
            this.tipoOperacaoComboBox.Size = new System.Drawing.Size(80, 21);
            this.tipoOperacaoComboBox.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label5, null);
            this.radarCommandList.SetCommand(this.label5, null);
            this.label5.Location = new System.Drawing.Point(597, 269);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Operação:";
            // 
            // descEventoLabel
            // 
            this.descEventoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descEventoLabel, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.descEventoLabel, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.descEventoLabel, null);
            this.radarCommandList.SetCommand(this.descEventoLabel, null);
            this.descEventoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descEventoLabel.Location = new System.Drawing.Point(145, 269);
            this.descEventoLabel.Name = "descEventoLabel";
            this.descEventoLabel.Size = new System.Drawing.Size(449, 13);
            this.descEventoLabel.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label4, null);
            this.radarCommandList.SetCommand(this.label4, null);
            this.label4.Location = new System.Drawing.Point(7, 269);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Rubrica:";
            // 
            // eventoTextBox
            // 
            this.eventoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.eventoTextBox, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.eventoTextBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.eventoTextBox, "");
            this.radarCommandList.SetCommand(this.eventoTextBox, null);
            this.eventoTextBox.DescricaoLabel = this.descEventoLabel;
            this.eventoTextBox.GeneroMasculino = true;
            this.eventoTextBox.IncluirEventosSistema = true;
            this.eventoTextBox.Location = new System.Drawing.Point(68, 262);
            this.eventoTextBox.Name = "eventoTextBox";
            this.eventoTextBox.Regra = null;
            this.eventoTextBox.Size = new System.Drawing.Size(71, 20);
            this.eventoTextBox.TabIndex = 2;
            this.eventoTextBox.TemBotaoF4 = true;
            this.eventoTextBox.ZeroComoTodos = false;
            // 
            // eventosGrid
            // 
            this.eventosGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.eventosGrid, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.eventosGrid, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.eventosGrid, null);
            this.eventosGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoEventoGridColumn,
            this.tipoEventoGridColumn,
            this.descricaoEventoGridColumn,
            this.operacaoEventoGridColumn});
            this.radarCommandList.SetCommand(this.eventosGrid, null);
            this.eventosGrid.Location = new System.Drawing.Point(6, 19);
            this.eventosGrid.Name = "eventosGrid";
            this.eventosGrid.Size = new System.Drawing.Size(733, 237);
            this.eventosGrid.TabIndex = 0;
            this.eventosGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.eventosGrid_LoadCellStyle);
            // 
            // codigoEventoGridColumn
            // 
            this.codigoEventoGridColumn.MappingName = null;
            this.codigoEventoGridColumn.Text = "Código";
            // 
            // tipoEventoGridColumn
            // 
            this.tipoEventoGridColumn.MappingName = null;
            this.tipoEventoGridColumn.Text = "Tipo";
            // 
            // descricaoEventoGridColumn
            // 
            this.descricaoEventoGridColumn.MappingName = null;
            this.descricaoEventoGridColumn.Text = "Rubrica";
            // 
            // operacaoEventoGridColumn
            // 
            this.operacaoEventoGridColumn.MappingName = null;
            this.operacaoEventoGridColumn.Text = "Operação";
            // 
            // historicoAtivacaoUserControl
            // 
            this.historicoAtivacaoUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.historicoAtivacaoUserControl.AutoSize = true;
            this.formDataBinder.SetBindActions(this.historicoAtivacaoUserControl, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this.historicoAtivacaoUserControl, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.historicoAtivacaoUserControl, null);
            this.radarCommandList.SetCommand(this.historicoAtivacaoUserControl, null);
            this.historicoAtivacaoUserControl.Location = new System.Drawing.Point(9, 411);
            this.historicoAtivacaoUserControl.Name = "historicoAtivacaoUserControl";
            this.historicoAtivacaoUserControl.Size = new System.Drawing.Size(746, 23);
            this.historicoAtivacaoUserControl.TabIndex = 8;
            this.historicoAtivacaoUserControl.TextBoxLocation = 95;
            // 
            // dataPanel
            // 
            this.dataPanel.AutoScroll = true;
            this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(480, 190);
            this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPanel.Controls.Add(this.historicoAtivacaoUserControl);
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
            this.dataPanel.Location = new System.Drawing.Point(0, 158);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(769, 477);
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
            // eventosItemEditor
            // 
            this.eventosItemEditor.AdicionarButton = this.adicionarButton;
            this.eventosItemEditor.AlterarButton = this.alterarButton;
            this.eventosItemEditor.Grid = this.eventosGrid;
            this.eventosItemEditor.RemoverButton = this.removerButton;
            this.eventosItemEditor.TipoDadoEdicao = null;
            this.eventosItemEditor.Acao += new WK.Windows.Forms.ItensEditorEventHandler(this.eventosItemEditor_Acao);
            // 
            // MainForm
            // 
            this.AcceptButton = this.okButton;
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.Mostra);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this, null);
            this.CancelButton = this.cancelarButton;
            this.ClientSize = new System.Drawing.Size(769, 657);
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

		private void OnSair(object sender, EventArgs e)
		{
			// Cancelar and Sair both call this method, so either one ends the whole application
			// rather than only this form.
			Application.Exit();
		}

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            // Prepares the next inclusion with a fresh suggested code.
            this.SugereNovoCodigo();
            // Only the first saved record is pushed into the filter helper's list, matched by Id,
            // so later filter runs include its new values.
            var valor = (ValorContabil)e.Registros[0].Editado;
            this.FiltroHelper.AtualizaRegistros(x => x.Id, valor);
        }

		private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
		{
			// The bound fields are copied first. The item rows and activation history are then set
			// on the same record.
			this.formDataBinder.Recupera(e.Registros);
            var valor = (ValorContabil)e.Registros[0].Editado;
            // The record's items are cleared and rebuilt from listEventos, so rows removed in the
            // item editor disappear from the record too.
            valor.LimpaItemsComposicao();

            foreach (var item in this.listEventos)
            {
                valor.AdicionaItemComposicao(item);
            }
            valor.SetHistoricosAtivacao(this.historicoAtivacaoUserControl.GetHistoricos());
            // The activation and inactivation dates come from the history control. A refusal here
            // reaches okButton_Click as WKConsistenciaException.
            valor.SetEstado(this.historicoAtivacaoUserControl.GetDataAtivacao(), this.historicoAtivacaoUserControl.GetDataInativacao());
            
		}

		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			// okButton_Click unbinds one of the two code boxes before Recupera. These two lines
			// restore both bindings so both boxes show the record's code again.
			this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
			this.formDataBinder.SetBindProperty(this.novoCodigoTextBox, "Codigo");
			this.formDataBinder.Mostra(e.Registros);
			// During inclusion the code is typed in codigoTextBox. During alteration only
			// novoCodigoTextBox is editable, and it carries the new code.
			this.codigoTextBox.Enabled = this.Editor.EmInclusao;
			this.novoCodigoTextBox.Enabled = !this.Editor.EmInclusao;

            var obj = (ValorContabil)e.Registros[0].Editado;

            // listEventos is rebuilt from the shown record each time. Item edits stay there until
            // OnRecuperaRegistros writes them back.
            this.listEventos = obj.GetItemsComposicao().CloneGenericList();
            this.OnListaEventosAlterada();

            this.historicoAtivacaoUserControl.SetHistoricos(obj);

			if (this.Editor.EmInclusao)
			{
                this.wkGrid.Selections.Clear();
				// An empty box or "0" means no code was given yet, so the next code is suggested.
				// Any other text is kept.
				if (this.codigoTextBox.Text == "0" || this.codigoTextBox.Text == "")
				{
					this.SugereNovoCodigo();
				}
			}
		}

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
            // Without the inclusion permission the item buttons are read-only.
            this.eventosItemEditor.ReadOnly = !PodeIncluirRegistros();
			this.CriaFiltro(e);
			// OfType keeps only the ValorContabil entries of the editor's data source.
			this.FiltroHelper.SetDataSource((this.Editor.DataSource as System.Collections.IEnumerable).OfType<ValorContabil>());
			this.FiltroHelper.FiltrarCampos();
            // Cached events are dropped because a newly initialized company may hold different
            // events under the same ids.
            this.DictRubricas.Clear();
			this.wkGrid.Reload();
			this.Editor.OnInclusao();
		}
        
        /// <summary>
        /// Cache of events by id, filled on demand by GetEvento.
        /// </summary>
        private System.Collections.Generic.Dictionary<ushort, EventoSistema> dictRubricas;

        private System.Collections.Generic.Dictionary<ushort, EventoSistema> DictRubricas
        {
            get
            {
                // Created on first use.
                return this.dictRubricas ?? (this.dictRubricas = new System.Collections.Generic.Dictionary<ushort, EventoSistema>());
            }
        }

        private EventoSistema GetEvento(ushort idRubrica)
        {
            // Whatever EventoBiz.Le returns is stored, including null. A missing event is
            // therefore read from the database once and then answered from the cache.
            if (!this.DictRubricas.ContainsKey(idRubrica))
            {
                this.DictRubricas[idRubrica] = this.Editor.EventoBiz.Le(idRubrica);
            }

            return this.DictRubricas[idRubrica];
        }

		/// <summary>
		/// Returns true when the save must stop. It scans every record from Busca except the edited
		/// one (same Id) and inactive ones, and collects the event ids shared with the edited
		/// record.
		/// </summary>
		private bool VerificaDuplicidade(ValorContabil editado)
		{
			var perguntaBuilder = new System.Text.StringBuilder();
			uint contador = 0;
			foreach (var b in this.Editor.ValorContabilBiz.Busca())
			{
				// The message is capped. Counts 0 to 14 each add a line, which gives 15 lines. At
				// 15 a single "..." is added and the counter becomes 16. This check and the inner
				// one then stop the scan.
				if (contador > 15)
				{
					break;
				}
				if (b.Id != editado.Id && !b.Inativo)
				{
					var idsEditado = editado.GetItemsComposicao().Select(x => x.IdEvento);
					var idsItem = b.GetItemsComposicao().Select(x => x.IdEvento);

					foreach (var idEventoIgual in idsEditado.Intersect(idsItem))
					{
						if (contador > 15)
						{
							break;
						}
						var ev = this.Editor.EventoBiz.Le(idEventoIgual);

						// Shared ids whose event cannot be read are skipped and not counted.
						if (ev != null)
						{
							if (contador < 15)
							{
								// Each line reads "event code - event description (record code -
								// record description)".
								perguntaBuilder.AppendLine(string.Format("{0} - {1} ({2} - {3})", ev.Codigo, ev.Descricao, b.Codigo, b.Descricao));
								contador += 1;
							}
							else if (contador == 15)
							{
								perguntaBuilder.AppendLine("...");
								contador += 1;
							}
						}
					}
				}
			}

            // The question appears only when something was found. Answering Yes, or finding
            // nothing, returns false and the save goes on.
            if (perguntaBuilder.Length != 0 && this.MessageBox(string.Format("Existem rubricas já utilizadas em outros valores contábeis:\n\n{0}\nDeseja continuar a gravação?", perguntaBuilder), "Radar Folha", System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
			{
				return true;
			}

			return false;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
            // Does nothing while the validator reports an error or no record is selected.
            if(this.formValidator.IsValid && this.Editor.Selecionados.Count > 0)
            {
                var editado = (ValorContabil)this.Editor.Selecionados[0].Editado;
                this.Cursor = Cursors.WaitCursor;

                try
                {
                    if (this.Editor.EmInclusao)
                    {
                        // Unbinds the code box that is not in use, so Recupera takes the code from
                        // codigoTextBox during inclusion and from novoCodigoTextBox during
                        // alteration. OnMostraRegistros restores both bindings.
                        this.formDataBinder.SetBindProperty(this.novoCodigoTextBox, "");
                    }
                    else
                    {
                        this.formDataBinder.SetBindProperty(this.codigoTextBox, "");
                    }

                    this.Editor.Recupera();

                    if (VerificaDuplicidade(editado))
                    {
                        // The user declined, so the form stays in edit with the recovered values.
                        // The finally block still restores the cursor.
                        return;
                    }

                    this.Editor.Grava();
                    // After a successful save the form returns to inclusion mode.
                    this.Editor.OnInclusao();
                }
                catch (WKConsistenciaException ex)
                {
                    // A refusal of Recupera (an inactivation before the activation) is shown, and the form kept.
                    this.MessageBox(ex.Message);
                }
                finally
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
		}

		private void exportacaoCommand_CommandExecute(object sender, EventArgs e)
		{
			using (var f = new RadarExportacaoForm())
			{
				f.Modulo = Modulo.FolhaPagamento;
				f.Funcao = "VlrConExp";
				f.Controle = this;
				f.Text = "Exportação Valores Contábeis";
                // The export covers the records that pass the current filter, found by running the
                // filter again.
                f.Filtro = new ExportacaoValorContabilFiltro(this.GetIdsFiltrados());
				f.ShowDialog(this.FindForm());
			}
		}

		private void importacaoCommand_CommandExecute(object sender, EventArgs e)
        {
            using (var f = new RadarImportacaoForm())
            {
                f.Modulo = Modulo.FolhaPagamento;
                f.Funcao = "VlrConImp";
                f.ImportacaoType = typeof(ImportacaoValorContabil);
                f.Controle = this;
                f.Text = "Importação de Valores Contabéis";
                f.ShowDialog(this.FindForm());
                // The application is refreshed only when the import reports that records were
                // added.
                if (f.ImportouRegistros)
                {
                    RadarWinApp.Current.Atualiza();
                }
            }
		}

        private System.Collections.Generic.List<ushort> GetIdsFiltrados()
        {
            // Runs the filter again and returns the Id of each record that passes it.
            return this.FiltroHelper.FiltrarCampos().Select(x => x.Id).ToList();
        }

		private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
		{
			// The submenu is rebuilt every time it is selected. The designer's empty placeholder
			// item is removed first, then the grid's configuration entries and their commands are
			// added.
			this.exibirConfigurarListaMenuItem.MenuItems.Clear();
			this.wkGrid.AdicionaMenuConfiguracao(this.exibirConfigurarListaMenuItem);
			this.radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
		}

        /// <summary>
        /// The item rows being edited. The item grid shows an array copy of this list, so grid row
        /// indexes follow this list's order.
        /// </summary>
        System.Collections.Generic.List<ItemValorContabil> listEventos = new System.Collections.Generic.List<ItemValorContabil>();

        private void eventosItemEditor_Acao(object source, WK.Windows.Forms.ItensEditorEventArgs e)
        {
            var itemEditado = (ItemValorContabil)e.ObjetoEmEdicao;

            if (e.EmInclusao && e.Acao == TipoAcaoItensEditor.Editando)
            {
                this.tipoOperacaoComboBox.TipoOperacaoSelecionado = TipoOperacao.Soma;
            }

            switch (e.Acao)
            {
                case TipoAcaoItensEditor.Editando:
                    this.eventoTextBox.SetIdsSelecionados(new ushort[] { itemEditado.IdEvento });
                    this.tipoOperacaoComboBox.TipoOperacaoSelecionado = itemEditado.TipoOperacao;
                    // Focus moves to the event box only when the action came from a button.
                    if (e.ControleOrigem is System.Windows.Forms.Button)
                    {
                        ((DataForm)this.FindForm()).SetFocusIn(this.eventoTextBox);
                    }
                    break;
                // Inclusion and alteration share this code. Each selected event id gets a new item
                // with the chosen operation. A missing id is appended. An id already in the list
                // is replaced only when altering and is left alone when including, so an id never
                // appears twice. Example: the list holds 10/Soma, and 10 and 20 are picked with
                // another operation. Including appends only 20. Altering replaces 10 and appends
                // 20.
                case TipoAcaoItensEditor.Incluindo:
                case TipoAcaoItensEditor.Alterando:

                    try
                    {
                        // Both checks throw before the list is touched. The catch below shows the
                        // message and leaves listEventos unchanged.
                        if (this.eventoTextBox.ItensSelecionados.Length == 0)
                        {
                            throw new WKConsistenciaException("Rubrica deve ser informada.");
                        }

                        if (this.tipoOperacaoComboBox.TipoOperacaoSelecionado == TipoOperacao.Nenhuma)
                        {
                            throw new WKConsistenciaException("Operação deve ser selecionada.");
                        }

                        foreach (var idEvento in this.eventoTextBox.GetIdsSelecionados<ushort>())
                        {
                            var indice = -1;
                            for (var i = 0; i < this.listEventos.Count; i++)
                            {
                                if (this.listEventos[i].IdEvento == idEvento)
                                {
                                    indice = i;
                                    break;
                                }
                            }

                            itemEditado = new ItemValorContabil()
                            {
                                IdEvento = idEvento,
                                TipoOperacao = this.tipoOperacaoComboBox.TipoOperacaoSelecionado,
                            };

                            if (indice == -1)
                            {
                                this.listEventos.Add(itemEditado);
                            }
                            else if (e.Acao == WK.Windows.Forms.TipoAcaoItensEditor.Alterando)
                            {
                                this.listEventos[indice] = itemEditado;
                            }
                        }

                        this.OnListaEventosAlterada();

                        // Scrolls to the last row, where new items are appended.
                        this.eventosGrid.GridControl.ScrollCellInView(this.eventosGrid.RowCount, 1);
                    }
                    catch (WK.WKConsistenciaException exRe)
                    {
                        ((BaseForm)this.FindForm()).MessageBox(exRe.Message);
                    }
                    break;
                case TipoAcaoItensEditor.Removendo:

                    try
                    {
                        // Removes by the grid's row index, which matches listEventos because the
                        // grid source is built from this list in order.
                        listEventos.RemoveAt(e.ItemIndex);
                        this.OnListaEventosAlterada();
                    }
                    catch (WK.WKConsistenciaException exRe)
                    {
                        ((BaseForm)this.FindForm()).MessageBox(exRe.Message);
                    }

                    break;
            }
        }

        private void SugereNovoCodigo()
        {
            // Both code boxes receive the same suggested code, then focus moves to the first
            // control.
            this.codigoTextBox.Text = this.novoCodigoTextBox.Text = this.Editor.ValorContabilBiz.SugereNovoCodigo().ToString();
            this.SetFocusInPrimeiroControle();
        }

        private void OnListaEventosAlterada()
        {
            // The grid gets a new array each time, so it always shows the current list. Resetting
            // the item editor to inclusion clears any row being edited.
            this.eventosGrid.DataSource = this.listEventos.ToArray();
            this.eventosGrid.Reload();
            this.eventosItemEditor.OnInclusao();
        }

        private void eventosGrid_LoadCellStyle(object sender, WK.Windows.Forms.LoadCellStyleEventArgs e)
        {
            // Cells are only filled while a company is open, because events are read through that
            // company's EventoBiz.
            if(RadarInstance.TemEmpresaAberta)
            {
                var item = (ItemValorContabil)e.DataSource;

                // Cells are left as they are for an empty row or an event that cannot be read.
                if (item == null)
	            {
		            return;
	            }

                var ev = this.GetEvento(item.IdEvento);
                if (ev == null)
                {
                    return;
                }

                if (e.Column == this.operacaoEventoGridColumn)
                {
                    // The operation column uses the item itself. The other columns use the cached
                    // event.
                    e.Style.Text = item.TipoOperacao.GetDescricao();
                }
                else if (e.Column == this.codigoEventoGridColumn)
                {
                    if (ev != null)
                    {
                        e.Style.Text = ev.Codigo.ToString();
                    }
                }
                else if (e.Column == this.tipoEventoGridColumn)
                {
                    if (ev != null)
                    {
                        e.Style.Text = ev.Tipo.GetDescricao();
                    }
                }
                else if (e.Column == this.descricaoEventoGridColumn)
                {
                    if (ev != null)
                    {
                        e.Style.Text = ev.Descricao;
                    }
                    else
                    {
                        e.Style.Text = "Não encontrado";
                        e.Style.TextColor = System.Drawing.Color.Red;
                    }
                }
            
            }
        }

        private void codigoTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only runs while including and while the code box is editable, so during alteration
            // the box is never checked.
            if(this.Editor.EmInclusao && this.codigoTextBox.Enabled)
            {
                var cddValor = Conversao.ParaUshort(this.codigoTextBox.Text);
                // A code of 0 is ignored, which lets an empty box pass to SugereNovoCodigo.
                if (cddValor > 0)
                {
                    var dbCon = this.Editor.ValorContabilBiz.Existe(cddValor);

                    if (dbCon != null)
                    {
                        // When the typed code already exists, the form switches to editing that
                        // record instead of creating a duplicate. Example: typing 12 while
                        // including, with record 12 stored, loads record 12 into the form.
                        this.Editor.EditaRegistros(new object[] { dbCon }, true);
                    }
                }
            }
        }
	}
}
