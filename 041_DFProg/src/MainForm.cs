using System;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Filtro.Enums;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace DFProg
{
	/// <summary>
	/// Main window of the scheduled entries: the entries of the chosen type inside the viewing
	/// period, and the entry being edited below them.
	/// </summary>
	public class MainForm : ProgramacaoMainForm
	{
		private System.ComponentModel.IContainer components;
		private RadarToolBar radarToolBar;
		private RadarCommandList radarCommandList;
		private RadarStatusBar radarStatusBar;
		private MainMenu mainMenu;
		private MenuItem arquivoMenuItem;
		private MenuItem arquivoAbrirEmpresaMenuItem;
		private MenuItem arquivoFecharEmpresaMenuItem;
		private MenuItem separator2MenuItem;
		private MenuItem arquivoSairMenuItem;
		private MenuItem editarMenuItem;
		private MenuItem editarIncluirMenuItem;
		private MenuItem editarExcluirMenuItem;
		private MenuItem editarLimparMenuItem;
		private MenuItem exibirMenuItem;
		private MenuItem exibirBarraFerramentasMenuItem;
		private MenuItem exibirBarraStatusMenuItem;
		private MenuItem separadorMenuItem4;
		private MenuItem exibirAtualizarMenuItem;
		private MenuItem menuItem2;
		private MenuItem filtrarMenuItem;
		private MenuItem exibirConfigurarListaMenuItem;
		private MenuItem exibirConfigurarListaPlaceHolderMenuItem;
		private MenuItem ajudaMenuItem;
		private MenuItem ajudaAjudaRadarMenuItem;
		private MenuItem ajudaConteudoIndiceMenuItem;
		private MenuItem separator5MenuItem;
		private MenuItem ajudaSobreMenuItem;
		private Panel tipoPanel;
		private Label tipoLabel;
		private EnumComboBox<TipoProgramacao> tipoComboBox;
		private WKGrid programacoesGrid;
		private WKGridColumn dataGridColumn;
		private WKGridColumn tipoGridColumn;
		private WKSplitter horzSplitter;
		private Panel dataPanel;
		private Label acaoLabel;
		private Label dataLabel;
		private DataTextBox dataTextBox;
		private Button okButton;
		private Button cancelarButton;
		private FormDataBinder formDataBinder;
		private FormValidator formValidator;
		private RequiredFieldValidator dataFieldValidator;
		private CustomValidator periodoCustomValidator;

		internal new ProgramacaoRegistroEditor Editor
		{
			get { return (ProgramacaoRegistroEditor)base.Editor; }
		}

		public MainForm()
		{
			base.Editor = new ProgramacaoRegistroEditor();
			this.InitializeComponent();
			this.WKInitializeForm();
		}

		private void WKInitializeForm()
		{
			this.Editor.StatusBar = this.radarStatusBar;
			this.Editor.Grid = this.programacoesGrid;
			this.programacoesGrid.Editor = this.Editor;
			this.programacoesGrid.DataSource = this.Editor.DataSource;
			this.Editor.MostraRegistros += OnMostraRegistros;
			this.Editor.RecuperaRegistros += OnRecuperaRegistros;
			this.DataControlsParent = this.dataPanel;

			this.radarCommandList.Grid = this.programacoesGrid;
			this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, this.radarCommandList.AbreEmpresaCommand);
			this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, this.radarCommandList.FechaEmpresaCommand);
			this.radarCommandList.SetCommand(this.arquivoSairMenuItem, this.radarCommandList.SairCommand);
			this.radarCommandList.SetCommand(this.editarIncluirMenuItem, this.radarCommandList.IncluirCommand);
			this.radarCommandList.SetCommand(this.editarExcluirMenuItem, this.radarCommandList.ExcluirCommand);
			this.radarCommandList.SetCommand(this.editarLimparMenuItem, this.radarCommandList.LimparCommand);
			this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, this.radarCommandList.ExibirBarraFerramentasCommand);
			this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, this.radarCommandList.ExibirBarraStatusCommand);
			this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, this.radarCommandList.AtualizarCommand);
			this.radarCommandList.SetCommand(this.filtrarMenuItem, this.radarCommandList.FiltroCommand);
			this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, this.radarCommandList.AjudaDoRadarCommand);
			this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, this.radarCommandList.ConteudoEIndiceCommand);
			this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, this.radarCommandList.SobreCommand);
			this.radarCommandList.SetCommand(this.acaoLabel, this.radarCommandList.AlteracaoConsultaCommand);
			this.ajudaSobreMenuItem.Text = "&Sobre " + WK.Windows.WinApp.Current.Nome;

			this.radarToolBar.FiltroToolBarButton.Visible = true;
			this.radarToolBar.SobreToolBarButton.Visible = false;
			this.radarToolBar.LocalizarToolBarButton.Visible = false;
			this.radarToolBar.ImprimirToolBarButton.Visible = false;

			// The editor reads the period and the entries first, because it subscribed first.
			RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
		}

		public override WKGrid WKGrid
		{
			get { return this.programacoesGrid; }
		}

		public override void AdicionaCamposFiltro()
		{
			filtroHelper.AdicionaCampo(x => x.Data)
				.ComDescricao("Data: ")
				.ParaFiltragem(TipoFiltro.Comparacao)
				.ComControl("prog_data")
				.DataTextBox();
		}

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			this.SetDataSourceFiltro();
			this.Editor.OnInclusao();
		}

		/// <summary>The entries of the chosen type inside the viewing period, through the filter.</summary>
		private void CarregaProgramacoes()
		{
			this.Editor.CarregaProgramacoes(new ProgramacaoFiltro
			{
				DataInicial = this.Editor.InicioVisualizacao.DataInicial,
				DataFinal = this.Editor.TerminoVisualizacao.DataFinal
			});
			this.SetDataSourceFiltro();
			this.Editor.OnInclusao();
		}

		private void tipoComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.Editor == null || this.Editor.TipoProgramacao.Equals(this.tipoComboBox.TipoSelecionado))
				return;
			this.Editor.TipoProgramacao = this.tipoComboBox.TipoSelecionado;
			if (RadarInstance.TemEmpresaAberta)
				this.CarregaProgramacoes();
		}

		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			this.formDataBinder.Mostra(e.Registros);
			if (this.Editor.EmInclusao)
				this.SetFocusIn(this.dataTextBox);
		}

		private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
		{
			this.formDataBinder.Recupera(e.Registros);
			((Programacao)e.Registros[0].Editado).TipoProgramacao = this.Editor.TipoProgramacao;
		}

		private void periodoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
		{
			DateTime data = this.dataTextBox.Data;
			if (data < this.Editor.InicioMovimentacao.DataInicial || data > this.Editor.TerminoMovimentacao.DataFinal)
			{
				e.IsValid = false;
				e.ErrorMessage = string.Format("A data deve estar dentro do período de movimentação ({0} a {1}).",
					this.Editor.InicioMovimentacao, this.Editor.TerminoMovimentacao);
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			if (this.formValidator.IsValid)
			{
				this.Cursor = Cursors.WaitCursor;
				try
				{
					this.Editor.Recupera();
					if (this.Editor.Grava())
						this.Editor.OnInclusao();
				}
				finally
				{
					this.Cursor = Cursors.Arrow;
				}
			}
		}

		private void cancelarButton_Click(object sender, EventArgs e)
		{
			this.Editor.OnInclusao();
		}

		private void programacoesGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
		{
			Programacao programacao = e.DataSource as Programacao;
			if (programacao != null && e.Column == this.dataGridColumn)
				e.Style.Text = programacao.Data.ToString("dd/MM/yyyy");
		}

		private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
		{
			this.exibirConfigurarListaMenuItem.MenuItems.Clear();
			this.programacoesGrid.AdicionaMenuConfiguracao(this.exibirConfigurarListaMenuItem);
			this.radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
				if (this.components != null)
					this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.radarToolBar = new RadarToolBar();
			this.radarCommandList = new RadarCommandList(this.components);
			this.radarStatusBar = new RadarStatusBar();
			this.mainMenu = new MainMenu(this.components);
			this.arquivoMenuItem = new MenuItem();
			this.arquivoAbrirEmpresaMenuItem = new MenuItem();
			this.arquivoFecharEmpresaMenuItem = new MenuItem();
			this.separator2MenuItem = new MenuItem();
			this.arquivoSairMenuItem = new MenuItem();
			this.editarMenuItem = new MenuItem();
			this.editarIncluirMenuItem = new MenuItem();
			this.editarExcluirMenuItem = new MenuItem();
			this.editarLimparMenuItem = new MenuItem();
			this.exibirMenuItem = new MenuItem();
			this.exibirBarraFerramentasMenuItem = new MenuItem();
			this.exibirBarraStatusMenuItem = new MenuItem();
			this.separadorMenuItem4 = new MenuItem();
			this.exibirAtualizarMenuItem = new MenuItem();
			this.menuItem2 = new MenuItem();
			this.filtrarMenuItem = new MenuItem();
			this.exibirConfigurarListaMenuItem = new MenuItem();
			this.exibirConfigurarListaPlaceHolderMenuItem = new MenuItem();
			this.ajudaMenuItem = new MenuItem();
			this.ajudaAjudaRadarMenuItem = new MenuItem();
			this.ajudaConteudoIndiceMenuItem = new MenuItem();
			this.separator5MenuItem = new MenuItem();
			this.ajudaSobreMenuItem = new MenuItem();
			this.tipoPanel = new Panel();
			this.tipoLabel = new Label();
			this.tipoComboBox = new EnumComboBox<TipoProgramacao>();
			this.programacoesGrid = new WKGrid();
			this.dataGridColumn = new WKGridColumn();
			this.tipoGridColumn = new WKGridColumn();
			this.horzSplitter = new WKSplitter();
			this.dataPanel = new Panel();
			this.acaoLabel = new Label();
			this.dataLabel = new Label();
			this.dataTextBox = new DataTextBox();
			this.okButton = new Button();
			this.cancelarButton = new Button();
			this.formDataBinder = new FormDataBinder();
			this.formValidator = new FormValidator();
			this.dataFieldValidator = new RequiredFieldValidator();
			this.periodoCustomValidator = new CustomValidator();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.programacoesGrid)).BeginInit();
			this.tipoPanel.SuspendLayout();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// radarToolBar
			// 
			this.radarToolBar.Appearance = ToolBarAppearance.Flat;
			this.radarToolBar.DropDownArrows = true;
			this.radarToolBar.Location = new System.Drawing.Point(0, 0);
			this.radarToolBar.Name = "radarToolBar";
			this.radarToolBar.RadarCommandList = this.radarCommandList;
			this.radarToolBar.ShowToolTips = true;
			this.radarToolBar.Size = new System.Drawing.Size(700, 28);
			this.radarToolBar.TabIndex = 0;
			// 
			// radarCommandList
			// 
			this.radarCommandList.StatusBar = this.radarStatusBar;
			this.radarCommandList.ToolBar = this.radarToolBar;
			// 
			// radarStatusBar
			// 
			this.radarStatusBar.Location = new System.Drawing.Point(0, 478);
			this.radarStatusBar.Name = "radarStatusBar";
			this.radarStatusBar.ShowPanels = true;
			this.radarStatusBar.Size = new System.Drawing.Size(700, 22);
			this.radarStatusBar.TabIndex = 5;
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new MenuItem[] {
            this.arquivoMenuItem,
            this.editarMenuItem,
            this.exibirMenuItem,
            this.ajudaMenuItem});
			this.arquivoMenuItem.Index = 0;
			this.arquivoMenuItem.MenuItems.AddRange(new MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.separator2MenuItem,
            this.arquivoSairMenuItem});
			this.arquivoMenuItem.Text = "&Arquivo";
			this.arquivoAbrirEmpresaMenuItem.Index = 0;
			this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
			this.arquivoFecharEmpresaMenuItem.Index = 1;
			this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
			this.separator2MenuItem.Index = 2;
			this.separator2MenuItem.Text = "-";
			this.arquivoSairMenuItem.Index = 3;
			this.arquivoSairMenuItem.Text = "&Sair";
			this.editarMenuItem.Index = 1;
			this.editarMenuItem.MenuItems.AddRange(new MenuItem[] {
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
			this.exibirMenuItem.Index = 2;
			this.exibirMenuItem.MenuItems.AddRange(new MenuItem[] {
            this.exibirBarraFerramentasMenuItem,
            this.exibirBarraStatusMenuItem,
            this.separadorMenuItem4,
            this.exibirAtualizarMenuItem,
            this.menuItem2,
            this.filtrarMenuItem,
            this.exibirConfigurarListaMenuItem});
			this.exibirMenuItem.Text = "E&xibir";
			this.exibirBarraFerramentasMenuItem.Index = 0;
			this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
			this.exibirBarraStatusMenuItem.Index = 1;
			this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
			this.separadorMenuItem4.Index = 2;
			this.separadorMenuItem4.Text = "-";
			this.exibirAtualizarMenuItem.Index = 3;
			this.exibirAtualizarMenuItem.Shortcut = Shortcut.F5;
			this.exibirAtualizarMenuItem.Text = "&Atualizar";
			this.menuItem2.Index = 4;
			this.menuItem2.Text = "-";
			this.filtrarMenuItem.Index = 5;
			this.filtrarMenuItem.Shortcut = Shortcut.F9;
			this.filtrarMenuItem.Text = "F&iltro...";
			this.exibirConfigurarListaMenuItem.Index = 6;
			this.exibirConfigurarListaMenuItem.MenuItems.AddRange(new MenuItem[] {
            this.exibirConfigurarListaPlaceHolderMenuItem});
			this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
			this.exibirConfigurarListaMenuItem.Select += new EventHandler(this.exibirConfigurarListaMenuItem_Select);
			this.exibirConfigurarListaPlaceHolderMenuItem.Index = 0;
			this.exibirConfigurarListaPlaceHolderMenuItem.Text = "";
			this.ajudaMenuItem.Index = 3;
			this.ajudaMenuItem.MenuItems.AddRange(new MenuItem[] {
            this.ajudaAjudaRadarMenuItem,
            this.ajudaConteudoIndiceMenuItem,
            this.separator5MenuItem,
            this.ajudaSobreMenuItem});
			this.ajudaMenuItem.Text = "Aj&uda";
			this.ajudaAjudaRadarMenuItem.Index = 0;
			this.ajudaAjudaRadarMenuItem.Text = "&Ajuda do Radar";
			this.ajudaConteudoIndiceMenuItem.Index = 1;
			this.ajudaConteudoIndiceMenuItem.Text = "&Conteúdo e Índice";
			this.separator5MenuItem.Index = 2;
			this.separator5MenuItem.Text = "-";
			this.ajudaSobreMenuItem.Index = 3;
			this.ajudaSobreMenuItem.Text = "&Sobre";
			// 
			// tipoPanel
			// 
			this.tipoPanel.Controls.Add(this.tipoLabel);
			this.tipoPanel.Controls.Add(this.tipoComboBox);
			this.tipoPanel.Dock = DockStyle.Top;
			this.tipoPanel.Name = "tipoPanel";
			this.tipoPanel.Size = new System.Drawing.Size(700, 34);
			this.tipoPanel.TabIndex = 1;
			this.tipoLabel.AutoSize = true;
			this.tipoLabel.Location = new System.Drawing.Point(12, 10);
			this.tipoLabel.Name = "tipoLabel";
			this.tipoLabel.Text = "Tipo:";
			this.tipoComboBox.Location = new System.Drawing.Point(60, 6);
			this.tipoComboBox.Name = "tipoComboBox";
			this.tipoComboBox.Size = new System.Drawing.Size(160, 21);
			this.tipoComboBox.TabIndex = 0;
			this.tipoComboBox.SelectedIndexChanged += new EventHandler(this.tipoComboBox_SelectedIndexChanged);
			// 
			// programacoesGrid
			// 
			this.programacoesGrid.Columns.AddRange(new WKGridColumn[] {
            this.dataGridColumn,
            this.tipoGridColumn});
			this.programacoesGrid.Dock = DockStyle.Top;
			this.programacoesGrid.Name = "programacoesGrid";
			this.programacoesGrid.Size = new System.Drawing.Size(700, 220);
			this.programacoesGrid.TabIndex = 2;
			this.programacoesGrid.TabStop = false;
			this.programacoesGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.programacoesGrid_LoadCellStyle);
			this.dataGridColumn.DefaultWidth = 100;
			this.dataGridColumn.MappingName = null;
			this.dataGridColumn.Text = "Data";
			this.tipoGridColumn.DefaultWidth = 150;
			this.tipoGridColumn.MappingName = "TipoProgramacao";
			this.tipoGridColumn.Text = "Tipo";
			// 
			// horzSplitter
			// 
			this.horzSplitter.Dock = DockStyle.Top;
			this.horzSplitter.Name = "horzSplitter";
			this.horzSplitter.Size = new System.Drawing.Size(700, 3);
			this.horzSplitter.TabIndex = 3;
			this.horzSplitter.TabStop = false;
			// 
			// dataPanel
			// 
			this.dataPanel.BorderStyle = BorderStyle.Fixed3D;
			this.dataPanel.Controls.Add(this.acaoLabel);
			this.dataPanel.Controls.Add(this.dataLabel);
			this.dataPanel.Controls.Add(this.dataTextBox);
			this.dataPanel.Controls.Add(this.okButton);
			this.dataPanel.Controls.Add(this.cancelarButton);
			this.dataPanel.Dock = DockStyle.Fill;
			this.dataPanel.Name = "dataPanel";
			this.dataPanel.Size = new System.Drawing.Size(700, 213);
			this.dataPanel.TabIndex = 4;
			this.acaoLabel.Location = new System.Drawing.Point(12, 12);
			this.acaoLabel.Name = "acaoLabel";
			this.acaoLabel.Size = new System.Drawing.Size(200, 16);
			this.acaoLabel.Text = "Inclusão";
			this.dataLabel.AutoSize = true;
			this.dataLabel.Location = new System.Drawing.Point(12, 44);
			this.dataLabel.Name = "dataLabel";
			this.dataLabel.Text = "Data:";
			this.dataTextBox.Location = new System.Drawing.Point(80, 40);
			this.dataTextBox.Name = "dataTextBox";
			this.dataTextBox.Size = new System.Drawing.Size(80, 20);
			this.dataTextBox.TabIndex = 0;
			this.dataTextBox.Tipo = TipoDataTextBox.Data;
			this.formDataBinder.SetBindProperty(this.dataTextBox, "Data");
			this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.okButton.Location = new System.Drawing.Point(530, 170);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new EventHandler(this.okButton_Click);
			this.cancelarButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cancelarButton.CausesValidation = false;
			this.cancelarButton.Location = new System.Drawing.Point(611, 170);
			this.cancelarButton.Name = "cancelarButton";
			this.cancelarButton.Size = new System.Drawing.Size(75, 23);
			this.cancelarButton.TabIndex = 2;
			this.cancelarButton.Text = "Cancelar";
			this.cancelarButton.Click += new EventHandler(this.cancelarButton_Click);
			// 
			// formValidator
			// 
			this.formValidator.Validators.AddRange(new BaseValidator[] {
            this.dataFieldValidator,
            this.periodoCustomValidator});
			this.dataFieldValidator.ControlToValidate = this.dataTextBox;
			this.dataFieldValidator.ErrorMessage = "Campo 'Data' deve ser informado.";
			this.periodoCustomValidator.ControlToValidate = this.dataTextBox;
			this.periodoCustomValidator.CustomValidation += new CustomValidationEventHandler(this.periodoCustomValidator_CustomValidation);
			// 
			// MainForm
			// 
			this.AcceptButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(700, 500);
			this.Controls.Add(this.dataPanel);
			this.Controls.Add(this.horzSplitter);
			this.Controls.Add(this.programacoesGrid);
			this.Controls.Add(this.tipoPanel);
			this.Controls.Add(this.radarStatusBar);
			this.Controls.Add(this.radarToolBar);
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.MinimumSize = new System.Drawing.Size(616, 480);
			this.Name = "MainForm";
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.programacoesGrid)).EndInit();
			this.tipoPanel.ResumeLayout(false);
			this.tipoPanel.PerformLayout();
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
