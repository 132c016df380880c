/*
 * Provides a Windows Forms window for viewing and entering index records, each a competência
 * (month/year) with a six-decimal value, for the company currently open. An
 * `IndiceFGTSRegistroEditor` drives the data: the form subscribes to its events, shows records
 * through `formDataBinder` and copies edited values back into the record before saving. When a
 * company finishes initializing, the form refreshes government tables, switches the editor to
 * inclusion mode, loads the indexes and fills the competência tree. Picking the tree root, a year
 * or a single competência reloads the grid for that selection. Menu items and toolbar buttons run
 * shared commands through `radarCommandList`, and a custom command opens the index import dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using WK;
using WK.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;
using WK.Radar;
using WK.Radar.Windows;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Windows.Importacao;
using WK.Radar.Folha.Objetos;

using Syncfusion.Windows.Forms;

namespace FPIndiceFGTS
{
	public class MainForm : RadarMainForm
	{
		private IndiceFGTSRegistroEditor registroEditor;
		/// <summary>
		/// Creates the editor on first access and returns the same instance afterwards, so the
		/// form, the grid and the event handlers all share one editor.
		/// </summary>
		private IndiceFGTSRegistroEditor IndiceFGTSRegistroEditor => registroEditor ?? (registroEditor = new IndiceFGTSRegistroEditor());
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem arquivoMenuItem;
		private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem arquivoImportarMenuItem;
		private System.Windows.Forms.MenuItem arquivoExportarMenuItem;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem arquivoImpirmirMenuItem;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem arquivoSairMenuItem;
		private System.Windows.Forms.MenuItem editarMenuItem;
		private System.Windows.Forms.MenuItem editarIncluirMenuItem;
		private System.Windows.Forms.MenuItem editarExcluirMenuItem;
		private System.Windows.Forms.MenuItem editarLimparMenuItem;
		private System.Windows.Forms.MenuItem exibirMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem exibirFiltroMenuItem;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem exibirEventoseSocialMenuItem;
		private System.Windows.Forms.MenuItem ajudaMenuItem;
		private System.Windows.Forms.MenuItem ajudaAjudaRadarMenuItem;
		private System.Windows.Forms.MenuItem ajudaConteudoIndiceMenuItem;
		private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
		private WK.Radar.Windows.RadarCommandList radarCommandList;
		private WK.Radar.Windows.RadarToolBar radarToolBar;
		private WK.Radar.Windows.RadarStatusBar radarStatusBar;
		private WK.Windows.Forms.FormDataBinder formDataBinder;
		private WK.Windows.Forms.Validators.FormValidator formValidator;
		private System.Windows.Forms.Panel treePanel;
		private WK.Windows.Forms.WKTreeView indiceTreeView;
		private WK.Windows.Forms.WKPanel wkPanel;
		private System.Windows.Forms.Button cancelarButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Label acaoLabel;
		private WK.Windows.Forms.WKGrid indiceGrid;
		private WK.Windows.Forms.WKGridColumn competenciaColumn;
		private WK.Windows.Forms.WKGridColumn valorColumn;
		private WK.Windows.Forms.WKSplitter vertSplitter;
		private System.Windows.Forms.Label valorLabel;
		private System.Windows.Forms.Label competenciaLabel;
		private WK.Windows.Forms.WKValorTextBox valorTextBox;
		private WK.Windows.Forms.WKSplitter horzSplitter;
		private WK.Radar.Windows.CompetenciaTreeView competenciaTreeView;
		private WK.Windows.Forms.Validators.RequiredFieldValidator competenciaRequiredFieldValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator valorRequiredFieldValidator;
		private WK.Windows.Forms.DataTextBox competenciaTextBox;
		private WK.Windows.Forms.Command importacaoCommand;

		/// <summary>
		/// Inclusion needs an open company and the `Parametros` permission of the `FolhaPonto`
		/// module; with no company the `&amp;&amp;` stops before the permission query runs.
		/// </summary>
		public override bool PodeIncluirRegistros()
		{
			return WK.Radar.RadarInstance.EmpresaAtual != null
				&& WK.Radar.RadarPermissao.PossuiPermissao(
					WK.Radar.RadarInstance.EmpresaAtual,
					new WK.Radar.PermissaoAcesso(WK.Radar.Modulo.FolhaPonto, TipoPermissaoFolha.Parametros));
		}

		public MainForm()
		{
			// The designer controls must exist before `WKInitializeForm`, which wires them to the
			// editor and to commands.
			InitializeComponent();

			this.WKInitializeForm();

			indiceGrid.GridControl.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
		}

		/// <summary>
		/// Short-circuits to true when inclusion is allowed; otherwise it asks for the same module
		/// permission directly for the current company.
		/// </summary>
		public override bool PossuiPermissao()
		{
			return this.PodeIncluirRegistros()
				|| WK.Radar.RadarPermissao.PossuiPermissao(
					WK.Radar.RadarInstance.EmpresaAtual,
					new WK.Radar.PermissaoAcesso(WK.Radar.Modulo.FolhaPonto, TipoPermissaoFolha.Parametros));
		}

		private void WKInitializeForm()
		{
			// The editor is assigned before the grid and the event subscriptions use
			// `this.Editor`.
			this.Editor = this.IndiceFGTSRegistroEditor;
			((IndiceFGTSRegistroEditor)this.Editor).StatusBar = this.radarStatusBar;
			this.indiceGrid.Editor = this.Editor;
			this.Editor.MostraRegistros += OnMostraRegistros;
			this.Editor.RecuperaRegistros += OnRecuperaRegistros;
			this.Editor.RegistrosGravados += OnRegistrosGravados;

			// These bindings replace the null commands set for the same items in
			// `InitializeComponent`.
			this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, this.radarCommandList.AbreEmpresaCommand);
			this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, this.radarCommandList.FechaEmpresaCommand);
			this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, this.radarCommandList.AtualizarCommand);
			// Binds the mode label, whose designer text is "Inclusão", to the command that
			// switches between editing and viewing.
			this.radarCommandList.SetCommand(this.acaoLabel, this.radarCommandList.AlteracaoConsultaCommand);
			this.radarCommandList.SetCommand(this.editarIncluirMenuItem, this.radarCommandList.IncluirCommand);
			this.radarCommandList.SetCommand(this.editarExcluirMenuItem, this.radarCommandList.ExcluirCommand);
			this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, this.radarCommandList.ExibirBarraStatusCommand);
			this.radarCommandList.SetCommand(this.editarLimparMenuItem, this.radarCommandList.LimparCommand);
			this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, this.radarCommandList.SobreCommand);
			this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, this.radarCommandList.AjudaDoRadarCommand);
			this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, this.radarCommandList.ConteudoEIndiceCommand);

			this.radarCommandList.SetCommand(this.exibirFiltroMenuItem, this.radarCommandList.FiltroCommand);
			this.radarCommandList.SetCommand(this.arquivoSairMenuItem, this.radarCommandList.SairCommand);

			this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, this.radarCommandList.ExibirBarraFerramentasCommand);

			this.ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;

			// Hides toolbar buttons for actions this window does not offer. The Excluir and Filtro
			// menu items are also hidden in the designer.
			this.radarToolBar.LocalizarToolBarButton.Visible = false;
			this.radarToolBar.ImprimirToolBarButton.Visible = false;
			this.radarToolBar.SobreToolBarButton.Visible = false;
			this.radarToolBar.ExcluirToolBarButton.Visible = false;
			this.radarToolBar.FiltroToolBarButton.Visible = false;

			this.radarCommandList.Grid = this.indiceGrid;

			// This is a static event, so `Dispose` removes the handler again. Without that, the
			// static event would keep a reference to a closed form.
			RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
		}

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			TabelaGovernoBiz.AtualizarTabelaGoverno();

			// Enters inclusion mode before loading, so the form starts with an empty entry.
			this.Editor.OnInclusao();

			// Loads with `MesAno(DateTime.MinValue)` before the tree exists, and the grid is
			// reloaded only after the tree has been filled.
			this.IndiceFGTSRegistroEditor.MostraIndicesFGTS(new WK.MesAno(DateTime.MinValue));
			this.PopulateTree();
			this.indiceGrid.Reload();
		}

		private void PopulateTree()
		{
			// Sets the visible competência range from the blocking period's start and end, in
			// ascending order. Expanding `Nodes[0]` assumes `SetPeriod` created at least one node.
			PeriodoMovimentacaoBloqueio movimentacaoBloqueio = this.IndiceFGTSRegistroEditor.IndiceFGTSBiz.LePeriodoMovimentacaoBloqueio();

			this.competenciaTreeView.Ordenacao = WK.TipoOrdenacao.Crescente;
			this.competenciaTreeView.SetPeriodo(movimentacaoBloqueio.CompetenciaInicioVisualizacao, movimentacaoBloqueio.CompetenciaTerminoVisualizacao);
			this.competenciaTreeView.Nodes[0].Expand();

			this.competenciaTreeView.PeriodosEmpresarial = this.IndiceFGTSRegistroEditor.IndiceFGTSBiz.GetPeriodosEmpresarial();
		}

		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			// In inclusion mode the grid selection is cleared and focus moves to the first field,
			// so a new entry does not look tied to a previously selected row.
			this.formDataBinder.Mostra(e.Registros);

			if (this.Editor.EmInclusao)
			{
				this.indiceGrid.Selections.Clear();
				this.SetFocusInPrimeiroControle();
			}
		}

		private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
		{
			// Only the first record is used. The binder writes the bound controls into it, with
			// `competenciaTextBox` mapped to "Competencia" and `valorTextBox` to "Valor".
			IndiceFGTS indiceFGTS = (IndiceFGTS)e.Registros[0].Editado;
			this.formDataBinder.Recupera(indiceFGTS);
		}

		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			// Any exception from `OnInclusao` is swallowed, and `finally` restores the cursor on
			// both paths.
			this.Cursor = Cursors.WaitCursor;
			try
			{
				this.Editor.OnInclusao();
			}
			catch (Exception)
			{
				return;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void competenciaTreeView_SelecionouAno(object sender, AnoSelecionadoEventArgs e)
		{
			// Clears the entry fields, then wraps the load and reload in `BeginUpdate`/`EndUpdate`
			// so the grid redraws once.
			this.LimpaCampos();

			this.indiceGrid.GridControl.BeginUpdate();
			this.IndiceFGTSRegistroEditor.MostraIndicesFGTS(e.Ano);
			this.indiceGrid.Reload();
			this.indiceGrid.GridControl.EndUpdate();
		}

		private void competenciaTreeView_SelecionouElementoRaiz(object sender, TreeViewEventArgs e)
		{
			this.LimpaCampos();

			this.indiceGrid.GridControl.BeginUpdate();
			// The root node loads with 0 instead of a year or competência.
			this.IndiceFGTSRegistroEditor.MostraIndicesFGTS(0);
			this.indiceGrid.Reload();
			this.indiceGrid.GridControl.EndUpdate();
		}

		private void competenciaTreeView_SelecionouCompetencia(object sender, CompetenciaTreeViewEventArgs e)
		{
			// Unlike the year and root handlers, this one leaves the entry fields untouched.
			this.indiceGrid.GridControl.BeginUpdate();
			this.IndiceFGTSRegistroEditor.MostraIndicesFGTS(e.Competencia.ParaMesAno());
			this.indiceGrid.Reload();
			this.indiceGrid.GridControl.EndUpdate();
		}

		#region Eventos de Controles

		private void OnSair(object sender, EventArgs e)
		{
			// Both the Sair menu item and the Cancelar button call this handler, which ends the
			// whole application rather than closing only this form.
			System.Windows.Forms.Application.Exit();
		}

		#endregion

		#region Botões

		private void okButton_Click(object sender, EventArgs e)
		{
			// Runs only when both required-field validators pass. `Recupera` must copy the fields
			// into the record before `Grava` saves it, and `OnInclusao` then resets the form for
			// the next entry. If `Grava` throws, the reset is skipped and the exception propagates
			// after the cursor is restored.
			if (this.formValidator.IsValid)
			{
				this.Cursor = Cursors.WaitCursor;
				try
				{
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
		#endregion

		private void importacaoCommand_CommandExecute(object sender, EventArgs e)
		{
			// The `using` block disposes the modal dialog after it closes. The whole application
			// refreshes only when the dialog reports that records were imported.
			using (WK.Radar.Windows.RadarImportacaoForm form = new WK.Radar.Windows.RadarImportacaoForm())
			{
				form.Modulo = WK.Radar.Modulo.FolhaPonto;
				form.Funcao = "IndiceFGTSImp";
				form.ImportacaoType = typeof(WK.Radar.Folha.Windows.Importacao.ImportacaoIndiceFGTS);
				form.Controle = this;
				form.Text = "Importação de índices";

				form.ShowDialog(this.FindForm());
				if (form.ImportouRegistros)
				{
					WK.Radar.Windows.RadarWinApp.Current.Atualiza();
				}
			}
		}

		private void indiceGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
		{
			// `valorColumn` has no `MappingName`, so its text comes only from this handler. It
			// formats `Valor` with 6 decimals, matching `valorTextBox.CasasDecimais`. Rows that
			// are not `IndiceFGTS` and all other columns keep their default style.
			IndiceFGTS indice = e.DataSource as IndiceFGTS;
			if (indice != null)
			{
				if (e.Column == this.valorColumn)
				{
					e.Style.Text = StringHelper.FormatDecimalToString(indice.Valor, 6);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Removes the static-event handler before the container's components are disposed.
			if (disposing)
				RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the menus, the grid columns, the tree and the entry panel, and the bindings and
		/// validators that `Mostra`, `Recupera` and `IsValid` depend on. Both entry fields are
		/// required by `formValidator`.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.arquivoImportarMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoExportarMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.arquivoImpirmirMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
			this.editarMenuItem = new System.Windows.Forms.MenuItem();
			this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.exibirFiltroMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.exibirEventoseSocialMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
			this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
			this.importacaoCommand = new WK.Windows.Forms.Command(this.components);
			this.indiceGrid = new WK.Windows.Forms.WKGrid();
			this.competenciaColumn = new WK.Windows.Forms.WKGridColumn();
			this.valorColumn = new WK.Windows.Forms.WKGridColumn();
			this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
			this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
			this.indiceTreeView = new WK.Windows.Forms.WKTreeView();
			this.cancelarButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.acaoLabel = new System.Windows.Forms.Label();
			this.vertSplitter = new WK.Windows.Forms.WKSplitter();
			this.competenciaLabel = new System.Windows.Forms.Label();
			this.valorLabel = new System.Windows.Forms.Label();
			this.valorTextBox = new WK.Windows.Forms.WKValorTextBox();
			this.horzSplitter = new WK.Windows.Forms.WKSplitter();
			this.competenciaTreeView = new WK.Radar.Windows.CompetenciaTreeView();
			this.competenciaTextBox = new WK.Windows.Forms.DataTextBox();
			this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
			this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
			this.competenciaRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.valorRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.treePanel = new System.Windows.Forms.Panel();
			this.wkPanel = new WK.Windows.Forms.WKPanel();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.indiceGrid)).BeginInit();
			this.treePanel.SuspendLayout();
			this.wkPanel.SuspendLayout();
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
			this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
			this.arquivoMenuItem.Index = 0;
			this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.arquivoAbrirEmpresaMenuItem,
				this.arquivoFecharEmpresaMenuItem,
				this.menuItem7,
				this.arquivoImportarMenuItem,
				this.arquivoExportarMenuItem,
				this.menuItem8,
				this.arquivoImpirmirMenuItem,
				this.menuItem2,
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
			// menuItem7
			// 
			this.radarCommandList.SetCommand(this.menuItem7, null);
			this.menuItem7.Index = 2;
			this.menuItem7.Text = "-";
			// 
			// arquivoImportarMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoImportarMenuItem, this.importacaoCommand);
			this.arquivoImportarMenuItem.Index = 3;
			this.arquivoImportarMenuItem.Text = "&Importar...";
			// 
			// arquivoExportarMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoExportarMenuItem, null);
			this.arquivoExportarMenuItem.Enabled = false;
			this.arquivoExportarMenuItem.Index = 4;
			this.arquivoExportarMenuItem.Text = "&Exportar...";
			// 
			// menuItem8
			// 
			this.radarCommandList.SetCommand(this.menuItem8, null);
			this.menuItem8.Index = 5;
			this.menuItem8.Text = "-";
			// 
			// arquivoImpirmirMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoImpirmirMenuItem, null);
			this.arquivoImpirmirMenuItem.Index = 6;
			this.arquivoImpirmirMenuItem.Text = "I&mprimir...";
			// 
			// menuItem2
			// 
			this.radarCommandList.SetCommand(this.menuItem2, null);
			this.menuItem2.Index = 7;
			this.menuItem2.Text = "-";
			// 
			// arquivoSairMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
			this.arquivoSairMenuItem.Index = 8;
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
			this.editarExcluirMenuItem.Visible = false;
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
				this.menuItem1,
				this.exibirAtualizarMenuItem,
				this.menuItem3,
				this.exibirFiltroMenuItem,
				this.menuItem4,
				this.exibirEventoseSocialMenuItem});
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
			// menuItem1
			// 
			this.radarCommandList.SetCommand(this.menuItem1, null);
			this.menuItem1.Index = 2;
			this.menuItem1.Text = "-";
			// 
			// exibirAtualizarMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, null);
			this.exibirAtualizarMenuItem.Index = 3;
			this.exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.exibirAtualizarMenuItem.Text = "&Atualizar";
			// 
			// menuItem3
			// 
			this.radarCommandList.SetCommand(this.menuItem3, null);
			this.menuItem3.Index = 4;
			this.menuItem3.Text = "-";
			this.menuItem3.Visible = false;
			// 
			// exibirFiltroMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirFiltroMenuItem, null);
			this.exibirFiltroMenuItem.Index = 5;
			this.exibirFiltroMenuItem.Shortcut = System.Windows.Forms.Shortcut.F9;
			this.exibirFiltroMenuItem.Text = "F&iltro...";
			this.exibirFiltroMenuItem.Visible = false;
			// 
			// menuItem4
			// 
			this.radarCommandList.SetCommand(this.menuItem4, null);
			this.menuItem4.Index = 6;
			this.menuItem4.Text = "-";
			this.menuItem4.Visible = false;
			// 
			// exibirEventoseSocialMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirEventoseSocialMenuItem, null);
			this.exibirEventoseSocialMenuItem.Index = 7;
			this.exibirEventoseSocialMenuItem.Text = "&Eventos eSocial...";
			this.exibirEventoseSocialMenuItem.Visible = false;
			// 
			// ajudaMenuItem
			// 
			this.radarCommandList.SetCommand(this.ajudaMenuItem, null);
			this.ajudaMenuItem.Index = 3;
			this.ajudaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ajudaAjudaRadarMenuItem,
				this.ajudaConteudoIndiceMenuItem,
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
			// ajudaSobreMenuItem
			// 
			this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, null);
			this.ajudaSobreMenuItem.Index = 2;
			this.ajudaSobreMenuItem.Text = "&Sobre";
			// 
			// radarCommandList
			// 
			this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
				this.importacaoCommand});
			this.radarCommandList.Grid = this.indiceGrid;
			this.radarCommandList.StatusBar = this.radarStatusBar;
			this.radarCommandList.ToolBar = this.radarToolBar;
			// 
			// importacaoCommand
			// 
			this.importacaoCommand.Description = "Importar índices";
			this.importacaoCommand.ToolTipText = "Importar índices";
			this.importacaoCommand.UpdateOnly = false;
			this.importacaoCommand.CommandExecute += new System.EventHandler(this.importacaoCommand_CommandExecute);
			// 
			// indiceGrid
			// 
			this.formDataBinder.SetBindActions(this.indiceGrid, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.indiceGrid, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.indiceGrid, null);
			this.indiceGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
				this.competenciaColumn,
				this.valorColumn});
			this.radarCommandList.SetCommand(this.indiceGrid, null);
			this.indiceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.indiceGrid.Location = new System.Drawing.Point(130, 27);
			this.indiceGrid.Name = "indiceGrid";
			this.indiceGrid.Size = new System.Drawing.Size(670, 106);
			this.indiceGrid.TabIndex = 1;
			this.indiceGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.indiceGrid_LoadCellStyle);
			// 
			// competenciaColumn
			// 
			this.competenciaColumn.MappingName = "Competencia";
			this.competenciaColumn.Text = "Competência";
			// 
			// valorColumn
			// 
			this.valorColumn.Text = "Valor";
			// 
			// radarStatusBar
			// 
			this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
			this.radarCommandList.SetCommand(this.radarStatusBar, null);
			this.radarStatusBar.ExibirFiltro = false;
			this.radarStatusBar.Location = new System.Drawing.Point(0, 428);
			this.radarStatusBar.Name = "radarStatusBar";
			this.radarStatusBar.ShowPanels = true;
			this.radarStatusBar.Size = new System.Drawing.Size(800, 22);
			this.radarStatusBar.TabIndex = 1;
			this.radarStatusBar.Text = "radarStatusBar1";
			// 
			// radarToolBar
			// 
			this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.radarToolBar, null);
			this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
			this.radarToolBar.DropDownArrows = true;
			this.radarToolBar.Location = new System.Drawing.Point(0, 0);
			this.radarToolBar.Name = "radarToolBar";
			this.radarToolBar.RadarCommandList = this.radarCommandList;
			this.radarToolBar.ShowToolTips = true;
			this.radarToolBar.Size = new System.Drawing.Size(800, 27);
			this.radarToolBar.TabIndex = 0;
			// 
			// indiceTreeView
			// 
			this.formDataBinder.SetBindActions(this.indiceTreeView, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.indiceTreeView, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.indiceTreeView, null);
			this.radarCommandList.SetCommand(this.indiceTreeView, null);
			this.indiceTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.indiceTreeView.HideSelection = false;
			this.indiceTreeView.Location = new System.Drawing.Point(0, 0);
			this.indiceTreeView.Name = "indiceTreeView";
			this.indiceTreeView.Size = new System.Drawing.Size(126, 397);
			this.indiceTreeView.TabIndex = 2;
			// 
			// cancelarButton
			// 
			this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.cancelarButton, null);
			this.radarCommandList.SetCommand(this.cancelarButton, null);
			this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelarButton.Location = new System.Drawing.Point(588, 265);
			this.cancelarButton.Name = "cancelarButton";
			this.cancelarButton.Size = new System.Drawing.Size(75, 23);
			this.cancelarButton.TabIndex = 8;
			this.cancelarButton.Text = "Cancelar";
			this.cancelarButton.Click += new System.EventHandler(this.OnSair);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.okButton, null);
			this.radarCommandList.SetCommand(this.okButton, null);
			this.okButton.Location = new System.Drawing.Point(507, 265);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 7;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// acaoLabel
			// 
			this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.acaoLabel, null);
			this.radarCommandList.SetCommand(this.acaoLabel, null);
			this.acaoLabel.Location = new System.Drawing.Point(4, 10);
			this.acaoLabel.Name = "acaoLabel";
			this.acaoLabel.Size = new System.Drawing.Size(248, 16);
			this.acaoLabel.TabIndex = 2;
			this.acaoLabel.Text = "Inclusão";
			// 
			// vertSplitter
			// 
			this.formDataBinder.SetBindActions(this.vertSplitter, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.vertSplitter, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.vertSplitter, null);
			this.radarCommandList.SetCommand(this.vertSplitter, null);
			this.vertSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.vertSplitter.Location = new System.Drawing.Point(130, 130);
			this.vertSplitter.Name = "vertSplitter";
			this.vertSplitter.Size = new System.Drawing.Size(670, 3);
			this.vertSplitter.TabIndex = 34;
			this.vertSplitter.TabStop = false;
			// 
			// competenciaLabel
			// 
			this.competenciaLabel.AutoSize = true;
			this.formDataBinder.SetBindActions(this.competenciaLabel, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.competenciaLabel, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.competenciaLabel, "");
			this.radarCommandList.SetCommand(this.competenciaLabel, null);
			this.competenciaLabel.Location = new System.Drawing.Point(4, 36);
			this.competenciaLabel.Name = "competenciaLabel";
			this.competenciaLabel.Size = new System.Drawing.Size(72, 13);
			this.competenciaLabel.TabIndex = 3;
			this.competenciaLabel.Text = "Competência:";
			// 
			// valorLabel
			// 
			this.valorLabel.AutoSize = true;
			this.formDataBinder.SetBindActions(this.valorLabel, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.valorLabel, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.valorLabel, "");
			this.radarCommandList.SetCommand(this.valorLabel, null);
			this.valorLabel.Location = new System.Drawing.Point(4, 62);
			this.valorLabel.Name = "valorLabel";
			this.valorLabel.Size = new System.Drawing.Size(34, 13);
			this.valorLabel.TabIndex = 5;
			this.valorLabel.Text = "Valor:";
			// 
			// valorTextBox
			// 
			this.formDataBinder.SetBindActions(this.valorTextBox, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.valorTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.valorTextBox, "Valor");
			this.valorTextBox.CasasDecimais = ((byte)(6));
			this.radarCommandList.SetCommand(this.valorTextBox, null);
			this.valorTextBox.Location = new System.Drawing.Point(87, 55);
			this.valorTextBox.MaximoInteiros = 14;
			this.valorTextBox.Name = "valorTextBox";
			this.valorTextBox.Size = new System.Drawing.Size(100, 20);
			this.valorTextBox.TabIndex = 6;
			this.valorTextBox.Text = "0,000000";
			this.valorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// horzSplitter
			// 
			this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.horzSplitter, null);
			this.radarCommandList.SetCommand(this.horzSplitter, null);
			this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Right;
			this.horzSplitter.Location = new System.Drawing.Point(123, 0);
			this.horzSplitter.MinExtra = 65;
			this.horzSplitter.MinSize = 65;
			this.horzSplitter.Name = "horzSplitter";
			this.horzSplitter.Size = new System.Drawing.Size(3, 397);
			this.horzSplitter.TabIndex = 36;
			this.horzSplitter.TabStop = false;
			// 
			// competenciaTreeView
			// 
			this.formDataBinder.SetBindActions(this.competenciaTreeView, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.competenciaTreeView, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.competenciaTreeView, null);
			this.radarCommandList.SetCommand(this.competenciaTreeView, null);
			this.competenciaTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.competenciaTreeView.HideSelection = false;
			this.competenciaTreeView.Location = new System.Drawing.Point(0, 0);
			this.competenciaTreeView.Name = "competenciaTreeView";
			this.competenciaTreeView.Size = new System.Drawing.Size(123, 397);
			this.competenciaTreeView.TabIndex = 37;
			this.competenciaTreeView.SelecionouCompetencia += new WK.Radar.Windows.CompetenciaTreeViewEventHandler(this.competenciaTreeView_SelecionouCompetencia);
			this.competenciaTreeView.SelecionouAno += new WK.Windows.Forms.DataTreeViewAnoEventHandler(this.competenciaTreeView_SelecionouAno);
			this.competenciaTreeView.SelecionouElementoRaiz += new System.Windows.Forms.TreeViewEventHandler(this.competenciaTreeView_SelecionouElementoRaiz);
			// 
			// competenciaTextBox
			// 
			this.formDataBinder.SetBindActions(this.competenciaTextBox, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.competenciaTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.competenciaTextBox, "Competencia");
			this.radarCommandList.SetCommand(this.competenciaTextBox, null);
			this.competenciaTextBox.Location = new System.Drawing.Point(87, 29);
			this.competenciaTextBox.Name = "competenciaTextBox";
			this.competenciaTextBox.Size = new System.Drawing.Size(100, 20);
			this.competenciaTextBox.TabIndex = 4;
			this.competenciaTextBox.Text = "00/0000";
			this.competenciaTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
			// 
			// formValidator
			// 
			this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
				this.competenciaRequiredFieldValidator,
				this.valorRequiredFieldValidator});
			// 
			// competenciaRequiredFieldValidator
			// 
			this.competenciaRequiredFieldValidator.ControlToValidate = this.competenciaTextBox;
			this.competenciaRequiredFieldValidator.CustomMessage = false;
			this.competenciaRequiredFieldValidator.Enabled = true;
			this.competenciaRequiredFieldValidator.ErrorMessage = "Campo 'Competência' deve ser informado.";
			// 
			// valorRequiredFieldValidator
			// 
			this.valorRequiredFieldValidator.ControlToValidate = this.valorTextBox;
			this.valorRequiredFieldValidator.CustomMessage = false;
			this.valorRequiredFieldValidator.Enabled = true;
			this.valorRequiredFieldValidator.ErrorMessage = "Campo 'Valor' deve ser informado.";
			// 
			// treePanel
			// 
			this.treePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.treePanel.Controls.Add(this.competenciaTreeView);
			this.treePanel.Controls.Add(this.horzSplitter);
			this.treePanel.Controls.Add(this.indiceTreeView);
			this.treePanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.treePanel.Location = new System.Drawing.Point(0, 27);
			this.treePanel.Name = "treePanel";
			this.treePanel.Size = new System.Drawing.Size(130, 401);
			this.treePanel.TabIndex = 2;
			// 
			// wkPanel
			// 
			this.wkPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.wkPanel.Controls.Add(this.competenciaTextBox);
			this.wkPanel.Controls.Add(this.valorTextBox);
			this.wkPanel.Controls.Add(this.valorLabel);
			this.wkPanel.Controls.Add(this.competenciaLabel);
			this.wkPanel.Controls.Add(this.cancelarButton);
			this.wkPanel.Controls.Add(this.okButton);
			this.wkPanel.Controls.Add(this.acaoLabel);
			this.wkPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.wkPanel.Location = new System.Drawing.Point(130, 133);
			this.wkPanel.Name = "wkPanel";
			this.wkPanel.Size = new System.Drawing.Size(670, 295);
			this.wkPanel.TabIndex = 3;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this, null);
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.radarCommandList.SetCommand(this, null);
			this.Controls.Add(this.vertSplitter);
			this.Controls.Add(this.indiceGrid);
			this.Controls.Add(this.wkPanel);
			this.Controls.Add(this.treePanel);
			this.Controls.Add(this.radarStatusBar);
			this.Controls.Add(this.radarToolBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.Text = "Form1";
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.indiceGrid)).EndInit();
			this.treePanel.ResumeLayout(false);
			this.wkPanel.ResumeLayout(false);
			this.wkPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
