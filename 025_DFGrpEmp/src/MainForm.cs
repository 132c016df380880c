/*
 * Edits groups of companies, each with a code, a description and a list of selected company names:
 * a grid lists the groups and a panel below shows the group being edited. The editor raises
 * MostraRegistros to push a record into the controls and RecuperaRegistros to pull edited values
 * back, and OK validates before calling Recupera, Grava and OnInclusao in that order. When a
 * company is initialized, the office's companies are cached in empresasEscritorio, the editor
 * returns to inclusion, a code is suggested and the grid reloads. Two list boxes hold available
 * and selected companies, moved by buttons or double clicks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Windows;
using WK.Windows.Forms;
using WK.Windows.Filtro.Enums;
using WK.Radar.Windows;
using WK.Windows.Filtro.Campos;
using WK.Windows.Filtro.Extensions;
using WK.Windows.Filtro.Objetos;

namespace DFGrpEmp
{
	public class MainForm : DFGrpEmpMainForm
	{
		/// <summary>
		/// Hides the base Editor with a typed view through an as-cast, which gives null if the base
		/// editor were another type; the constructor assigns a GrupoEmpresasRegistroEditor before
		/// any handler uses it.
		/// </summary>
		new internal GrupoEmpresasRegistroEditor Editor
		{
			get
			{
				return base.Editor as GrupoEmpresasRegistroEditor;
			}
		}

		/// <summary>
		/// Filled in OnInicializouEmpresa and null until then, in which case AtualizaEmpresas lists
		/// no available companies.
		/// </summary>
		WK.Radar.AbreEmpresaResult[] empresasEscritorio;

		private System.ComponentModel.IContainer components;

		private WK.Windows.Forms.WKPanel wkPanel;
		private WK.Windows.Forms.WKSplitter horzSplitter;
		private WK.Windows.Forms.WKGrid wkGrid;
		private WK.Windows.Forms.WKGridColumn codigoGridColumn;
		private WK.Windows.Forms.WKGridColumn descricaoGridColumn;
		private WK.Radar.Windows.RadarStatusBar radarStatusBar;
		private WK.Radar.Windows.RadarToolBar radarToolBar;
		private WK.Radar.Windows.RadarCommandList radarCommandList;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem arquivoMenuItem;
		private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem arquivoImprimirMenuItem;
		private System.Windows.Forms.MenuItem arquivoSeparator2MenuItem;
		private System.Windows.Forms.MenuItem arquivoSairMenuItem;
		private System.Windows.Forms.MenuItem editarMenuItem;
		private System.Windows.Forms.MenuItem editarIncluirMenuItem;
		private System.Windows.Forms.MenuItem editarExcluirMenuItem;
		private System.Windows.Forms.MenuItem editarLimparMenuItem;
		private System.Windows.Forms.MenuItem exibirMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
		private System.Windows.Forms.MenuItem separadorMenuItem4;
		private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem exibirFiltroMenuItem;
		private System.Windows.Forms.MenuItem exibirConfigurarListaMenuItem;
		private System.Windows.Forms.MenuItem configurarListaMenuItemPlaceHolder;
		private System.Windows.Forms.MenuItem ajudaMenuItem;
		private System.Windows.Forms.MenuItem ajudaAjudaRadarMenuItem;
		private System.Windows.Forms.MenuItem ajudaConteudoIndiceMenuItem;
		private System.Windows.Forms.MenuItem separator5MenuItem;
		private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
		private WK.Windows.Forms.FormDataBinder formDataBinder;
		private WK.Windows.Forms.Validators.FormValidator formValidator;
		private System.Windows.Forms.Label label4;
		private WK.Windows.Forms.WKTextBox descricaoTextBox;
		private WK.Windows.Forms.WKTextBox novoCodigoTextBox;
		private WK.Windows.Forms.WKTextBox codigoTextBox;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label acaoLabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ListBox empDisponiveisListBox;
		private System.Windows.Forms.ListBox empSelecionadasListBox;
		private WK.Windows.Forms.WKButton okButton;
		private WK.Windows.Forms.WKButton cancelarButton;
		private WK.Windows.Forms.WKButton removeAllButton;
		private WK.Windows.Forms.WKButton addButton;
		private WK.Windows.Forms.WKButton addAllButton;
		private WK.Windows.Forms.WKButton removeButton;
		private WK.Windows.Forms.Validators.RequiredFieldValidator codigoRequiredFieldValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator descricaoRequiredFieldValidator;
		private WK.Windows.Forms.Validators.CustomValidator empresasCustomValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator novoCodigoRequiredFieldValidator;

		/// <summary>
		/// Exposes the designer grid to the base form.
		/// </summary>
		public override WK.Windows.Forms.WKGrid WKGrid
		{
			get { return wkGrid; }
		}

		public MainForm()
			: base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must run before WKInitializeForm, which reads the typed Editor to attach the status
			// bar, grid and event handlers.
			base.Editor = new GrupoEmpresasRegistroEditor();

			WKInitializeForm();
		}

		/// <summary>
		/// Inicializa a Forma...
		/// </summary>
		void WKInitializeForm()
		{
			// status bar
			Editor.StatusBar = radarStatusBar;

			// atrela o grid ao editor
			wkGrid.Editor = Editor;

			// eventos do editor
			Editor.MostraRegistros += new RegistroEventHandler(OnMostraRegistros);
			// OnRecuperaRegistros copies control values back into the record, the reverse of
			// OnMostraRegistros.
			Editor.RecuperaRegistros += new RegistroEventHandler(OnRecuperaRegistros);
			Editor.RegistrosGravados += new RegistroEventHandler(OnRegistrosGravados);

			radarCommandList.Grid = wkGrid;
			radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
			radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
			radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
			radarCommandList.SetCommand(arquivoImprimirMenuItem, radarCommandList.ImprimirCommand);
			radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
			radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
			radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);
			radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
			radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
			radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
			radarCommandList.SetCommand(ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand);
			radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand);
			radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
			// The list configuration menu item gets EmptyCommand rather than a real command.
			radarCommandList.SetCommand(exibirConfigurarListaMenuItem, radarCommandList.EmptyCommand);
			radarCommandList.SetCommand(exibirFiltroMenuItem, radarCommandList.FiltroCommand);

			ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;

			this.radarToolBar.LocalizarToolBarButton.Visible = false;
			this.radarToolBar.SobreToolBarButton.Visible = false;
			// Overrides the null command that InitializeComponent gave acaoLabel, so this call
			// must stay after InitializeComponent.
			this.radarCommandList.SetCommand(this.acaoLabel, this.radarCommandList.AlteracaoConsultaCommand);

			// Dispose removes this subscription, so the form does not keep receiving company
			// events after it is disposed.
			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);			

			this.SetFocusInPrimeiroControle();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// A new delegate over the same target and method compares equal, so these removals
				// detach the handlers added in WKInitializeForm.
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
				Editor.MostraRegistros -= new RegistroEventHandler(OnMostraRegistros);
				Editor.RecuperaRegistros -= new RegistroEventHandler(OnRecuperaRegistros);
				Editor.RegistrosGravados -= new RegistroEventHandler(OnRegistrosGravados);
				if(components != null)
					components.Dispose();

				this.empresasEscritorio = null;

			}
			base.Dispose( disposing );
		}
		
		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			// The code text boxes have an empty bind property, so their values are set by hand
			// below; e.Registros[0] assumes at least one record.
			formDataBinder.Mostra(e.Registros);

			GrupoEmpresas editado = e.Registros[0].Editado as GrupoEmpresas;

			// Both boxes start with the current code, so in alteration Novo Código begins equal to
			// the stored code.
			novoCodigoTextBox.Text = codigoTextBox.Text = editado.Codigo.ToString();
			
			AtualizaEmpresas(editado);

			// In inclusion only Código is editable; in alteration only Novo Código is. Each
			// validator is toggled with its box so a disabled box is not required.
			if(Editor.EmInclusao)
			{
				wkGrid.Selections.Clear();
				SetFocusInPrimeiroControle();
				codigoTextBox.Enabled = codigoRequiredFieldValidator.Enabled = true;
				novoCodigoTextBox.Enabled = novoCodigoRequiredFieldValidator.Enabled = false;

				// SugereCodigo queries the business layer, so it runs only when a company is open.
				if (RadarInstance.TemEmpresaAberta)
					SugereCodigo();

				return;
			}
			else
			{
				codigoTextBox.Enabled = codigoRequiredFieldValidator.Enabled = false;
				novoCodigoTextBox.Enabled = novoCodigoRequiredFieldValidator.Enabled = true;
			}
			
		}

		void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			// After a save, suggests the next code for the following inclusion.
			SugereCodigo();
		}

		private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
		{
			formDataBinder.Recupera(e.Registros);

			GrupoEmpresas grupo = e.Registros[0].Editado as GrupoEmpresas;

			// The code is read from the box that OnMostraRegistros enabled for the current mode.
			if (Editor.EmInclusao)
			{
				grupo.Codigo = codigoTextBox.Text.ParaUshort();
			}
			else
			{
				grupo.Codigo = novoCodigoTextBox.Text.ParaUshort();
			}

			// Replaces the group's company list with the selected list box contents;
			// OfType<string> drops any item that is not a string.
			grupo.Empresas = empSelecionadasListBox.Items.OfType<string>().ToList();
		}

		/// <summary>
		/// Sugere o código com base no último que foi gravado na base de dados
		/// </summary>
		private void SugereCodigo()
		{
			// Overwrites the code box with the suggested value and moves focus there.
			codigoTextBox.Text = Editor.GrupoEmpresasBiz.SugereNovoCodigo().ToString();
			this.SetFocusIn(this.codigoTextBox);
		}

		/// <summary>
		/// Informa se o usuário corrente possui permissao no módulo
		/// </summary>
		public override bool PossuiPermissao()
		{
			// Module access is granted exactly when inclusion is permitted.
			return PodeIncluirRegistros();
		}

		public override bool PodeIncluirRegistros()
		{
			return RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual,
				new PermissaoAcesso( Modulo.EmpresarialRH, 
									TipoPermissaoEmpresarialRH.GrupoEmpresas ) );
		}
		
		/// <summary>
		/// empresasEscritorio is filled first, so later record displays can build the available
		/// list from it.
		/// </summary>
		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			List<string> empsNaoIncluidas = new List<string>();
			//Executa obrigatoriamente.
			empresasEscritorio = RadarInstance.GetEmpresasEscritorio(RadarInstance.EmpresaAtual, ref empsNaoIncluidas).ToArray();	
			
			Editor.OnInclusao();

			SugereCodigo();

			SetDataSourceFiltro();

			wkGrid.Reload();
			
		}

		/// <summary>
		/// Rebuilds both lists: selected ones come from the group, available ones are office
		/// companies not already selected. Example: office A, B, C and group B gives available A, C
		/// and selected B; a group name missing from the office list still appears as selected.
		/// </summary>
		private void AtualizaEmpresas(GrupoEmpresas grupo)
		{
			this.empDisponiveisListBox.Items.Clear();
			this.empSelecionadasListBox.Items.Clear();

			this.empSelecionadasListBox.Items.AddRange(grupo.Empresas.ToArray());

			var disponiveis = this.empresasEscritorio?.Select(x => x.Empresa);

			if (disponiveis != null)
			{
				foreach (var emp in disponiveis)
				{
					if (!this.empSelecionadasListBox.Items.Contains(emp))
					{
						this.empDisponiveisListBox.Items.Add(emp);
					}
				}
			}
		}

		/// <summary>
		/// Adds to the selected list before removing by SelectedIndex, so the item is read while
		/// still selected; with no selection nothing happens.
		/// </summary>
		private void AdicionaEmpresa()
		{
			if (this.empDisponiveisListBox.SelectedItem == null)
				return;

			this.empSelecionadasListBox.Items.Add(this.empDisponiveisListBox.SelectedItem);

			this.empDisponiveisListBox.Items.RemoveAt(this.empDisponiveisListBox.SelectedIndex);
		}

		/// <summary>
		/// Mirror of AdicionaEmpresa, moving the selected company back to the available list.
		/// </summary>
		private void RemoveEmpresa()
		{
			if (this.empSelecionadasListBox.SelectedItem == null)
				return;

			this.empDisponiveisListBox.Items.Add(this.empSelecionadasListBox.SelectedItem);

			this.empSelecionadasListBox.Items.RemoveAt(this.empSelecionadasListBox.SelectedIndex);
		}

		private void addButton_Click(object sender, EventArgs e)
		{
			this.AdicionaEmpresa();
		}

		private void addAllButton_Click(object sender, EventArgs e)
		{
			// Copies every available item before clearing, so nothing is lost.
			this.empSelecionadasListBox.Items.AddRange(this.empDisponiveisListBox.Items);
			this.empDisponiveisListBox.Items.Clear();
		}

		private void removeButton_Click(object sender, EventArgs e)
		{
			this.RemoveEmpresa();
		}

		private void removeAllButton_Click(object sender, EventArgs e)
		{
			// Same copy-then-clear order as addAllButton_Click, in the other direction.
			this.empDisponiveisListBox.Items.AddRange(this.empSelecionadasListBox.Items);
			this.empSelecionadasListBox.Items.Clear();
		}

		private void empresasCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
		{
			// Although the validator's ControlToValidate is the available list, it passes only
			// when at least one company is selected.
			e.IsValid = empSelecionadasListBox.Items.Count > 0;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// Nothing is read or saved unless every enabled validator passes.
			if (formValidator.IsValid)
			{
				try
				{
					Cursor = Cursors.WaitCursor;
					Editor.Recupera();
					Editor.Grava();
					// Returns the form to inclusion after a successful save; the finally block
					// restores the cursor even if Grava throws.
					Editor.OnInclusao();
				}
				finally
				{
					Cursor = Cursors.Default;
				}
			}
		}

		public override void AdicionaCamposFiltro()
		{
			// The code filter uses a numeric range handled by OnFiltrarCodigo instead of the
			// default comparison, with a ushort numeric box as input.
			filtroHelper.AdicionaCampo<GrupoEmpresas>(x => (IComparable)x.Codigo)
				.ParaFiltragem(TipoFiltro.Numero)
				.ComDescricao("Código: ")
				.FiltroCustom(OnFiltrarCodigo)
				.ComControl("grupo_cod")
				// modifica o control padrao(FiltroTextBox) a ser uilziado conforme o tipo do campo "Codigo" para um NumericTextBox<ushort> 
				.NumericTextBox<ushort>();

			// The description filter uses plain string filtering in a WKTextBox.
			filtroHelper.AdicionaCampo<GrupoEmpresas>(x => x.Descricao)
				.ParaFiltragem(TipoFiltro.String)
				.ComDescricao("Descrição: ")
				.ComControl("grupo_desc")
				// modifica o control padrao(FiltroTextBox) a ser uilziado conforme o tipo do campo "Descricao" para um WKTextBox 
				.WKTextBox();            
		}

		private IEnumerable<GrupoEmpresas> OnFiltrarCodigo(object sender, OnFiltrarCustomEventArgs<GrupoEmpresas> args)
		{
			// The first value is the start and the last is the end, with an end of 0 meaning no
			// upper limit. Example: 5 and 0 give 5 to 65535; a single value 7 gives 7 to 7. First
			// throws on an empty list.
			var range = args.CampoFiltro.Valores.OfType<ushort>();
			var valorInicio = range.First();
			var valorFim = range.Last() == 0 ? UInt16.MaxValue : range.Last();

			return args.ListaFiltrada.Where(grupo => grupo.Codigo.IsBetween(valorInicio, valorFim));
		}

		/// <summary>
		/// Wired to the Cancel button, which closes the whole application, not only the edit.
		/// </summary>
		private void OnSair(object sender, EventArgs e)
		{
            Application.Exit();
		}

		/// <summary>
		/// Double click is a shortcut for the add button.
		/// </summary>
		private void empDisponiveisListBox_DoubleClick(object sender, EventArgs e)
		{
			this.AdicionaEmpresa();
		}

		/// <summary>
		/// Double click is a shortcut for the remove button.
		/// </summary>
		private void empSelecionadasListBox_DoubleClick(object sender, EventArgs e)
		{
			this.RemoveEmpresa();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the grid, edit panel, menus and validators; the menu items get null commands here
		/// and receive real ones in WKInitializeForm, and Cancel is both the form's CancelButton
		/// and wired to OnSair.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.wkPanel = new WK.Windows.Forms.WKPanel();
			this.addButton = new WK.Windows.Forms.WKButton();
			this.addAllButton = new WK.Windows.Forms.WKButton();
			this.removeButton = new WK.Windows.Forms.WKButton();
			this.removeAllButton = new WK.Windows.Forms.WKButton();
			this.okButton = new WK.Windows.Forms.WKButton();
			this.cancelarButton = new WK.Windows.Forms.WKButton();
			this.empSelecionadasListBox = new System.Windows.Forms.ListBox();
			this.empDisponiveisListBox = new System.Windows.Forms.ListBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.descricaoTextBox = new WK.Windows.Forms.WKTextBox();
			this.novoCodigoTextBox = new WK.Windows.Forms.WKTextBox();
			this.codigoTextBox = new WK.Windows.Forms.WKTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.acaoLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.horzSplitter = new WK.Windows.Forms.WKSplitter();
			this.wkGrid = new WK.Windows.Forms.WKGrid();
			this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.descricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
			this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
			this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
			this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.arquivoImprimirMenuItem = new System.Windows.Forms.MenuItem();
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
			this.configurarListaMenuItemPlaceHolder = new System.Windows.Forms.MenuItem();
			this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
			this.separator5MenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
			this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
			this.codigoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.descricaoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.empresasCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.novoCodigoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.wkPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
			this.SuspendLayout();
			// 
			// wkPanel
			// 
			this.wkPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.wkPanel.Controls.Add(this.addButton);
			this.wkPanel.Controls.Add(this.addAllButton);
			this.wkPanel.Controls.Add(this.removeButton);
			this.wkPanel.Controls.Add(this.removeAllButton);
			this.wkPanel.Controls.Add(this.okButton);
			this.wkPanel.Controls.Add(this.cancelarButton);
			this.wkPanel.Controls.Add(this.empSelecionadasListBox);
			this.wkPanel.Controls.Add(this.empDisponiveisListBox);
			this.wkPanel.Controls.Add(this.label3);
			this.wkPanel.Controls.Add(this.label2);
			this.wkPanel.Controls.Add(this.label4);
			this.wkPanel.Controls.Add(this.descricaoTextBox);
			this.wkPanel.Controls.Add(this.novoCodigoTextBox);
			this.wkPanel.Controls.Add(this.codigoTextBox);
			this.wkPanel.Controls.Add(this.label7);
			this.wkPanel.Controls.Add(this.acaoLabel);
			this.wkPanel.Controls.Add(this.label1);
			this.wkPanel.Controls.Add(this.horzSplitter);
			this.wkPanel.Controls.Add(this.wkGrid);
			this.wkPanel.Controls.Add(this.radarStatusBar);
			this.wkPanel.Controls.Add(this.radarToolBar);
			this.wkPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wkPanel.Location = new System.Drawing.Point(0, 0);
			this.wkPanel.Name = "wkPanel";
			this.wkPanel.Size = new System.Drawing.Size(635, 561);
			this.wkPanel.TabIndex = 0;
			// 
			// addButton
			// 
			this.formDataBinder.SetBindActions(this.addButton, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.addButton, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.addButton, null);
			this.radarCommandList.SetCommand(this.addButton, null);
			this.addButton.Location = new System.Drawing.Point(301, 326);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(32, 23);
			this.addButton.TabIndex = 9;
			this.addButton.Text = ">";
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// addAllButton
			// 
			this.formDataBinder.SetBindActions(this.addAllButton, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.addAllButton, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.addAllButton, null);
			this.radarCommandList.SetCommand(this.addAllButton, null);
			this.addAllButton.Location = new System.Drawing.Point(301, 355);
			this.addAllButton.Name = "addAllButton";
			this.addAllButton.Size = new System.Drawing.Size(32, 23);
			this.addAllButton.TabIndex = 10;
			this.addAllButton.Text = ">>";
			this.addAllButton.UseVisualStyleBackColor = true;
			this.addAllButton.Click += new System.EventHandler(this.addAllButton_Click);
			// 
			// removeButton
			// 
			this.formDataBinder.SetBindActions(this.removeButton, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.removeButton, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.removeButton, null);
			this.radarCommandList.SetCommand(this.removeButton, null);
			this.removeButton.Location = new System.Drawing.Point(301, 384);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(32, 23);
			this.removeButton.TabIndex = 11;
			this.removeButton.Text = "<";
			this.removeButton.UseVisualStyleBackColor = true;
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// removeAllButton
			// 
			this.formDataBinder.SetBindActions(this.removeAllButton, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.removeAllButton, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.removeAllButton, null);
			this.radarCommandList.SetCommand(this.removeAllButton, null);
			this.removeAllButton.Location = new System.Drawing.Point(301, 413);
			this.removeAllButton.Name = "removeAllButton";
			this.removeAllButton.Size = new System.Drawing.Size(32, 23);
			this.removeAllButton.TabIndex = 12;
			this.removeAllButton.Text = "<<";
			this.removeAllButton.UseVisualStyleBackColor = true;
			this.removeAllButton.Click += new System.EventHandler(this.removeAllButton_Click);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.okButton, null);
			this.radarCommandList.SetCommand(this.okButton, null);
			this.okButton.Location = new System.Drawing.Point(465, 506);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 15;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelarButton
			// 
			this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.cancelarButton, null);
			this.radarCommandList.SetCommand(this.cancelarButton, null);
			this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelarButton.Location = new System.Drawing.Point(546, 506);
			this.cancelarButton.Name = "cancelarButton";
			this.cancelarButton.Size = new System.Drawing.Size(75, 23);
			this.cancelarButton.TabIndex = 16;
			this.cancelarButton.Text = "Cancelar";
			this.cancelarButton.UseVisualStyleBackColor = true;
			this.cancelarButton.Click += new System.EventHandler(this.OnSair);
			// 
			// empSelecionadasListBox
			// 
			this.empSelecionadasListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.formDataBinder.SetBindActions(this.empSelecionadasListBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.empSelecionadasListBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.empSelecionadasListBox, null);
			this.radarCommandList.SetCommand(this.empSelecionadasListBox, null);
			this.empSelecionadasListBox.FormattingEnabled = true;
			this.empSelecionadasListBox.Location = new System.Drawing.Point(339, 299);
			this.empSelecionadasListBox.Name = "empSelecionadasListBox";
			this.empSelecionadasListBox.Size = new System.Drawing.Size(282, 173);
			this.empSelecionadasListBox.TabIndex = 14;
			this.empSelecionadasListBox.DoubleClick += new System.EventHandler(this.empSelecionadasListBox_DoubleClick);
			// 
			// empDisponiveisListBox
			// 
			this.empDisponiveisListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.formDataBinder.SetBindActions(this.empDisponiveisListBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.empDisponiveisListBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.empDisponiveisListBox, null);
			this.radarCommandList.SetCommand(this.empDisponiveisListBox, null);
			this.empDisponiveisListBox.FormattingEnabled = true;
			this.empDisponiveisListBox.Location = new System.Drawing.Point(13, 299);
			this.empDisponiveisListBox.Name = "empDisponiveisListBox";
			this.empDisponiveisListBox.Size = new System.Drawing.Size(282, 173);
			this.empDisponiveisListBox.TabIndex = 8;
			this.empDisponiveisListBox.DoubleClick += new System.EventHandler(this.empDisponiveisListBox_DoubleClick);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.formDataBinder.SetBindActions(this.label3, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.label3, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.label3, null);
			this.radarCommandList.SetCommand(this.label3, null);
			this.label3.Location = new System.Drawing.Point(336, 282);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(121, 13);
			this.label3.TabIndex = 13;
			this.label3.Text = "Empresas selecionadas:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.formDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.label2, null);
			this.radarCommandList.SetCommand(this.label2, null);
			this.label2.Location = new System.Drawing.Point(10, 282);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(113, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "Empresas disponíveis:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.formDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.label4, null);
			this.radarCommandList.SetCommand(this.label4, null);
			this.label4.Location = new System.Drawing.Point(10, 252);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(58, 13);
			this.label4.TabIndex = 5;
			this.label4.Text = "Descrição:";
			// 
			// descricaoTextBox
			// 
			this.descricaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.descricaoTextBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.descricaoTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.descricaoTextBox, "Descricao");
			this.radarCommandList.SetCommand(this.descricaoTextBox, null);
			this.descricaoTextBox.Location = new System.Drawing.Point(74, 249);
			this.descricaoTextBox.Name = "descricaoTextBox";
			this.descricaoTextBox.Size = new System.Drawing.Size(547, 20);
			this.descricaoTextBox.TabIndex = 6;
			// 
			// novoCodigoTextBox
			// 
			this.formDataBinder.SetBindActions(this.novoCodigoTextBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.novoCodigoTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.novoCodigoTextBox, "");
			this.radarCommandList.SetCommand(this.novoCodigoTextBox, null);
			this.novoCodigoTextBox.Location = new System.Drawing.Point(248, 216);
			this.novoCodigoTextBox.Name = "novoCodigoTextBox";
			this.novoCodigoTextBox.Size = new System.Drawing.Size(90, 20);
			this.novoCodigoTextBox.TabIndex = 4;
			// 
			// codigoTextBox
			// 
			this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.codigoTextBox, "");
			this.radarCommandList.SetCommand(this.codigoTextBox, null);
			this.codigoTextBox.Location = new System.Drawing.Point(74, 216);
			this.codigoTextBox.Name = "codigoTextBox";
			this.codigoTextBox.Numerico = true;
			this.codigoTextBox.Size = new System.Drawing.Size(90, 20);
			this.codigoTextBox.TabIndex = 2;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.formDataBinder.SetBindActions(this.label7, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.label7, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.label7, null);
			this.radarCommandList.SetCommand(this.label7, null);
			this.label7.Location = new System.Drawing.Point(170, 219);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 13);
			this.label7.TabIndex = 3;
			this.label7.Text = "Novo Código:";
			// 
			// acaoLabel
			// 
			this.acaoLabel.AutoSize = true;
			this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.acaoLabel, null);
			this.radarCommandList.SetCommand(this.acaoLabel, null);
			this.acaoLabel.Location = new System.Drawing.Point(10, 195);
			this.acaoLabel.Name = "acaoLabel";
			this.acaoLabel.Size = new System.Drawing.Size(47, 13);
			this.acaoLabel.TabIndex = 0;
			this.acaoLabel.Text = "Inclusão";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.label1, null);
			this.radarCommandList.SetCommand(this.label1, null);
			this.label1.Location = new System.Drawing.Point(10, 219);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Código:";
			// 
			// horzSplitter
			// 
			this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.horzSplitter, null);
			this.radarCommandList.SetCommand(this.horzSplitter, null);
			this.horzSplitter.Cursor = System.Windows.Forms.Cursors.HSplit;
			this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.horzSplitter.Location = new System.Drawing.Point(0, 177);
			this.horzSplitter.Name = "horzSplitter";
			this.horzSplitter.Size = new System.Drawing.Size(631, 3);
			this.horzSplitter.TabIndex = 0;
			this.horzSplitter.TabStop = false;
			// 
			// wkGrid
			// 
			this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.wkGrid, null);
			this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.descricaoGridColumn});
			this.radarCommandList.SetCommand(this.wkGrid, null);
			this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.wkGrid.Location = new System.Drawing.Point(0, 27);
			this.wkGrid.Name = "wkGrid";
			this.wkGrid.Size = new System.Drawing.Size(631, 150);
			this.wkGrid.TabIndex = 1;
			// 
			// codigoGridColumn
			// 
			this.codigoGridColumn.DefaultWidth = 50;
			this.codigoGridColumn.MappingName = "Codigo";
			this.codigoGridColumn.Text = "Código";
			// 
			// descricaoGridColumn
			// 
			this.descricaoGridColumn.DefaultWidth = 200;
			this.descricaoGridColumn.MappingName = "Descricao";
			this.descricaoGridColumn.Text = "Descrição";
			// 
			// radarStatusBar
			// 
			this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
			this.radarCommandList.SetCommand(this.radarStatusBar, null);
			this.radarStatusBar.ExibirFiltro = false;
			this.radarStatusBar.Location = new System.Drawing.Point(0, 535);
			this.radarStatusBar.Name = "radarStatusBar";
			this.radarStatusBar.ShowPanels = true;
			this.radarStatusBar.Size = new System.Drawing.Size(631, 22);
			this.radarStatusBar.TabIndex = 2;
			// 
			// radarToolBar
			// 
			this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this.radarToolBar, null);
			this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
			this.radarToolBar.DropDownArrows = true;
			this.radarToolBar.Location = new System.Drawing.Point(0, 0);
			this.radarToolBar.Name = "radarToolBar";
			this.radarToolBar.RadarCommandList = this.radarCommandList;
			this.radarToolBar.ShowToolTips = true;
			this.radarToolBar.Size = new System.Drawing.Size(631, 27);
			this.radarToolBar.TabIndex = 3;
			// 
			// radarCommandList
			// 
			this.radarCommandList.StatusBar = this.radarStatusBar;
			this.radarCommandList.ToolBar = this.radarToolBar;
			// 
			// arquivoMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
			this.arquivoMenuItem.Index = 0;
			this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.menuItem3,
            this.arquivoImprimirMenuItem,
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
			// menuItem3
			// 
			this.radarCommandList.SetCommand(this.menuItem3, null);
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "-";
			// 
			// arquivoImprimirMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, null);
			this.arquivoImprimirMenuItem.Index = 3;
			this.arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.arquivoImprimirMenuItem.Text = "I&mprimir...";
			// 
			// arquivoSeparator2MenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoSeparator2MenuItem, null);
			this.arquivoSeparator2MenuItem.Index = 4;
			this.arquivoSeparator2MenuItem.Text = "-";
			// 
			// arquivoSairMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
			this.arquivoSairMenuItem.Index = 5;
			this.arquivoSairMenuItem.Text = "&Sair";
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
			this.exibirConfigurarListaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.configurarListaMenuItemPlaceHolder});
			this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
			// 
			// configurarListaMenuItemPlaceHolder
			// 
			this.radarCommandList.SetCommand(this.configurarListaMenuItemPlaceHolder, null);
			this.configurarListaMenuItemPlaceHolder.Index = 0;
			this.configurarListaMenuItemPlaceHolder.Text = "";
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
            this.descricaoRequiredFieldValidator,
            this.empresasCustomValidator,
            this.novoCodigoRequiredFieldValidator});
			// 
			// codigoRequiredFieldValidator
			// 
			this.codigoRequiredFieldValidator.ControlToValidate = this.codigoTextBox;
			this.codigoRequiredFieldValidator.CustomMessage = false;
			this.codigoRequiredFieldValidator.Enabled = true;
			this.codigoRequiredFieldValidator.ErrorMessage = "Campo \"Código\" deve ser informado";
			// 
			// descricaoRequiredFieldValidator
			// 
			this.descricaoRequiredFieldValidator.ControlToValidate = this.descricaoTextBox;
			this.descricaoRequiredFieldValidator.CustomMessage = false;
			this.descricaoRequiredFieldValidator.Enabled = true;
			this.descricaoRequiredFieldValidator.ErrorMessage = "Campo \"Descrição\" deve ser informado";
			// 
			// empresasCustomValidator
			// 
			this.empresasCustomValidator.ControlToValidate = this.empDisponiveisListBox;
			this.empresasCustomValidator.CustomMessage = false;
			this.empresasCustomValidator.Enabled = true;
			this.empresasCustomValidator.ErrorMessage = "Ao menos uma empresa deve ser selecionada.";
			this.empresasCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.empresasCustomValidator_CustomValidation);
			// 
			// novoCodigoRequiredFieldValidator
			// 
			this.novoCodigoRequiredFieldValidator.ControlToValidate = this.novoCodigoTextBox;
			this.novoCodigoRequiredFieldValidator.CustomMessage = false;
			this.novoCodigoRequiredFieldValidator.Enabled = true;
			this.novoCodigoRequiredFieldValidator.ErrorMessage = "Campo \"Novo Código\" deve ser informado";
			// 
			// MainForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.None);
			this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.None);
			this.formDataBinder.SetBindProperty(this, null);
			this.CancelButton = this.cancelarButton;
			this.ClientSize = new System.Drawing.Size(635, 561);
			this.radarCommandList.SetCommand(this, null);
			this.Controls.Add(this.wkPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.MinimumSize = new System.Drawing.Size(651, 600);
			this.Name = "MainForm";
			this.wkPanel.ResumeLayout(false);
			this.wkPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion		
	}
}
