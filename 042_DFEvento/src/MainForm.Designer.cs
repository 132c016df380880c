namespace DFEvento
{
    internal sealed partial class MainForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem arquivoMenuItem;
        private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
        private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
        private System.Windows.Forms.MenuItem arquivoSep1MenuItem;
        private System.Windows.Forms.MenuItem arquivoSincronizarMenuItem;
        private System.Windows.Forms.MenuItem arquivoInativarMenuItem;
        private System.Windows.Forms.MenuItem arquivoSep2MenuItem;
        private System.Windows.Forms.MenuItem arquivoSairMenuItem;
        private System.Windows.Forms.MenuItem editarMenuItem;
        private System.Windows.Forms.MenuItem editarIncluirMenuItem;
        private System.Windows.Forms.MenuItem editarLimparMenuItem;
        private System.Windows.Forms.MenuItem editarCopiarMenuItem;
        private System.Windows.Forms.MenuItem exibirMenuItem;
        private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
        private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
        private System.Windows.Forms.MenuItem exibirSep1MenuItem;
        private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
        private System.Windows.Forms.MenuItem filtroMenuItem;
        private System.Windows.Forms.MenuItem exibirIncidenciasMenuItem;
        private System.Windows.Forms.MenuItem exibirEventoseSocialMenuItem;
        private System.Windows.Forms.MenuItem ajudaMenuItem;
        private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
        private WK.Radar.Windows.RadarToolBar radarToolBar;
        private WK.Radar.Windows.RadarCommandList radarCommandList;
        private WK.Radar.Windows.RadarStatusBar radarStatusBar;
        private WK.Windows.Forms.WKGrid wkGrid;
        private WK.Windows.Forms.WKGridColumn codigoGridColumn;
        private WK.Windows.Forms.WKGridColumn descricaoGridColumn;
        private WK.Windows.Forms.WKGridColumn tipoGridColumn;
        private WK.Windows.Forms.WKGridColumn regraGridColumn;
        private WK.Windows.Forms.WKGridColumn inativoGridColumn;
        private System.Windows.Forms.Splitter horzSplitter;
        private System.Windows.Forms.Panel dataPanel;
        private System.Windows.Forms.Panel botoesPanel;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage principalTabPage;
        private System.Windows.Forms.TabPage filtroTabPage;
        private System.Windows.Forms.TabPage proporcionalizacaoTabPage;
        private System.Windows.Forms.Label acaoLabel;
        private WK.Windows.Forms.WKButton okButton;
        private WK.Windows.Forms.WKButton cancelarButton;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ImageList toolBarImageList;
        private System.Windows.Forms.ToolBarButton copiarEventoToolBarButton;
        private System.Windows.Forms.ToolBarButton incidenciasToolBarButton;
        private WK.Windows.Forms.Command copiarEventoCommand;
        private WK.Windows.Forms.Command incidenciasCommand;
        private WK.Windows.Forms.Command sincronizarTabelaEventosCommand;
        private WK.Windows.Forms.Command inativarRubricasCommand;
        private WK.Windows.Forms.FormDataBinder formDataBinder;
        private WK.Windows.Forms.Validators.FormValidator formValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator codigoRequiredFieldValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator descricaoRequiredFieldValidator;
        private WK.Windows.Forms.Validators.CustomValidator tipoHorasCustomValidator;
        private System.Windows.Forms.Label codigoLabel;
        private WK.Windows.Forms.WKTextBox codigoTextBox;
        private System.Windows.Forms.Label descricaoLabel;
        private WK.Windows.Forms.WKTextBox descricaoTextBox;
        private System.Windows.Forms.Label historicoLabel;
        private WK.Windows.Forms.DataTextBox historicoTextBox;
        private System.Windows.Forms.Label regraLabel;
        private System.Windows.Forms.Label labelValor;
        private WK.Windows.Forms.WKValorTextBox valorTextBox;
        private System.Windows.Forms.Label labelMediaAdicional;
        private WK.Radar.Windows.MediaEventoTextBox mediaEventoTextBox;
        private System.Windows.Forms.Label tipoLabel;
        private WK.Radar.Windows.TipoEventoComboBox tipoEventoComboBox;
        private System.Windows.Forms.Label tipoHorasLabel;
        private WK.Radar.Windows.TipoHorasComboBox tipoHorasComboBox;
        private System.Windows.Forms.Label cboLabel;
        private WK.Windows.Filtro.Controles.SelecaoMultipla.CBOTextBoxSelecaoMultipla selecaoCBOTextBox;
        private WK.Radar.Windows.AdicionalTextBox adicionalTextBox;
        private System.Windows.Forms.Label descMediaLabel;
        private System.Windows.Forms.Label descAdicionalLabel;
        private System.Windows.Forms.CheckBox inativoCheckBox;
        private System.Windows.Forms.CheckBox desconsiderarRubricaReciboPagamentoCheckBox;
        private System.Windows.Forms.CheckBox desconsiderarEventoCheckBox;
        private System.Windows.Forms.CheckBox consideraFeriasCheckBox;
        private System.Windows.Forms.CheckBox inssFolhaCheckBox;
        private WK.Windows.Forms.WKButton historicoButton;
        private WK.Windows.Forms.WKButton diferencasButton;
        private System.Windows.Forms.ListBox vinDispoListBox;
        private System.Windows.Forms.ListBox vinSelecListBox;
        private System.Windows.Forms.CheckBox vinCheckBox;
        private System.Windows.Forms.Label vinLabel;
        private System.Windows.Forms.ListBox sitDispoListBox;
        private System.Windows.Forms.ListBox sitSelecListBox;
        private System.Windows.Forms.CheckBox sitCheckBox;
        private System.Windows.Forms.Label sitLabel;
        private System.Windows.Forms.ListBox folDispoListBox;
        private System.Windows.Forms.ListBox folSelecListBox;
        private System.Windows.Forms.CheckBox folCheckBox;
        private System.Windows.Forms.Label folLabel;
        private System.Windows.Forms.ListBox salDispoListBox;
        private System.Windows.Forms.ListBox salSelecListBox;
        private System.Windows.Forms.CheckBox salCheckBox;
        private System.Windows.Forms.Label salLabel;
        private WK.Windows.Forms.WKButton addVinButton;
        private WK.Windows.Forms.WKButton addAllVinButton;
        private WK.Windows.Forms.WKButton remButton;
        private WK.Windows.Forms.WKButton remAllButton;
        private WK.Windows.Forms.WKButton addSitButton;
        private WK.Windows.Forms.WKButton addAllSitButton;
        private WK.Windows.Forms.WKButton remSitButton;
        private WK.Windows.Forms.WKButton remAllSitButton;
        private WK.Windows.Forms.WKButton addFolButton;
        private WK.Windows.Forms.WKButton addAllFolButton;
        private WK.Windows.Forms.WKButton remFolButton;
        private WK.Windows.Forms.WKButton remAllFolButton;
        private WK.Windows.Forms.WKButton addSalButton;
        private WK.Windows.Forms.WKButton addAllSalButton;
        private WK.Windows.Forms.WKButton remSalButton;
        private WK.Windows.Forms.WKButton remAllSalButton;
        private System.Windows.Forms.ListBox propDispoListBox;
        private System.Windows.Forms.ListBox propSelecListBox;
        private WK.Windows.Forms.WKButton addPropButton;
        private WK.Windows.Forms.WKButton addAllPropButton;
        private WK.Windows.Forms.WKButton remPropButton;
        private WK.Windows.Forms.WKButton remAllPropButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.components = new System.ComponentModel.Container();
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSep1MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSincronizarMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoInativarMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSep2MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.editarMenuItem = new System.Windows.Forms.MenuItem();
            this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            this.editarCopiarMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirSep1MenuItem = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.filtroMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirIncidenciasMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirEventoseSocialMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.wkGrid = new WK.Windows.Forms.WKGrid();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.descricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.regraGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.inativoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.horzSplitter = new System.Windows.Forms.Splitter();
            this.dataPanel = new System.Windows.Forms.Panel();
            this.botoesPanel = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.principalTabPage = new System.Windows.Forms.TabPage();
            this.filtroTabPage = new System.Windows.Forms.TabPage();
            this.proporcionalizacaoTabPage = new System.Windows.Forms.TabPage();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.okButton = new WK.Windows.Forms.WKButton();
            this.cancelarButton = new WK.Windows.Forms.WKButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolBarImageList = new System.Windows.Forms.ImageList(this.components);
            this.copiarEventoToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.incidenciasToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.copiarEventoCommand = new WK.Windows.Forms.Command(this.components);
            this.incidenciasCommand = new WK.Windows.Forms.Command(this.components);
            this.sincronizarTabelaEventosCommand = new WK.Windows.Forms.Command(this.components);
            this.inativarRubricasCommand = new WK.Windows.Forms.Command(this.components);
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder(this.components);
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.codigoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.descricaoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.tipoHorasCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.codigoLabel = new System.Windows.Forms.Label();
            this.codigoTextBox = new WK.Windows.Forms.WKTextBox();
            this.descricaoLabel = new System.Windows.Forms.Label();
            this.descricaoTextBox = new WK.Windows.Forms.WKTextBox();
            this.historicoLabel = new System.Windows.Forms.Label();
            this.historicoTextBox = new WK.Windows.Forms.DataTextBox();
            this.regraLabel = new System.Windows.Forms.Label();
            this.labelValor = new System.Windows.Forms.Label();
            this.valorTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.labelMediaAdicional = new System.Windows.Forms.Label();
            this.mediaEventoTextBox = new WK.Radar.Windows.MediaEventoTextBox();
            this.tipoLabel = new System.Windows.Forms.Label();
            this.tipoEventoComboBox = new WK.Radar.Windows.TipoEventoComboBox();
            this.tipoHorasLabel = new System.Windows.Forms.Label();
            this.tipoHorasComboBox = new WK.Radar.Windows.TipoHorasComboBox();
            this.cboLabel = new System.Windows.Forms.Label();
            this.selecaoCBOTextBox = new WK.Windows.Filtro.Controles.SelecaoMultipla.CBOTextBoxSelecaoMultipla();
            this.adicionalTextBox = new WK.Radar.Windows.AdicionalTextBox();
            this.descMediaLabel = new System.Windows.Forms.Label();
            this.descAdicionalLabel = new System.Windows.Forms.Label();
            this.inativoCheckBox = new System.Windows.Forms.CheckBox();
            this.desconsiderarRubricaReciboPagamentoCheckBox = new System.Windows.Forms.CheckBox();
            this.desconsiderarEventoCheckBox = new System.Windows.Forms.CheckBox();
            this.consideraFeriasCheckBox = new System.Windows.Forms.CheckBox();
            this.inssFolhaCheckBox = new System.Windows.Forms.CheckBox();
            this.historicoButton = new WK.Windows.Forms.WKButton();
            this.diferencasButton = new WK.Windows.Forms.WKButton();
            this.vinDispoListBox = new System.Windows.Forms.ListBox();
            this.vinSelecListBox = new System.Windows.Forms.ListBox();
            this.vinCheckBox = new System.Windows.Forms.CheckBox();
            this.vinLabel = new System.Windows.Forms.Label();
            this.sitDispoListBox = new System.Windows.Forms.ListBox();
            this.sitSelecListBox = new System.Windows.Forms.ListBox();
            this.sitCheckBox = new System.Windows.Forms.CheckBox();
            this.sitLabel = new System.Windows.Forms.Label();
            this.folDispoListBox = new System.Windows.Forms.ListBox();
            this.folSelecListBox = new System.Windows.Forms.ListBox();
            this.folCheckBox = new System.Windows.Forms.CheckBox();
            this.folLabel = new System.Windows.Forms.Label();
            this.salDispoListBox = new System.Windows.Forms.ListBox();
            this.salSelecListBox = new System.Windows.Forms.ListBox();
            this.salCheckBox = new System.Windows.Forms.CheckBox();
            this.salLabel = new System.Windows.Forms.Label();
            this.addVinButton = new WK.Windows.Forms.WKButton();
            this.addAllVinButton = new WK.Windows.Forms.WKButton();
            this.remButton = new WK.Windows.Forms.WKButton();
            this.remAllButton = new WK.Windows.Forms.WKButton();
            this.addSitButton = new WK.Windows.Forms.WKButton();
            this.addAllSitButton = new WK.Windows.Forms.WKButton();
            this.remSitButton = new WK.Windows.Forms.WKButton();
            this.remAllSitButton = new WK.Windows.Forms.WKButton();
            this.addFolButton = new WK.Windows.Forms.WKButton();
            this.addAllFolButton = new WK.Windows.Forms.WKButton();
            this.remFolButton = new WK.Windows.Forms.WKButton();
            this.remAllFolButton = new WK.Windows.Forms.WKButton();
            this.addSalButton = new WK.Windows.Forms.WKButton();
            this.addAllSalButton = new WK.Windows.Forms.WKButton();
            this.remSalButton = new WK.Windows.Forms.WKButton();
            this.remAllSalButton = new WK.Windows.Forms.WKButton();
            this.propDispoListBox = new System.Windows.Forms.ListBox();
            this.propSelecListBox = new System.Windows.Forms.ListBox();
            this.addPropButton = new WK.Windows.Forms.WKButton();
            this.addAllPropButton = new WK.Windows.Forms.WKButton();
            this.remPropButton = new WK.Windows.Forms.WKButton();
            this.remAllPropButton = new WK.Windows.Forms.WKButton();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.arquivoMenuItem, this.editarMenuItem, this.exibirMenuItem, this.ajudaMenuItem });
            // 
            // arquivoMenuItem
            // 
            this.arquivoMenuItem.Text = "&Arquivo";
            this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.arquivoAbrirEmpresaMenuItem, this.arquivoFecharEmpresaMenuItem, this.arquivoSep1MenuItem, this.arquivoSincronizarMenuItem, this.arquivoInativarMenuItem, this.arquivoSep2MenuItem, this.arquivoSairMenuItem });
            // 
            // arquivoAbrirEmpresaMenuItem
            // 
            this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
            // 
            // arquivoFecharEmpresaMenuItem
            // 
            this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
            // 
            // arquivoSep1MenuItem
            // 
            this.arquivoSep1MenuItem.Text = "-";
            // 
            // arquivoSincronizarMenuItem
            // 
            this.arquivoSincronizarMenuItem.Text = "&Sincronizar com a Tabela Padrão...";
            // 
            // arquivoInativarMenuItem
            // 
            this.arquivoInativarMenuItem.Text = "&Inativar Rubricas...";
            // 
            // arquivoSep2MenuItem
            // 
            this.arquivoSep2MenuItem.Text = "-";
            // 
            // arquivoSairMenuItem
            // 
            this.arquivoSairMenuItem.Text = "&Sair";
            // 
            // editarMenuItem
            // 
            this.editarMenuItem.Text = "&Editar";
            this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.editarIncluirMenuItem, this.editarLimparMenuItem, this.editarCopiarMenuItem });
            // 
            // editarIncluirMenuItem
            // 
            this.editarIncluirMenuItem.Text = "&Incluir";
            // 
            // editarLimparMenuItem
            // 
            this.editarLimparMenuItem.Text = "&Limpar";
            // 
            // editarCopiarMenuItem
            // 
            this.editarCopiarMenuItem.Text = "&Copiar Rubrica";
            // 
            // exibirMenuItem
            // 
            this.exibirMenuItem.Text = "E&xibir";
            this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.exibirBarraStatusMenuItem, this.exibirBarraFerramentasMenuItem, this.exibirSep1MenuItem, this.exibirAtualizarMenuItem, this.filtroMenuItem, this.exibirIncidenciasMenuItem, this.exibirEventoseSocialMenuItem });
            // 
            // exibirBarraStatusMenuItem
            // 
            this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
            // 
            // exibirBarraFerramentasMenuItem
            // 
            this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
            // 
            // exibirSep1MenuItem
            // 
            this.exibirSep1MenuItem.Text = "-";
            // 
            // exibirAtualizarMenuItem
            // 
            this.exibirAtualizarMenuItem.Text = "&Atualizar";
            // 
            // filtroMenuItem
            // 
            this.filtroMenuItem.Text = "&Filtro...";
            // 
            // exibirIncidenciasMenuItem
            // 
            this.exibirIncidenciasMenuItem.Text = "&Incidências...";
            // 
            // exibirEventoseSocialMenuItem
            // 
            this.exibirEventoseSocialMenuItem.Text = "&Eventos eSocial...";
            // 
            // ajudaMenuItem
            // 
            this.ajudaMenuItem.Text = "Aj&uda";
            this.ajudaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.ajudaSobreMenuItem });
            // 
            // ajudaSobreMenuItem
            // 
            this.ajudaSobreMenuItem.Text = "&Sobre";
            this.exibirEventoseSocialMenuItem.Click += new System.EventHandler(this.exibirEventoseSocialMenuItem_Click);
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.radarToolBar.ImageList = this.toolBarImageList;
            this.radarToolBar.Buttons.Add(this.incidenciasToolBarButton);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ExcluirToolBarButton.Visible = false;
            this.copiarEventoToolBarButton.Text = "Copiar";
            this.copiarEventoToolBarButton.ToolTipText = "Copiar rubrica";
            this.incidenciasToolBarButton.Text = "Incidências";
            this.incidenciasToolBarButton.ToolTipText = "Incidências";
            // 
            // radarCommandList
            // 
            this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] { this.copiarEventoCommand, this.incidenciasCommand, this.sincronizarTabelaEventosCommand, this.inativarRubricasCommand });
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // copiarEventoCommand
            // 
            this.copiarEventoCommand.Description = "Copiar rubrica";
            this.copiarEventoCommand.CommandExecute += new System.EventHandler(this.copiarEventoCommand_CommandExecute);
            this.copiarEventoCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.copiarEventoCommand_CommandUpdate);
            // 
            // incidenciasCommand
            // 
            this.incidenciasCommand.Description = "Incidências";
            this.incidenciasCommand.CommandExecute += new System.EventHandler(this.incidenciasCommand_CommandExecute);
            this.incidenciasCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.incidenciasCommand_CommandUpdate);
            // 
            // sincronizarTabelaEventosCommand
            // 
            this.sincronizarTabelaEventosCommand.Description = "Sincronizar com a tabela padrão";
            this.sincronizarTabelaEventosCommand.CommandExecute += new System.EventHandler(this.sincronizarTabelaEventosCommand_CommandExecute);
            // 
            // inativarRubricasCommand
            // 
            this.inativarRubricasCommand.Description = "Inativar rubricas";
            this.inativarRubricasCommand.CommandExecute += new System.EventHandler(this.inativarRubricasCommand_CommandExecute);
            // 
            // radarStatusBar
            // 
            this.radarStatusBar.Name = "radarStatusBar";
            // 
            // wkGrid
            // 
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] { this.codigoGridColumn, this.descricaoGridColumn, this.tipoGridColumn, this.regraGridColumn, this.inativoGridColumn });
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(800, 180);
            this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
            this.codigoGridColumn.Text = "Código";
            this.codigoGridColumn.DefaultWidth = 60;
            this.descricaoGridColumn.Text = "Descrição";
            this.descricaoGridColumn.DefaultWidth = 250;
            this.tipoGridColumn.Text = "Tipo";
            this.tipoGridColumn.DefaultWidth = 100;
            this.regraGridColumn.Text = "Regra";
            this.regraGridColumn.DefaultWidth = 200;
            this.inativoGridColumn.Text = "Inativo";
            this.inativoGridColumn.DefaultWidth = 60;
            // 
            // horzSplitter
            // 
            this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.AddRange(new System.Windows.Forms.Control[] { this.tabControl, this.botoesPanel });
            this.botoesPanel.Size = new System.Drawing.Size(800, 34);
            this.botoesPanel.Controls.AddRange(new System.Windows.Forms.Control[] { this.acaoLabel, this.okButton, this.cancelarButton });
            this.botoesPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.botoesPanel.Height = 34;
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Name = "dataPanel";
            // 
            // tabControl
            // 
            this.tabControl.Controls.AddRange(new System.Windows.Forms.Control[] { this.principalTabPage, this.filtroTabPage, this.proporcionalizacaoTabPage });
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.principalTabPage.Text = "Principal";
            this.filtroTabPage.Text = "Filtro";
            this.proporcionalizacaoTabPage.Text = "Proporcionalização";
            // 
            // acaoLabel
            // 
            this.acaoLabel.Location = new System.Drawing.Point(8, 10);
            this.acaoLabel.AutoSize = true;
            // 
            // okButton
            // 
            this.okButton.Text = "OK";
            this.okButton.Location = new System.Drawing.Point(630, 5);
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Location = new System.Drawing.Point(712, 5);
            this.cancelarButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // imageList
            // 
            this.imageList.Images.Add((System.Drawing.Image)(resources.GetObject("copiarEvento.Image")));
            this.imageList.Images.Add((System.Drawing.Image)(resources.GetObject("incidencias.Image")));
            // 
            // principalTabPage
            // 
            this.codigoLabel.Text = "Código:";
            this.codigoLabel.Location = new System.Drawing.Point(10, 15);
            this.codigoLabel.AutoSize = true;
            this.codigoTextBox.Location = new System.Drawing.Point(90, 12);
            this.codigoTextBox.Width = 70;
            this.descricaoLabel.Text = "Descrição:";
            this.descricaoLabel.Location = new System.Drawing.Point(10, 43);
            this.descricaoLabel.AutoSize = true;
            this.descricaoTextBox.Location = new System.Drawing.Point(90, 40);
            this.descricaoTextBox.Width = 300;
            this.historicoLabel.Text = "Histórico:";
            this.historicoLabel.Location = new System.Drawing.Point(10, 71);
            this.historicoLabel.AutoSize = true;
            this.historicoTextBox.Location = new System.Drawing.Point(90, 68);
            this.historicoTextBox.Width = 70;
            this.regraLabel.Text = "Regra:";
            this.regraLabel.Location = new System.Drawing.Point(10, 99);
            this.regraLabel.AutoSize = true;
            this.labelValor.Text = "Valor:";
            this.labelValor.Location = new System.Drawing.Point(10, 127);
            this.labelValor.AutoSize = true;
            this.valorTextBox.Location = new System.Drawing.Point(90, 124);
            this.valorTextBox.Width = 100;
            this.labelMediaAdicional.Text = "Média:";
            this.labelMediaAdicional.Location = new System.Drawing.Point(10, 155);
            this.labelMediaAdicional.AutoSize = true;
            this.mediaEventoTextBox.Location = new System.Drawing.Point(90, 152);
            this.mediaEventoTextBox.Width = 70;
            this.tipoLabel.Text = "Tipo:";
            this.tipoLabel.Location = new System.Drawing.Point(10, 183);
            this.tipoLabel.AutoSize = true;
            this.tipoEventoComboBox.Location = new System.Drawing.Point(90, 180);
            this.tipoEventoComboBox.Width = 160;
            this.tipoHorasLabel.Text = "Horas:";
            this.tipoHorasLabel.Location = new System.Drawing.Point(10, 211);
            this.tipoHorasLabel.AutoSize = true;
            this.tipoHorasComboBox.Location = new System.Drawing.Point(90, 208);
            this.tipoHorasComboBox.Width = 160;
            this.cboLabel.Text = "CBOs:";
            this.cboLabel.Location = new System.Drawing.Point(10, 239);
            this.cboLabel.AutoSize = true;
            this.selecaoCBOTextBox.Location = new System.Drawing.Point(90, 236);
            this.selecaoCBOTextBox.Width = 300;
            this.adicionalTextBox.Location = new System.Drawing.Point(90, 152);
            this.adicionalTextBox.Width = 200;
            this.adicionalTextBox.BotaoEstendidoClick += new System.EventHandler(this.adicionalTextBox_BotaoEstendido_Click);
            this.descMediaLabel.Location = new System.Drawing.Point(170, 155);
            this.descMediaLabel.AutoSize = true;
            this.descAdicionalLabel.Location = new System.Drawing.Point(295, 155);
            this.descAdicionalLabel.Text = "(F4)";
            this.descAdicionalLabel.AutoSize = true;
            this.inativoCheckBox.Text = "Inativo";
            this.inativoCheckBox.Location = new System.Drawing.Point(420, 12);
            this.inativoCheckBox.AutoSize = true;
            this.formDataBinder.SetBindProperty(this.inativoCheckBox, "Inativo");
            this.desconsiderarRubricaReciboPagamentoCheckBox.Text = "Desconsiderar no recibo de pagamento";
            this.desconsiderarRubricaReciboPagamentoCheckBox.Location = new System.Drawing.Point(420, 40);
            this.desconsiderarRubricaReciboPagamentoCheckBox.AutoSize = true;
            this.formDataBinder.SetBindProperty(this.desconsiderarRubricaReciboPagamentoCheckBox, "DesconsiderarRubricaReciboPagamento");
            this.desconsiderarEventoCheckBox.Text = "Desconsiderar evento na maioria dos eSocial's de valores";
            this.desconsiderarEventoCheckBox.Location = new System.Drawing.Point(420, 68);
            this.desconsiderarEventoCheckBox.AutoSize = true;
            this.formDataBinder.SetBindProperty(this.desconsiderarEventoCheckBox, "DesconsiderarEventoeSocial");
            this.consideraFeriasCheckBox.Text = "Considera férias";
            this.consideraFeriasCheckBox.Location = new System.Drawing.Point(420, 96);
            this.consideraFeriasCheckBox.AutoSize = true;
            this.formDataBinder.SetBindProperty(this.consideraFeriasCheckBox, "ConsideraFerias");
            this.inssFolhaCheckBox.Text = "INSS na folha";
            this.inssFolhaCheckBox.Location = new System.Drawing.Point(420, 124);
            this.inssFolhaCheckBox.AutoSize = true;
            this.formDataBinder.SetBindProperty(this.inssFolhaCheckBox, "INSSFolha");
            this.historicoButton.Text = "Históricos...";
            this.historicoButton.Location = new System.Drawing.Point(170, 66);
            this.historicoButton.Click += new System.EventHandler(this.historicoButton_Click);
            this.diferencasButton.Text = "Diferenças...";
            this.diferencasButton.Location = new System.Drawing.Point(250, 66);
            this.diferencasButton.Click += new System.EventHandler(this.diferencasButton_Click);
            this.codigoTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.codigoTextBox_Validating);
            this.tipoEventoComboBox.SelectedValueChanged += new System.EventHandler(this.tipoEventoComboBox_SelectedValueChanged);
            this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
            this.formDataBinder.SetBindProperty(this.descricaoTextBox, "Descricao");
            this.formDataBinder.SetBindProperty(this.valorTextBox, "Valor");
            this.principalTabPage.Controls.AddRange(new System.Windows.Forms.Control[] { this.codigoLabel, this.codigoTextBox, this.descricaoLabel, this.descricaoTextBox, this.historicoLabel, this.historicoTextBox, this.regraLabel, this.labelValor, this.valorTextBox, this.labelMediaAdicional, this.mediaEventoTextBox, this.tipoLabel, this.tipoEventoComboBox, this.tipoHorasLabel, this.tipoHorasComboBox, this.cboLabel, this.selecaoCBOTextBox, this.adicionalTextBox, this.descMediaLabel, this.descAdicionalLabel, this.inativoCheckBox, this.desconsiderarRubricaReciboPagamentoCheckBox, this.desconsiderarEventoCheckBox, this.consideraFeriasCheckBox, this.inssFolhaCheckBox, this.historicoButton, this.diferencasButton });
            // 
            // filtroTabPage
            // 
            this.vinLabel.Text = "Vínculos:";
            this.vinLabel.Location = new System.Drawing.Point(10, 10);
            this.vinLabel.AutoSize = true;
            this.vinDispoListBox.Location = new System.Drawing.Point(10, 26);
            this.vinDispoListBox.Size = new System.Drawing.Size(150, 95);
            this.vinDispoListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.vinDispoListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.vinDispoListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DesenhaItemsDoListBox);
            this.vinSelecListBox.Location = new System.Drawing.Point(210, 26);
            this.vinSelecListBox.Size = new System.Drawing.Size(150, 95);
            this.vinSelecListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.vinSelecListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.vinSelecListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DesenhaItemsDoListBox);
            this.addVinButton.Text = ">";
            this.addVinButton.Location = new System.Drawing.Point(165, 26);
            this.addVinButton.Size = new System.Drawing.Size(40, 22);
            this.addVinButton.Click += new System.EventHandler(this.addVinButton_Click);
            this.addAllVinButton.Text = ">>";
            this.addAllVinButton.Location = new System.Drawing.Point(165, 49);
            this.addAllVinButton.Size = new System.Drawing.Size(40, 22);
            this.addAllVinButton.Click += new System.EventHandler(this.addAllVinButton_Click);
            this.remButton.Text = "<";
            this.remButton.Location = new System.Drawing.Point(165, 72);
            this.remButton.Size = new System.Drawing.Size(40, 22);
            this.remButton.Click += new System.EventHandler(this.remButton_Click);
            this.remAllButton.Text = "<<";
            this.remAllButton.Location = new System.Drawing.Point(165, 95);
            this.remAllButton.Size = new System.Drawing.Size(40, 22);
            this.remAllButton.Click += new System.EventHandler(this.remAllButton_Click);
            this.vinCheckBox.Text = "Desconsiderar";
            this.vinCheckBox.Location = new System.Drawing.Point(210, 123);
            this.vinCheckBox.AutoSize = true;
            this.formDataBinder.SetBindProperty(this.vinCheckBox, "DesconsideraVinculo");
            this.sitLabel.Text = "Situações:";
            this.sitLabel.Location = new System.Drawing.Point(10, 150);
            this.sitLabel.AutoSize = true;
            this.sitDispoListBox.Location = new System.Drawing.Point(10, 166);
            this.sitDispoListBox.Size = new System.Drawing.Size(150, 95);
            this.sitDispoListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.sitDispoListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.sitDispoListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DesenhaItemsDoListBox);
            this.sitSelecListBox.Location = new System.Drawing.Point(210, 166);
            this.sitSelecListBox.Size = new System.Drawing.Size(150, 95);
            this.sitSelecListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.sitSelecListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.sitSelecListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DesenhaItemsDoListBox);
            this.addSitButton.Text = ">";
            this.addSitButton.Location = new System.Drawing.Point(165, 166);
            this.addSitButton.Size = new System.Drawing.Size(40, 22);
            this.addSitButton.Click += new System.EventHandler(this.addSitButton_Click);
            this.addAllSitButton.Text = ">>";
            this.addAllSitButton.Location = new System.Drawing.Point(165, 189);
            this.addAllSitButton.Size = new System.Drawing.Size(40, 22);
            this.addAllSitButton.Click += new System.EventHandler(this.addAllSitButton_Click);
            this.remSitButton.Text = "<";
            this.remSitButton.Location = new System.Drawing.Point(165, 212);
            this.remSitButton.Size = new System.Drawing.Size(40, 22);
            this.remSitButton.Click += new System.EventHandler(this.remSitButton_Click);
            this.remAllSitButton.Text = "<<";
            this.remAllSitButton.Location = new System.Drawing.Point(165, 235);
            this.remAllSitButton.Size = new System.Drawing.Size(40, 22);
            this.remAllSitButton.Click += new System.EventHandler(this.remAllSitButton_Click);
            this.sitCheckBox.Text = "Desconsiderar";
            this.sitCheckBox.Location = new System.Drawing.Point(210, 263);
            this.sitCheckBox.AutoSize = true;
            this.formDataBinder.SetBindProperty(this.sitCheckBox, "DesconsideraSituacao");
            this.folLabel.Text = "Folhas:";
            this.folLabel.Location = new System.Drawing.Point(400, 10);
            this.folLabel.AutoSize = true;
            this.folDispoListBox.Location = new System.Drawing.Point(400, 26);
            this.folDispoListBox.Size = new System.Drawing.Size(150, 95);
            this.folDispoListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.folDispoListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.folDispoListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DesenhaItemsDoListBox);
            this.folSelecListBox.Location = new System.Drawing.Point(600, 26);
            this.folSelecListBox.Size = new System.Drawing.Size(150, 95);
            this.folSelecListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.folSelecListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.folSelecListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DesenhaItemsDoListBox);
            this.addFolButton.Text = ">";
            this.addFolButton.Location = new System.Drawing.Point(555, 26);
            this.addFolButton.Size = new System.Drawing.Size(40, 22);
            this.addFolButton.Click += new System.EventHandler(this.addFolButton_Click);
            this.addAllFolButton.Text = ">>";
            this.addAllFolButton.Location = new System.Drawing.Point(555, 49);
            this.addAllFolButton.Size = new System.Drawing.Size(40, 22);
            this.addAllFolButton.Click += new System.EventHandler(this.addAllFolButton_Click);
            this.remFolButton.Text = "<";
            this.remFolButton.Location = new System.Drawing.Point(555, 72);
            this.remFolButton.Size = new System.Drawing.Size(40, 22);
            this.remFolButton.Click += new System.EventHandler(this.remFolButton_Click);
            this.remAllFolButton.Text = "<<";
            this.remAllFolButton.Location = new System.Drawing.Point(555, 95);
            this.remAllFolButton.Size = new System.Drawing.Size(40, 22);
            this.remAllFolButton.Click += new System.EventHandler(this.remAllFolButton_Click);
            this.folCheckBox.Text = "Desconsiderar";
            this.folCheckBox.Location = new System.Drawing.Point(600, 123);
            this.folCheckBox.AutoSize = true;
            this.formDataBinder.SetBindProperty(this.folCheckBox, "DesconsideraTipoFolha");
            this.salLabel.Text = "Salários:";
            this.salLabel.Location = new System.Drawing.Point(400, 150);
            this.salLabel.AutoSize = true;
            this.salDispoListBox.Location = new System.Drawing.Point(400, 166);
            this.salDispoListBox.Size = new System.Drawing.Size(150, 95);
            this.salDispoListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.salDispoListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.salDispoListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DesenhaItemsDoListBox);
            this.salSelecListBox.Location = new System.Drawing.Point(600, 166);
            this.salSelecListBox.Size = new System.Drawing.Size(150, 95);
            this.salSelecListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.salSelecListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.salSelecListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DesenhaItemsDoListBox);
            this.addSalButton.Text = ">";
            this.addSalButton.Location = new System.Drawing.Point(555, 166);
            this.addSalButton.Size = new System.Drawing.Size(40, 22);
            this.addSalButton.Click += new System.EventHandler(this.addSalButton_Click);
            this.addAllSalButton.Text = ">>";
            this.addAllSalButton.Location = new System.Drawing.Point(555, 189);
            this.addAllSalButton.Size = new System.Drawing.Size(40, 22);
            this.addAllSalButton.Click += new System.EventHandler(this.addAllSalButton_Click);
            this.remSalButton.Text = "<";
            this.remSalButton.Location = new System.Drawing.Point(555, 212);
            this.remSalButton.Size = new System.Drawing.Size(40, 22);
            this.remSalButton.Click += new System.EventHandler(this.remSalButton_Click);
            this.remAllSalButton.Text = "<<";
            this.remAllSalButton.Location = new System.Drawing.Point(555, 235);
            this.remAllSalButton.Size = new System.Drawing.Size(40, 22);
            this.remAllSalButton.Click += new System.EventHandler(this.remAllSalButton_Click);
            this.salCheckBox.Text = "Desconsiderar";
            this.salCheckBox.Location = new System.Drawing.Point(600, 263);
            this.salCheckBox.AutoSize = true;
            this.formDataBinder.SetBindProperty(this.salCheckBox, "DesconsideraTipoSalario");
            this.filtroTabPage.Controls.AddRange(new System.Windows.Forms.Control[] { this.vinDispoListBox, this.vinSelecListBox, this.addVinButton, this.addAllVinButton, this.remButton, this.remAllButton, this.vinLabel, this.vinCheckBox, this.sitDispoListBox, this.sitSelecListBox, this.addSitButton, this.addAllSitButton, this.remSitButton, this.remAllSitButton, this.sitLabel, this.sitCheckBox, this.folDispoListBox, this.folSelecListBox, this.addFolButton, this.addAllFolButton, this.remFolButton, this.remAllFolButton, this.folLabel, this.folCheckBox, this.salDispoListBox, this.salSelecListBox, this.addSalButton, this.addAllSalButton, this.remSalButton, this.remAllSalButton, this.salLabel, this.salCheckBox });
            // 
            // proporcionalizacaoTabPage
            // 
            this.propDispoListBox.Location = new System.Drawing.Point(10, 10);
            this.propDispoListBox.Size = new System.Drawing.Size(150, 150);
            this.propDispoListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.propDispoListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.propDispoListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DesenhaItemsDoListBox);
            this.propSelecListBox.Location = new System.Drawing.Point(215, 10);
            this.propSelecListBox.Size = new System.Drawing.Size(150, 150);
            this.propSelecListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.propSelecListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.propSelecListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DesenhaItemsDoListBox);
            this.addPropButton.Text = ">";
            this.addPropButton.Location = new System.Drawing.Point(165, 20);
            this.addPropButton.Size = new System.Drawing.Size(45, 22);
            this.addPropButton.Click += new System.EventHandler(this.addPropButton_Click);
            this.addAllPropButton.Text = ">>";
            this.addAllPropButton.Location = new System.Drawing.Point(165, 45);
            this.addAllPropButton.Size = new System.Drawing.Size(45, 22);
            this.addAllPropButton.Click += new System.EventHandler(this.addAllPropButton_Click);
            this.remPropButton.Text = "<";
            this.remPropButton.Location = new System.Drawing.Point(165, 70);
            this.remPropButton.Size = new System.Drawing.Size(45, 22);
            this.remPropButton.Click += new System.EventHandler(this.remPropButton_Click);
            this.remAllPropButton.Text = "<<";
            this.remAllPropButton.Location = new System.Drawing.Point(165, 95);
            this.remAllPropButton.Size = new System.Drawing.Size(45, 22);
            this.remAllPropButton.Click += new System.EventHandler(this.remAllPropButton_Click);
            this.proporcionalizacaoTabPage.Controls.AddRange(new System.Windows.Forms.Control[] { this.propDispoListBox, this.propSelecListBox, this.addPropButton, this.addAllPropButton, this.remPropButton, this.remAllPropButton });
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] { this.codigoRequiredFieldValidator, this.descricaoRequiredFieldValidator, this.tipoHorasCustomValidator });
            this.codigoRequiredFieldValidator.ControlToValidate = this.codigoTextBox;
            this.codigoRequiredFieldValidator.ErrorMessage = "O código da rubrica deve ser informado.";
            this.descricaoRequiredFieldValidator.ControlToValidate = this.descricaoTextBox;
            this.descricaoRequiredFieldValidator.ErrorMessage = "A descrição da rubrica deve ser informada.";
            this.tipoHorasCustomValidator.ControlToValidate = this.tipoHorasComboBox;
            this.tipoHorasCustomValidator.ErrorMessage = "O tipo de horas \"Não se aplica\" não é permitido para rubricas com situações base.";
            this.tipoHorasCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.tipoHorasCustomValidator_CustomValidation);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.horzSplitter);
            this.Controls.Add(this.wkGrid);
            this.Controls.Add(this.radarToolBar);
            this.Controls.Add(this.radarStatusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            this.dataPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
