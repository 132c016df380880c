namespace DFAdicional
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem arquivoMenuItem;
		private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoSeparadorMenuItem;
		private System.Windows.Forms.MenuItem arquivoSairMenuItem;
		private System.Windows.Forms.MenuItem editarMenuItem;
		private System.Windows.Forms.MenuItem editarIncluirMenuItem;
		private System.Windows.Forms.MenuItem editarExcluirMenuItem;
		private System.Windows.Forms.MenuItem editarLimparMenuItem;
		private System.Windows.Forms.MenuItem exibirMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
		private System.Windows.Forms.MenuItem exibirSeparadorMenuItem;
		private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
		private System.Windows.Forms.MenuItem exibirFiltroMenuItem;
		private System.Windows.Forms.MenuItem ajudaMenuItem;
		private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
		private WK.Radar.Windows.RadarCommandList radarCommandList;
		private WK.Radar.Windows.RadarToolBar radarToolBar;
		private WK.Radar.Windows.RadarStatusBar radarStatusBar;
		private WK.Windows.Forms.FormDataBinder formDataBinder;
		private WK.Windows.Forms.Validators.FormValidator formValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator codigoRequiredFieldValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator descricaoRequiredFieldValidator;
		private WK.Windows.Forms.WKPanel wkPanel;
		private WK.Windows.Forms.WKGrid wkGrid;
		private WK.Windows.Forms.WKGridColumn codigoGridColumn;
		private WK.Windows.Forms.WKGridColumn descricaoGridColumn;
		private WK.Windows.Forms.WKSplitter horzSplitter;
		private System.Windows.Forms.Label acaoLabel;
		private System.Windows.Forms.Label codigoLabel;
		private WK.Windows.Forms.WKTextBox codigoTextBox;
		private System.Windows.Forms.Label descricaoLabel;
		private WK.Windows.Forms.WKTextBox descricaoTextBox;
		private WK.Windows.Forms.WKButton okButton;
		private WK.Windows.Forms.WKButton cancelarButton;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSeparadorMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
			this.editarMenuItem = new System.Windows.Forms.MenuItem();
			this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirSeparadorMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirFiltroMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
			this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
			this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
			this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
			this.formDataBinder = new WK.Windows.Forms.FormDataBinder(this.components);
			this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
			this.codigoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.descricaoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.wkPanel = new WK.Windows.Forms.WKPanel();
			this.wkGrid = new WK.Windows.Forms.WKGrid();
			this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn("Código", 80, "Codigo");
			this.descricaoGridColumn = new WK.Windows.Forms.WKGridColumn("Descrição", 400, "Descricao");
			this.horzSplitter = new WK.Windows.Forms.WKSplitter();
			this.acaoLabel = new System.Windows.Forms.Label();
			this.codigoLabel = new System.Windows.Forms.Label();
			this.codigoTextBox = new WK.Windows.Forms.WKTextBox();
			this.descricaoLabel = new System.Windows.Forms.Label();
			this.descricaoTextBox = new WK.Windows.Forms.WKTextBox();
			this.okButton = new WK.Windows.Forms.WKButton();
			this.cancelarButton = new WK.Windows.Forms.WKButton();
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
			this.wkPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// menus
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.arquivoMenuItem, this.editarMenuItem, this.exibirMenuItem, this.ajudaMenuItem });
			this.arquivoMenuItem.Text = "&Arquivo";
			this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.arquivoAbrirEmpresaMenuItem, this.arquivoFecharEmpresaMenuItem, this.arquivoSeparadorMenuItem, this.arquivoSairMenuItem });
			this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
			this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
			this.arquivoSeparadorMenuItem.Text = "-";
			this.arquivoSairMenuItem.Text = "Sai&r";
			this.editarMenuItem.Text = "&Editar";
			this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.editarIncluirMenuItem, this.editarExcluirMenuItem, this.editarLimparMenuItem });
			this.editarIncluirMenuItem.Text = "&Incluir";
			this.editarIncluirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.editarExcluirMenuItem.Text = "&Excluir";
			this.editarLimparMenuItem.Text = "&Limpar";
			this.exibirMenuItem.Text = "E&xibir";
			this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.exibirBarraFerramentasMenuItem, this.exibirBarraStatusMenuItem, this.exibirSeparadorMenuItem, this.exibirAtualizarMenuItem, this.exibirFiltroMenuItem });
			this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
			this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
			this.exibirSeparadorMenuItem.Text = "-";
			this.exibirAtualizarMenuItem.Text = "&Atualizar";
			this.exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.exibirFiltroMenuItem.Text = "F&iltro";
			this.exibirFiltroMenuItem.Shortcut = System.Windows.Forms.Shortcut.F9;
			this.ajudaMenuItem.Text = "Aj&uda";
			this.ajudaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.ajudaSobreMenuItem });
			this.ajudaSobreMenuItem.Text = "&Sobre";
			// 
			// radarToolBar, radarStatusBar, radarCommandList
			// 
			this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.radarToolBar.Name = "radarToolBar";
			this.radarToolBar.RadarCommandList = this.radarCommandList;
			this.radarToolBar.ShowToolTips = true;
			this.radarStatusBar.Name = "radarStatusBar";
			this.radarStatusBar.ShowPanels = true;
			this.radarCommandList.StatusBar = this.radarStatusBar;
			this.radarCommandList.ToolBar = this.radarToolBar;
			// 
			// wkGrid
			// 
			this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] { this.codigoGridColumn, this.descricaoGridColumn });
			this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.wkGrid.Height = 260;
			this.wkGrid.Name = "wkGrid";
			this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.horzSplitter.Name = "horzSplitter";
			// 
			// fields
			// 
			this.acaoLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.acaoLabel.Name = "acaoLabel";
			this.acaoLabel.SetBounds(8, 272, 200, 16);
			this.codigoLabel.Text = "Código:";
			this.codigoLabel.SetBounds(8, 298, 70, 16);
			this.codigoTextBox.Name = "codigoTextBox";
			this.codigoTextBox.Numerico = true;
			this.codigoTextBox.MaxLength = 5;
			this.codigoTextBox.SetBounds(84, 295, 60, 20);
			this.codigoTextBox.TabIndex = 0;
			this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
			this.descricaoLabel.Text = "Descrição:";
			this.descricaoLabel.SetBounds(8, 324, 70, 16);
			this.descricaoTextBox.Name = "descricaoTextBox";
			this.descricaoTextBox.MaxLength = 60;
			this.descricaoTextBox.SetBounds(84, 321, 400, 20);
			this.descricaoTextBox.TabIndex = 1;
			this.formDataBinder.SetBindProperty(this.descricaoTextBox, "Descricao");
			this.okButton.Name = "okButton";
			this.okButton.Text = "OK";
			this.okButton.SetBounds(340, 352, 75, 23);
			this.okButton.TabIndex = 2;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			this.cancelarButton.Name = "cancelarButton";
			this.cancelarButton.Text = "Cancelar";
			this.cancelarButton.SetBounds(420, 352, 75, 23);
			this.cancelarButton.TabIndex = 3;
			this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
			// 
			// validators
			// 
			this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] { this.codigoRequiredFieldValidator, this.descricaoRequiredFieldValidator });
			this.codigoRequiredFieldValidator.ControlToValidate = this.codigoTextBox;
			this.codigoRequiredFieldValidator.ErrorMessage = "O código deve ser informado.";
			this.descricaoRequiredFieldValidator.ControlToValidate = this.descricaoTextBox;
			this.descricaoRequiredFieldValidator.ErrorMessage = "A descrição deve ser informada.";
			// 
			// wkPanel
			// 
			this.wkPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wkPanel.Name = "wkPanel";
			this.wkPanel.Controls.Add(this.acaoLabel);
			this.wkPanel.Controls.Add(this.codigoLabel);
			this.wkPanel.Controls.Add(this.codigoTextBox);
			this.wkPanel.Controls.Add(this.descricaoLabel);
			this.wkPanel.Controls.Add(this.descricaoTextBox);
			this.wkPanel.Controls.Add(this.okButton);
			this.wkPanel.Controls.Add(this.cancelarButton);
			this.wkPanel.Controls.Add(this.horzSplitter);
			this.wkPanel.Controls.Add(this.wkGrid);
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(604, 440);
			this.Controls.Add(this.wkPanel);
			this.Controls.Add(this.radarStatusBar);
			this.Controls.Add(this.radarToolBar);
			this.DataControlsParent = this.wkPanel;
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.Text = "Adicionais";
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
			this.wkPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
