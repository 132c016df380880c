/*
 * Provides the editing window for PisoEstadual records: a grid listing codes and descriptions
 * above a data panel with the code, new-code and description fields and a ClasseUserControl. The
 * form creates a PisoEstadualRegistroEditor and subscribes to its events. MostraRegistros pushes a
 * record into the fields through formDataBinder. The OK button validates, pulls the fields back
 * through OnRecuperaRegistros and saves. Both code boxes share the binder property Codigo, so
 * OnMostraRegistros rebinds them each time a record is shown, and okButton_Click unbinds one
 * before reading.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Radar.Windows.Importacao;
using WK.Windows;
using WK.Windows.Forms;

namespace DFPiso
{
	public class MainForm : RadarMainForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem arquivoMenuItem;
		private System.Windows.Forms.MenuItem editarMenuItem;
		private System.Windows.Forms.MenuItem exibirMenuItem;
		private System.Windows.Forms.MenuItem ajudaMenuItem;
		private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
		private System.Windows.Forms.MenuItem toolStripMenuItem2;
		private System.Windows.Forms.MenuItem arquivoSairMenuItem;
		private System.Windows.Forms.MenuItem editarIncluirMenuItem;
		private System.Windows.Forms.MenuItem editarExcluirMenuItem;
		private System.Windows.Forms.MenuItem editarLimparMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
		private System.Windows.Forms.MenuItem toolStripMenuItem3;
		private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
		private System.Windows.Forms.MenuItem toolStripMenuItem4;
		private System.Windows.Forms.MenuItem filtroMenuItem;
		private System.Windows.Forms.MenuItem exibirConfigurarListaMenuItem;
		private System.Windows.Forms.MenuItem ajudaAjudaRadarMenuItem;
		private System.Windows.Forms.MenuItem ajudaConteudoIndiceMenuItem;
		private System.Windows.Forms.MenuItem toolStripMenuItem5;
		private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
		private WK.Radar.Windows.RadarToolBar radarToolBar;
		private WK.Windows.Forms.WKGrid wkGrid;
		private System.Windows.Forms.Splitter horzSplitter;
		private System.Windows.Forms.Panel dataPanel;
		private WK.Radar.Windows.RadarStatusBar radarStatusBar;
		private WK.Radar.Windows.RadarCommandList radarCommandList;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label acaoLabel;
		private WK.Windows.Forms.WKButton cancelarButton;
		private WK.Windows.Forms.WKButton okButton;
		private WK.Windows.Forms.WKGridColumn descricaoClasseGridColumn;
		private WK.Windows.Forms.WKGridColumn cbosClasseGridColumn;
		private WK.Windows.Forms.WKGridColumn codigoGridColumn;
		private WK.Windows.Forms.WKGridColumn descricaoGridColumn;
		private FormDataBinder formDataBinder;
		private WK.Windows.Forms.Validators.FormValidator formValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator descricaoRequiredFieldValidator;
		private System.Windows.Forms.MenuItem exibirConfigurarListaPlaceHolderMenuItem;
		private System.Windows.Forms.TextBox descricaoTextBox;
		private WKGridColumn competenciaGridColumn;
		private WKGridColumn valorGridColumn;
		private ClasseUserControl classeUserControl;
		private Label codigoLabel;
		private Label novoCodigoLabel;
		private WKTextBox novoCodigoTextBox;
		private WKTextBox codigoTextBox;
		private WK.Windows.Forms.Validators.RequiredFieldValidator codigoRequiredFieldValidator;
		private Command arquivoImportarCommand;
		private Command arquivoExportarCommand;
        private MenuItem menuItem1;
        private MenuItem arquivoImportarMenuItem;
        private MenuItem arquivoExportarMenuItem;

		/// <summary>
		/// Yields null when Editor holds any other type; ProximoCodigo, AtualizaGrid and the
		/// validating handler dereference it without a check.
		/// </summary>
		public PisoEstadualRegistroEditor PisoEstadualEditor { get { return this.Editor as PisoEstadualRegistroEditor;} }

		public MainForm()
		{
			// The editor is assigned before InitializeComponent and WKInitializeForm, because
			// WKInitializeForm casts Editor and subscribes to its events.
			PisoEstadualRegistroEditor registroEditor = new PisoEstadualRegistroEditor();
			this.Editor = registroEditor;
			InitializeComponent();
			WKInitializeForm();
		}

		public override bool PossuiPermissao()
		{
			// Either the inclusion permission or the search permission on the open company is
			// enough to use the form.
			return
				this.PodeIncluirRegistros() ||
				RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual,new PermissaoAcesso(Modulo.DFP, TipoPermissaoFolha.PisosEstaduais_Pesquisar));
		}

		public override bool PodeIncluirRegistros()
		{
			return
				RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual,new PermissaoAcesso(Modulo.DFP, TipoPermissaoFolha.PisosEstaduais_Incluir));
		}

		/// <summary>
		/// Must run after InitializeComponent, since it reads the designer-created menu items, grid
		/// and toolbar.
		/// </summary>
		private void WKInitializeForm()
		{
			((RadarRegistroEditor) Editor).StatusBar=radarStatusBar;
			wkGrid.Editor = Editor;
			Editor.MostraRegistros += new RegistroEventHandler(OnMostraRegistros);
			Editor.RecuperaRegistros += new RegistroEventHandler(OnRecuperaRegistros);
			Editor.RegistrosExcluidos += new RegistroEventHandler(OnRegistrosExcluidos);
			radarCommandList.Grid = wkGrid;
			radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
			radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
			radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
			radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
			radarCommandList.SetCommand(acaoLabel, radarCommandList.AlteracaoConsultaCommand);
			radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
			radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);
			radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
			radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
			radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
			radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
			radarCommandList.SetCommand(ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand);
			radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand);
			// Gets an empty command because its submenu is rebuilt by
			// exibirConfigurarListaMenuItem_Select each time it opens.
			radarCommandList.SetCommand(exibirConfigurarListaMenuItem, radarCommandList.EmptyCommand);
			radarCommandList.SetCommand(filtroMenuItem, radarCommandList.FiltroCommand);
			ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;
			radarToolBar.SobreToolBarButton.Visible = false;
			radarToolBar.FiltroToolBarButton.Visible = false;
			radarToolBar.LocalizarToolBarButton.Visible = false;
			filtroMenuItem.Visible=false;
			// The window resets and reloads each time a company is initialized.
			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
		}

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			// Clearing first puts the editor into inclusion mode before the class control and grid
			// are refreshed.
			LimpaCampos();
			classeUserControl.OnInclusao();
			AtualizaGrid();
			SetFocusInPrimeiroControle();
		}

		private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
		{
			LimpaCampos();
		}

		private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
		{
			// Only the first entry of e.Registros is read; a record that is not a PisoEstadual is
			// left untouched.
			PisoEstadual pisoEstadual = e.Registros[0].Editado as PisoEstadual;
			if (pisoEstadual==null)
				return;
			formDataBinder.Recupera(pisoEstadual);
			// Runs after the binder has copied the text fields, so the record also carries the
			// rows from the class control.
			pisoEstadual.SetClasses(classeUserControl.GetClasses());
		}

		private ushort ProximoCodigo()
		{
			// With no company open the result is 0, which codigoTextBox would then display.
			if (RadarInstance.TemEmpresaAberta)
				return 	PisoEstadualEditor.PisoEstadualBiz.SugereNovoCodigo();
			else 
				return 0;
		}

		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			PisoEstadual pisoEstadual = e.Registros[0].Editado as PisoEstadual;
			if (pisoEstadual == null)
				return;
			// In both modes OK is enabled only with inclusion permission.
			okButton.Enabled = this.PodeIncluirRegistros();
			// Both boxes are rebound on every display because okButton_Click strips the binding
			// from one of them before saving.
			formDataBinder.SetBindProperty(codigoTextBox,"Codigo");
			formDataBinder.SetBindProperty(novoCodigoTextBox,"Codigo");
			formDataBinder.Mostra(pisoEstadual);
			// Inclusion edits the code directly; alteration locks it and takes any new value in
			// novoCodigoTextBox.
			codigoTextBox.Enabled=Editor.EmInclusao;
			novoCodigoTextBox.Enabled=!Editor.EmInclusao;
			if (Editor.EmInclusao) 
			{
				// A new record shows Codigo 0 as "0" (or nothing), so the box is filled with the
				// code from SugereNovoCodigo instead.
				if (codigoTextBox.Text == "0" || codigoTextBox.Text == String.Empty)
				{
					codigoTextBox.Text = ProximoCodigo().ToString();
				}
				SetFocusInPrimeiroControle();
			}
			classeUserControl.SetDataSource(pisoEstadual);
			classeUserControl.OnInclusao();
		}

		/// <summary>
		/// Nothing happens while a required field (code or description) is empty.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			if (formValidator.IsValid)
			{
				this.Cursor = Cursors.WaitCursor;
				try
				{
					// In inclusion only codigoTextBox feeds Codigo; in alteration codigoTextBox is
					// unbound, so the value typed in novoCodigoTextBox becomes the record's
					// Codigo. This must happen before Recupera reads the fields.
					if (Editor.EmInclusao)
					{
						formDataBinder.SetBindProperty(novoCodigoTextBox,"");
					}
					else
					{
						formDataBinder.SetBindProperty(codigoTextBox,"");
					}
					// Recupera comes before Grava; OnRecuperaRegistros is the handler here that
					// copies fields and classes into the record.
					Editor.Recupera();

					Editor.Grava();
					LimpaCampos();
				}
				finally
				{
					// The finally block restores the cursor even when Grava throws.
					this.Cursor = Cursors.Arrow;
				}
			}
		}

		public override void LimpaCampos()
		{
			base.LimpaCampos();
			// After the base clears the fields, the editor is put back into inclusion mode, so the
			// next display is a blank new record.
			Editor.OnInclusao();
		}

		private void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
		{
			PisoEstadual pisoEstadual = e.DataSource as PisoEstadual;
			// Only the code and description columns are filled; any other column keeps its default
			// text.
			if (e.Column == this.codigoGridColumn)
			{
				e.Style.Text = pisoEstadual.Codigo.ToString();
			}
			else if (e.Column == this.descricaoGridColumn)
			{
				e.Style.Text = pisoEstadual.Descricao;
			}
		}

		private void AtualizaGrid()
		{
			this.Cursor = Cursors.WaitCursor;
			// BeginUpdate and EndUpdate bracket the reload so the grid repaints once rather than
			// once per row.
			wkGrid.GridControl.BeginUpdate();
			PisoEstadualEditor.AtualizaRegistros();
			wkGrid.Reload();
			wkGrid.GridControl.EndUpdate();
			this.Cursor = Cursors.Arrow;
		}

		private void cancelarButton_Click(object sender, System.EventArgs e)
		{
			// Ends the whole application rather than just clearing the form.
			Application.Exit();
		}


		private void exibirConfigurarListaMenuItem_Select(object sender, System.EventArgs e)
		{
			// Clearing first removes the placeholder item (which lets the entry open as a submenu)
			// and the entries from the previous opening, so items do not pile up.
			exibirConfigurarListaMenuItem.MenuItems.Clear();
			wkGrid.AdicionaMenuConfiguracao(exibirConfigurarListaMenuItem);
			radarCommandList.SetCommandsGrid(exibirConfigurarListaMenuItem.MenuItems);
		}

		private void codigoTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Acts only while entering a new record with the code field editable; in alteration
			// the field is disabled and the check is skipped.
			if (RadarInstance.TemEmpresaAberta && Editor.EmInclusao && codigoTextBox.Enabled) 
			{
				ushort codigo = Conversao.ParaUshort(codigoTextBox.Text);
				// A code of 0 is never looked up. For example, typing 5 when record 5 exists loads
				// it into the editor, replacing the blank new record.
				if (codigo > 0) 
				{
					PisoEstadual pisoEstadual = PisoEstadualEditor.PisoEstadualBiz.Existe(codigo);
					if (pisoEstadual != null) 
					{
						Editor.EditaRegistros(new PisoEstadual[] {pisoEstadual}, true);
					}
				}
			}
		}

		private void arquivoImportarCommand_CommandExecute(object sender, System.EventArgs e)
		{
			using (RadarImportacaoForm form = new RadarImportacaoForm())
			{
				form.Modulo = Modulo.Empresa;
				form.Funcao = "PisoEstadualImp";
				form.ImportacaoType = typeof(ImportacaoPisosEstaduais);
				form.Controle = this;
				form.Text = "Importação de Pisos Estaduais";
				form.ShowDialog(FindForm());
				// The whole application is refreshed only when the dialog reports imported
				// records; a cancelled import changes nothing.
				if (form.ImportouRegistros)
				{
					RadarWinApp.Current.Atualiza();
				}
			}
		}

		private void arquivoExportarCommand_CommandExecute(object sender, System.EventArgs e)
		{
			using (RadarExportacaoForm form = new RadarExportacaoForm())
			{
				// Uses the same Empresa module as import, with its own function name and no import
				// type.
				form.Modulo = Modulo.Empresa;
				form.Funcao = "PisoEstadualExp";
				form.Controle = this;
				form.Text = "Exportação de Pisos Estaduais";
				form.ShowDialog(FindForm());
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Called whether or not disposing is true, so the base form always releases its own
			// resources.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.editarMenuItem = new System.Windows.Forms.MenuItem();
            this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.MenuItem();
            this.filtroMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.wkGrid = new WK.Windows.Forms.WKGrid();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.descricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.horzSplitter = new System.Windows.Forms.Splitter();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.okButton = new WK.Windows.Forms.WKButton();
            this.cancelarButton = new WK.Windows.Forms.WKButton();
            this.descricaoTextBox = new System.Windows.Forms.TextBox();
            this.codigoLabel = new System.Windows.Forms.Label();
            this.novoCodigoLabel = new System.Windows.Forms.Label();
            this.novoCodigoTextBox = new WK.Windows.Forms.WKTextBox();
            this.codigoTextBox = new WK.Windows.Forms.WKTextBox();
            this.classeUserControl = new DFPiso.ClasseUserControl();
            this.competenciaGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.valorGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.descricaoClasseGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.cbosClasseGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.dataPanel = new System.Windows.Forms.Panel();
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.codigoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.descricaoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.arquivoExportarMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoImportarMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoImportarCommand = new WK.Windows.Forms.Command(this.components);
            this.arquivoExportarCommand = new WK.Windows.Forms.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoMenuItem,
            this.editarMenuItem,
            this.exibirMenuItem,
            this.ajudaMenuItem});
            this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
            this.arquivoMenuItem.Index = 0;
            this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.menuItem1,
            this.arquivoImportarMenuItem,
            this.arquivoExportarMenuItem,
            this.toolStripMenuItem2,
            this.arquivoSairMenuItem});
            this.arquivoMenuItem.Text = "&Arquivo";
            this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, null);
            this.arquivoAbrirEmpresaMenuItem.Index = 0;
            this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
            this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, null);
            this.arquivoFecharEmpresaMenuItem.Index = 1;
            this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
            this.radarCommandList.SetCommand(this.toolStripMenuItem2, null);
            this.toolStripMenuItem2.Index = 5;
            this.toolStripMenuItem2.Text = "-";
            this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
            this.arquivoSairMenuItem.Index = 6;
            this.arquivoSairMenuItem.Text = "&Sair";
            this.radarCommandList.SetCommand(this.editarMenuItem, null);
            this.editarMenuItem.Index = 1;
            this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.editarIncluirMenuItem,
            this.editarExcluirMenuItem,
            this.editarLimparMenuItem});
            this.editarMenuItem.Text = "&Editar";
            this.radarCommandList.SetCommand(this.editarIncluirMenuItem, null);
            this.editarIncluirMenuItem.Index = 0;
            this.editarIncluirMenuItem.Text = "&Incluir";
            this.radarCommandList.SetCommand(this.editarExcluirMenuItem, null);
            this.editarExcluirMenuItem.Index = 1;
            this.editarExcluirMenuItem.Text = "&Excluir";
            this.radarCommandList.SetCommand(this.editarLimparMenuItem, null);
            this.editarLimparMenuItem.Index = 2;
            this.editarLimparMenuItem.Text = "&Limpar";
            this.radarCommandList.SetCommand(this.exibirMenuItem, null);
            this.exibirMenuItem.Index = 2;
            this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirBarraStatusMenuItem,
            this.exibirBarraFerramentasMenuItem,
            this.toolStripMenuItem3,
            this.exibirAtualizarMenuItem,
            this.toolStripMenuItem4,
            this.filtroMenuItem,
            this.exibirConfigurarListaMenuItem});
            this.exibirMenuItem.Text = "E&xibir";
            this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, null);
            this.exibirBarraStatusMenuItem.Index = 0;
            this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
            this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, null);
            this.exibirBarraFerramentasMenuItem.Index = 1;
            this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
            this.radarCommandList.SetCommand(this.toolStripMenuItem3, null);
            this.toolStripMenuItem3.Index = 2;
            this.toolStripMenuItem3.Text = "-";
            this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, null);
            this.exibirAtualizarMenuItem.Index = 3;
            this.exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.exibirAtualizarMenuItem.Text = "&Atualizar";
            this.radarCommandList.SetCommand(this.toolStripMenuItem4, null);
            this.toolStripMenuItem4.Index = 4;
            this.toolStripMenuItem4.Text = "-";
            this.radarCommandList.SetCommand(this.filtroMenuItem, null);
            this.filtroMenuItem.Index = 5;
            this.filtroMenuItem.Text = "F&iltro";
            this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, null);
            this.exibirConfigurarListaMenuItem.Index = 6;
            this.exibirConfigurarListaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirConfigurarListaPlaceHolderMenuItem});
            this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
            this.exibirConfigurarListaMenuItem.Select += new System.EventHandler(this.exibirConfigurarListaMenuItem_Select);
            this.radarCommandList.SetCommand(this.exibirConfigurarListaPlaceHolderMenuItem, null);
            this.exibirConfigurarListaPlaceHolderMenuItem.Index = 0;
            this.exibirConfigurarListaPlaceHolderMenuItem.Text = " ";
            this.radarCommandList.SetCommand(this.ajudaMenuItem, null);
            this.ajudaMenuItem.Index = 3;
            this.ajudaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ajudaAjudaRadarMenuItem,
            this.ajudaConteudoIndiceMenuItem,
            this.toolStripMenuItem5,
            this.ajudaSobreMenuItem});
            this.ajudaMenuItem.Text = "Aj&uda";
            this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, null);
            this.ajudaAjudaRadarMenuItem.Index = 0;
            this.ajudaAjudaRadarMenuItem.Text = "&Ajuda do Radar";
            this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, null);
            this.ajudaConteudoIndiceMenuItem.Index = 1;
            this.ajudaConteudoIndiceMenuItem.Text = "&Conteúdo e Índice";
            this.radarCommandList.SetCommand(this.toolStripMenuItem5, null);
            this.toolStripMenuItem5.Index = 2;
            this.toolStripMenuItem5.Text = "-";
            this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, null);
            this.ajudaSobreMenuItem.Index = 3;
            this.ajudaSobreMenuItem.Text = "&Sobre";
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.radarToolBar, null);
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(903, 27);
            this.radarToolBar.TabIndex = 2;
            // 
            // radarCommandList
            // 
            this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
            this.arquivoImportarCommand,
            this.arquivoExportarCommand});
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // radarStatusBar
            // 
            this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.ExibirFiltro = false;
            this.radarStatusBar.Location = new System.Drawing.Point(0, 887);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(903, 22);
            this.radarStatusBar.TabIndex = 4;
            this.radarStatusBar.Text = "radarStatusBar";
            // 
            // wkGrid
            // 
            this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.wkGrid, null);
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.descricaoGridColumn});
            this.radarCommandList.SetCommand(this.wkGrid, null);
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkGrid.Location = new System.Drawing.Point(0, 27);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(903, 150);
            this.wkGrid.TabIndex = 1;
            this.wkGrid.TabStop = false;
            this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.MappingName = null;
            this.codigoGridColumn.Text = "Código";
            // 
            // descricaoGridColumn
            // 
            this.descricaoGridColumn.DefaultWidth = 450;
            this.descricaoGridColumn.MappingName = null;
            this.descricaoGridColumn.Text = "Descrição";
            // 
            // horzSplitter
            // 
            this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.horzSplitter, null);
            this.radarCommandList.SetCommand(this.horzSplitter, null);
            this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.horzSplitter.Location = new System.Drawing.Point(0, 177);
            this.horzSplitter.Name = "horzSplitter";
            this.horzSplitter.Size = new System.Drawing.Size(903, 3);
            this.horzSplitter.TabIndex = 2;
            this.horzSplitter.TabStop = false;
            // 
            // acaoLabel
            // 
            this.acaoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.acaoLabel, null);
            this.radarCommandList.SetCommand(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(12, 8);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(47, 13);
            this.acaoLabel.TabIndex = 0;
            this.acaoLabel.Text = "Inclusão";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label2, null);
            this.radarCommandList.SetCommand(this.label2, null);
            this.label2.Location = new System.Drawing.Point(12, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Descrição:";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(740, 678);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 8;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(821, 678);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 9;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.UseVisualStyleBackColor = true;
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // descricaoTextBox
            // 
            this.descricaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descricaoTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.descricaoTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.descricaoTextBox, "Descricao");
            this.radarCommandList.SetCommand(this.descricaoTextBox, null);
            this.descricaoTextBox.Location = new System.Drawing.Point(76, 61);
            this.descricaoTextBox.MaxLength = 200;
            this.descricaoTextBox.Name = "descricaoTextBox";
            this.descricaoTextBox.Size = new System.Drawing.Size(820, 20);
            this.descricaoTextBox.TabIndex = 6;
            // 
            // codigoLabel
            // 
            this.codigoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.codigoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.codigoLabel, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.codigoLabel, null);
            this.radarCommandList.SetCommand(this.codigoLabel, null);
            this.codigoLabel.Location = new System.Drawing.Point(12, 40);
            this.codigoLabel.Name = "codigoLabel";
            this.codigoLabel.Size = new System.Drawing.Size(43, 13);
            this.codigoLabel.TabIndex = 1;
            this.codigoLabel.Text = "Código:";
            // 
            // novoCodigoLabel
            // 
            this.novoCodigoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.novoCodigoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.novoCodigoLabel, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.novoCodigoLabel, null);
            this.radarCommandList.SetCommand(this.novoCodigoLabel, null);
            this.novoCodigoLabel.Location = new System.Drawing.Point(155, 40);
            this.novoCodigoLabel.Name = "novoCodigoLabel";
            this.novoCodigoLabel.Size = new System.Drawing.Size(72, 13);
            this.novoCodigoLabel.TabIndex = 3;
            this.novoCodigoLabel.Text = "Novo Código:";
            // 
            // novoCodigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.novoCodigoTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.novoCodigoTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.novoCodigoTextBox, null);
            this.radarCommandList.SetCommand(this.novoCodigoTextBox, null);
            this.novoCodigoTextBox.Location = new System.Drawing.Point(250, 33);
            this.novoCodigoTextBox.MaxLength = 20;
            this.novoCodigoTextBox.Name = "novoCodigoTextBox";
            this.novoCodigoTextBox.Numerico = true;
            this.novoCodigoTextBox.Size = new System.Drawing.Size(56, 20);
            this.novoCodigoTextBox.TabIndex = 4;
            // 
            // codigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.codigoTextBox, null);
            this.codigoTextBox.Location = new System.Drawing.Point(76, 33);
            this.codigoTextBox.MaxLength = 20;
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.Numerico = true;
            this.codigoTextBox.Size = new System.Drawing.Size(56, 20);
            this.codigoTextBox.TabIndex = 2;
            this.codigoTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.codigoTextBox_Validating);
            // 
            // classeUserControl
            // 
            this.classeUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.classeUserControl, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.classeUserControl, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.classeUserControl, null);
            this.radarCommandList.SetCommand(this.classeUserControl, null);
            this.classeUserControl.Location = new System.Drawing.Point(3, 94);
            this.classeUserControl.Name = "classeUserControl";
            this.classeUserControl.Size = new System.Drawing.Size(897, 576);
            this.classeUserControl.TabIndex = 7;
            // 
            // competenciaGridColumn
            // 
            this.competenciaGridColumn.DefaultWidth = 120;
            this.competenciaGridColumn.MappingName = null;
            this.competenciaGridColumn.Text = "Competência";
            // 
            // valorGridColumn
            // 
            this.valorGridColumn.DefaultWidth = 120;
            this.valorGridColumn.MappingName = null;
            this.valorGridColumn.Text = "Valor";
            // 
            // descricaoClasseGridColumn
            // 
            this.descricaoClasseGridColumn.DefaultWidth = 300;
            this.descricaoClasseGridColumn.MappingName = "Descricao";
            this.descricaoClasseGridColumn.Text = "Descrição";
            // 
            // cbosClasseGridColumn
            // 
            this.cbosClasseGridColumn.DefaultWidth = 350;
            this.cbosClasseGridColumn.MappingName = null;
            this.cbosClasseGridColumn.Text = "CBOs";
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.codigoLabel);
            this.dataPanel.Controls.Add(this.novoCodigoLabel);
            this.dataPanel.Controls.Add(this.novoCodigoTextBox);
            this.dataPanel.Controls.Add(this.codigoTextBox);
            this.dataPanel.Controls.Add(this.classeUserControl);
            this.dataPanel.Controls.Add(this.descricaoTextBox);
            this.dataPanel.Controls.Add(this.cancelarButton);
            this.dataPanel.Controls.Add(this.okButton);
            this.dataPanel.Controls.Add(this.label2);
            this.dataPanel.Controls.Add(this.acaoLabel);
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Location = new System.Drawing.Point(0, 180);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(903, 729);
            this.dataPanel.TabIndex = 0;
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.codigoRequiredFieldValidator,
            this.descricaoRequiredFieldValidator});
            // 
            // codigoRequiredFieldValidator
            // 
            this.codigoRequiredFieldValidator.ControlToValidate = this.codigoTextBox;
            this.codigoRequiredFieldValidator.CustomMessage = false;
            this.codigoRequiredFieldValidator.Enabled = true;
            this.codigoRequiredFieldValidator.ErrorMessage = "O código deve ser informado.";
            // 
            // descricaoRequiredFieldValidator
            // 
            this.descricaoRequiredFieldValidator.ControlToValidate = this.descricaoTextBox;
            this.descricaoRequiredFieldValidator.CustomMessage = false;
            this.descricaoRequiredFieldValidator.Enabled = true;
            this.descricaoRequiredFieldValidator.ErrorMessage = "A descrição deve ser informada.";
            // 
            // menuItem1
            // 
            this.radarCommandList.SetCommand(this.menuItem1, null);
            this.menuItem1.Index = 2;
            this.menuItem1.Text = "-";
            // 
            // arquivoExportarMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoExportarMenuItem, this.arquivoExportarCommand);
            this.arquivoExportarMenuItem.Index = 4;
            this.arquivoExportarMenuItem.Text = "Exportar...";
            // 
            // arquivoImportarMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoImportarMenuItem, this.arquivoImportarCommand);
            this.arquivoImportarMenuItem.Index = 3;
            this.arquivoImportarMenuItem.Text = "Importar...";
            // 
            // arquivoImportarCommand
            // 
            this.arquivoImportarCommand.Description = "Importar pisos estaduais";
            this.arquivoImportarCommand.ToolTipText = "Importar pisos estaduais";
            this.arquivoImportarCommand.UpdateOnly = false;
            this.arquivoImportarCommand.CommandExecute += new System.EventHandler(this.arquivoImportarCommand_CommandExecute);
            // 
            // arquivoExportarCommand
            // 
            this.arquivoExportarCommand.Description = "Exportar pisos estaduais";
            this.arquivoExportarCommand.ToolTipText = "Exportar pisos estaduais";
            this.arquivoExportarCommand.UpdateOnly = false;
            this.arquivoExportarCommand.CommandExecute += new System.EventHandler(this.arquivoExportarCommand_CommandExecute);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this, null);
            this.ClientSize = new System.Drawing.Size(903, 909);
            this.radarCommandList.SetCommand(this, null);
            this.Controls.Add(this.radarStatusBar);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.horzSplitter);
            this.Controls.Add(this.wkGrid);
            this.Controls.Add(this.radarToolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.Text = "MainForm";
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
    }
}
