namespace MiraBex
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.importacaoCommand = new WK.Windows.Forms.Command(this.components);
            this.exportacaoCommand = new WK.Windows.Forms.Command(this.components);
            this.sofHouseGrid = new WK.Radar.Windows.HistoricoAtivacaoExGrid();
            this.codigoColumn = new WK.Windows.Forms.WKGridColumn();
            this.filialColumn = new WK.Windows.Forms.WKGridColumn();
            this.razaoSocialColumn = new WK.Windows.Forms.WKGridColumn();
            this.cnpjColumn = new WK.Windows.Forms.WKGridColumn();
            this.contatoColumn = new WK.Windows.Forms.WKGridColumn();
            this.telefoneColumn = new WK.Windows.Forms.WKGridColumn();
            this.emailColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoRespGerEvtColumn = new WK.Windows.Forms.WKGridColumn();
            this.inativoColumn = new WK.Windows.Forms.WKGridColumn();
            this.historicoColumn = new WK.Windows.Forms.WKGridColumn();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.codigoLabel = new System.Windows.Forms.Label();
            this.codigoTextBox = new WK.Windows.Forms.WKTextBox();
            this.novoCodigoLabel = new System.Windows.Forms.Label();
            this.novoCodigoTextBox = new WK.Windows.Forms.WKTextBox();
            this.historicoLabel = new System.Windows.Forms.Label();
            this.historicoTextBox = new WK.Windows.Forms.DataTextBox();
            this.filialLabel = new System.Windows.Forms.Label();
            this.razaoSocialLabel = new System.Windows.Forms.Label();
            this.razaoSocialTextBox = new WK.Windows.Forms.WKTextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.codigoFilialTextBox = new WK.Radar.Windows.FilialTextBox();
            this.filialWkToolTipLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.inativoCheckBox = new System.Windows.Forms.CheckBox();
            this.vertSplitter = new WK.Windows.Forms.WKSplitter();
            this.cnpjTextBox = new WK.Radar.Windows.MascaraTextBox();
            this.cnpjLabel = new System.Windows.Forms.Label();
            this.contatoLabel = new System.Windows.Forms.Label();
            this.contatoTextBox = new WK.Windows.Forms.WKTextBox();
            this.telefoneLabel = new System.Windows.Forms.Label();
            this.dddTelefoneTextBox = new WK.Windows.Forms.WKTextBox();
            this.telefoneTextBox = new WK.Windows.Forms.WKTextBox();
            this.emailLabel = new System.Windows.Forms.Label();
            this.emailTextBox = new WK.Windows.Forms.WKTextBox();
            this.responsavelGeracaoEventoLabel = new System.Windows.Forms.Label();
            this.tipoResponsavelGeracaoEventoCheckableComboBox = new WK.Radar.Windows.TipoResponsavelGeracaoEventoCheckableComboBox();
            this.wkPanel = new WK.Windows.Forms.WKPanel();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.codigoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.razaoSocialRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.cnpjCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.contatoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.dddRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.telefoneRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.emailCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.tipoResponsavelCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sofHouseGrid)).BeginInit();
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
            this.radarCommandList.SetCommand(this.arquivoExportarMenuItem, this.exportacaoCommand);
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
            this.exibirFiltroMenuItem});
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
            // 
            // exibirFiltroMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirFiltroMenuItem, null);
            this.exibirFiltroMenuItem.Index = 5;
            this.exibirFiltroMenuItem.Shortcut = System.Windows.Forms.Shortcut.F9;
            this.exibirFiltroMenuItem.Text = "F&iltro...";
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
            // radarStatusBar
            // 
            this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.ExibirFiltro = false;
            this.radarStatusBar.Location = new System.Drawing.Point(0, 489);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(771, 22);
            this.radarStatusBar.TabIndex = 1;
            this.radarStatusBar.Text = "radarStatusBar1";
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.radarToolBar, null);
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(771, 27);
            this.radarToolBar.TabIndex = 0;
            // 
            // radarCommandList
            // 
            this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
            this.exportacaoCommand,
            this.importacaoCommand});
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // importacaoCommand
            // 
            this.importacaoCommand.Description = "Importação de Software house";
            this.importacaoCommand.ToolTipText = "Importação de Software house";
            this.importacaoCommand.UpdateOnly = false;
            this.importacaoCommand.CommandExecute += new System.EventHandler(this.importacaoCommand_CommandExecute);
            // 
            // exportacaoCommand
            // 
            this.exportacaoCommand.Description = "Exportar Software Houses";
            this.exportacaoCommand.ToolTipText = "Exportar Software Houses";
            this.exportacaoCommand.UpdateOnly = false;
            this.exportacaoCommand.CommandExecute += new System.EventHandler(this.exportacaoCommand_CommandExecute);
            // 
            // sofHouseGrid
            // 
            this.formDataBinder.SetBindActions(this.sofHouseGrid, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.sofHouseGrid, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.sofHouseGrid, null);
            this.sofHouseGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sofHouseGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoColumn,
            this.filialColumn,
            this.razaoSocialColumn,
            this.cnpjColumn,
            this.contatoColumn,
            this.telefoneColumn,
            this.emailColumn,
            this.tipoRespGerEvtColumn,
            this.inativoColumn,
            this.historicoColumn});
            this.radarCommandList.SetCommand(this.sofHouseGrid, null);
            this.sofHouseGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sofHouseGrid.Location = new System.Drawing.Point(0, 27);
            this.sofHouseGrid.Name = "sofHouseGrid";
            this.sofHouseGrid.Size = new System.Drawing.Size(771, 167);
            this.sofHouseGrid.TabIndex = 2;
            this.sofHouseGrid.TabStop = false;
            this.sofHouseGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.sofHouseGrid_LoadCellStyle);
            // 
            // codigoColumn
            // 
            this.codigoColumn.DefaultWidth = 70;
            this.codigoColumn.MappingName = "Codigo";
            this.codigoColumn.Text = "Codigo";
            // 
            // filialColumn
            // 
            this.filialColumn.MappingName = null;
            this.filialColumn.Text = "Filial";
            // 
            // razaoSocialColumn
            // 
            this.razaoSocialColumn.DefaultWidth = 300;
            this.razaoSocialColumn.MappingName = "RazaoSocial";
            this.razaoSocialColumn.Text = "Razão Social";
            // 
            // cnpjColumn
            // 
            this.cnpjColumn.DefaultWidth = 150;
            this.cnpjColumn.MappingName = "CNPJ";
            this.cnpjColumn.Text = "CNPJ";
            // 
            // contatoColumn
            // 
            this.contatoColumn.DefaultWidth = 150;
            this.contatoColumn.MappingName = "Contato";
            this.contatoColumn.Text = "Contato";
            // 
            // telefoneColumn
            // 
            this.telefoneColumn.MappingName = null;
            this.telefoneColumn.Text = "Telefone";
            // 
            // emailColumn
            // 
            this.emailColumn.DefaultWidth = 200;
            this.emailColumn.MappingName = "Email";
            this.emailColumn.Text = "Email";
            // 
            // tipoRespGerEvtColumn
            // 
            this.tipoRespGerEvtColumn.DefaultWidth = 200;
            this.tipoRespGerEvtColumn.MappingName = "TipoResponsavelGeracaoEvento";
            this.tipoRespGerEvtColumn.Text = "Responsável";
            // 
            // inativoColumn
            // 
            this.inativoColumn.MappingName = null;
            this.inativoColumn.Text = "Inativo";
            // 
            // historicoColumn
            // 
            this.historicoColumn.MappingName = null;
            this.historicoColumn.Text = "Histórico";
            // 
            // acaoLabel
            // 
            this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.acaoLabel, null);
            this.radarCommandList.SetCommand(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(4, 10);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(248, 16);
            this.acaoLabel.TabIndex = 1;
            this.acaoLabel.Text = "Inclusão";
            // 
            // codigoLabel
            // 
            this.codigoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.codigoLabel, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.codigoLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.codigoLabel, null);
            this.radarCommandList.SetCommand(this.codigoLabel, null);
            this.codigoLabel.Location = new System.Drawing.Point(4, 36);
            this.codigoLabel.Name = "codigoLabel";
            this.codigoLabel.Size = new System.Drawing.Size(43, 13);
            this.codigoLabel.TabIndex = 2;
            this.codigoLabel.Text = "Código:";
            // 
            // codigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.codigoTextBox, null);
            this.codigoTextBox.Location = new System.Drawing.Point(122, 30);
            this.codigoTextBox.MaxLength = 20;
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.Numerico = true;
            this.codigoTextBox.Size = new System.Drawing.Size(136, 20);
            this.codigoTextBox.TabIndex = 3;
            this.codigoTextBox.Leave += new System.EventHandler(this.codigoTextBox_Leave);
            this.codigoTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.codigoTextBox_Validating);
            // 
            // novoCodigoLabel
            // 
            this.novoCodigoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.novoCodigoLabel, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.novoCodigoLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.novoCodigoLabel, null);
            this.radarCommandList.SetCommand(this.novoCodigoLabel, null);
            this.novoCodigoLabel.Location = new System.Drawing.Point(319, 36);
            this.novoCodigoLabel.Name = "novoCodigoLabel";
            this.novoCodigoLabel.Size = new System.Drawing.Size(72, 13);
            this.novoCodigoLabel.TabIndex = 4;
            this.novoCodigoLabel.Text = "Novo Código:";
            // 
            // novoCodigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.novoCodigoTextBox, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.novoCodigoTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.novoCodigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.novoCodigoTextBox, null);
            this.novoCodigoTextBox.Location = new System.Drawing.Point(414, 29);
            this.novoCodigoTextBox.MaxLength = 20;
            this.novoCodigoTextBox.Name = "novoCodigoTextBox";
            this.novoCodigoTextBox.Numerico = true;
            this.novoCodigoTextBox.Size = new System.Drawing.Size(136, 20);
            this.novoCodigoTextBox.TabIndex = 5;
            // 
            // historicoLabel
            // 
            this.historicoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.historicoLabel, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.historicoLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.historicoLabel, null);
            this.radarCommandList.SetCommand(this.historicoLabel, null);
            this.historicoLabel.Location = new System.Drawing.Point(581, 32);
            this.historicoLabel.Name = "historicoLabel";
            this.historicoLabel.Size = new System.Drawing.Size(37, 13);
            this.historicoLabel.TabIndex = 6;
            this.historicoLabel.Text = "Início:";
            // 
            // historicoTextBox
            // 
            this.formDataBinder.SetBindActions(this.historicoTextBox, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.historicoTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.historicoTextBox, null);
            this.radarCommandList.SetCommand(this.historicoTextBox, null);
            this.historicoTextBox.Location = new System.Drawing.Point(638, 29);
            this.historicoTextBox.Name = "historicoTextBox";
            this.historicoTextBox.Size = new System.Drawing.Size(71, 20);
            this.historicoTextBox.TabIndex = 7;
            this.historicoTextBox.Text = "00/0000";
            this.historicoTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
            // 
            // filialLabel
            // 
            this.filialLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.filialLabel, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.filialLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.filialLabel, null);
            this.radarCommandList.SetCommand(this.filialLabel, null);
            this.filialLabel.Location = new System.Drawing.Point(4, 63);
            this.filialLabel.Name = "filialLabel";
            this.filialLabel.Size = new System.Drawing.Size(30, 13);
            this.filialLabel.TabIndex = 8;
            this.filialLabel.Text = "Filial:";
            // 
            // razaoSocialLabel
            // 
            this.razaoSocialLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.razaoSocialLabel, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.razaoSocialLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.razaoSocialLabel, null);
            this.radarCommandList.SetCommand(this.razaoSocialLabel, null);
            this.razaoSocialLabel.Location = new System.Drawing.Point(4, 90);
            this.razaoSocialLabel.Name = "razaoSocialLabel";
            this.razaoSocialLabel.Size = new System.Drawing.Size(73, 13);
            this.razaoSocialLabel.TabIndex = 11;
            this.razaoSocialLabel.Text = "Razão Social:";
            // 
            // razaoSocialTextBox
            // 
            this.formDataBinder.SetBindActions(this.razaoSocialTextBox, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.razaoSocialTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.razaoSocialTextBox, "RazaoSocial");
            this.radarCommandList.SetCommand(this.razaoSocialTextBox, null);
            this.razaoSocialTextBox.Location = new System.Drawing.Point(122, 84);
            this.razaoSocialTextBox.MaxLength = 100;
            this.razaoSocialTextBox.Name = "razaoSocialTextBox";
            this.razaoSocialTextBox.Size = new System.Drawing.Size(602, 20);
            this.razaoSocialTextBox.TabIndex = 12;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(608, 265);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 25;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(689, 265);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 26;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.OnSair);
            // 
            // codigoFilialTextBox
            // 
            this.codigoFilialTextBox.AcceptButton = this.okButton;
            this.formDataBinder.SetBindActions(this.codigoFilialTextBox, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.codigoFilialTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.codigoFilialTextBox, "IdFilial");
            this.radarCommandList.SetCommand(this.codigoFilialTextBox, null);
            this.codigoFilialTextBox.DescricaoLabel = this.filialWkToolTipLabel;
            this.codigoFilialTextBox.GeneroMasculino = true;
            this.codigoFilialTextBox.Location = new System.Drawing.Point(122, 57);
            this.codigoFilialTextBox.Name = "codigoFilialTextBox";
            this.codigoFilialTextBox.Numerico = true;
            this.codigoFilialTextBox.Size = new System.Drawing.Size(83, 20);
            this.codigoFilialTextBox.SomenteMatriz = true;
            this.codigoFilialTextBox.TabIndex = 9;
            // 
            // filialWkToolTipLabel
            // 
            this.filialWkToolTipLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.filialWkToolTipLabel, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.filialWkToolTipLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.filialWkToolTipLabel, null);
            this.radarCommandList.SetCommand(this.filialWkToolTipLabel, null);
            this.filialWkToolTipLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.filialWkToolTipLabel.Location = new System.Drawing.Point(217, 63);
            this.filialWkToolTipLabel.Name = "filialWkToolTipLabel";
            this.filialWkToolTipLabel.Size = new System.Drawing.Size(511, 13);
            this.filialWkToolTipLabel.TabIndex = 10;
            this.filialWkToolTipLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // inativoCheckBox
            // 
            this.inativoCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.inativoCheckBox, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.inativoCheckBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.inativoCheckBox, "Inativo");
            this.radarCommandList.SetCommand(this.inativoCheckBox, null);
            this.inativoCheckBox.Location = new System.Drawing.Point(8, 249);
            this.inativoCheckBox.Name = "inativoCheckBox";
            this.inativoCheckBox.Size = new System.Drawing.Size(58, 17);
            this.inativoCheckBox.TabIndex = 24;
            this.inativoCheckBox.Text = "Inativo";
            this.inativoCheckBox.UseVisualStyleBackColor = true;
            // 
            // vertSplitter
            // 
            this.formDataBinder.SetBindActions(this.vertSplitter, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.vertSplitter, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.vertSplitter, null);
            this.radarCommandList.SetCommand(this.vertSplitter, null);
            this.vertSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.vertSplitter.Location = new System.Drawing.Point(0, 191);
            this.vertSplitter.Name = "vertSplitter";
            this.vertSplitter.Size = new System.Drawing.Size(771, 3);
            this.vertSplitter.TabIndex = 33;
            this.vertSplitter.TabStop = false;
            // 
            // cnpjTextBox
            // 
            this.formDataBinder.SetBindActions(this.cnpjTextBox, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.cnpjTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.cnpjTextBox, "CNPJ");
            this.radarCommandList.SetCommand(this.cnpjTextBox, null);
            this.cnpjTextBox.Location = new System.Drawing.Point(122, 111);
            this.cnpjTextBox.Mascara = "##.###.###/####.##";
            this.cnpjTextBox.MascaraPadrao = WK.Radar.Windows.TipoMascaraPadrao.CNPJ;
            this.cnpjTextBox.MaxLength = 18;
            this.cnpjTextBox.MensagemErro = "CNPJ inválido";
            this.cnpjTextBox.MostrarMascaraSempre = true;
            this.cnpjTextBox.Name = "cnpjTextBox";
            this.cnpjTextBox.Size = new System.Drawing.Size(136, 20);
            this.cnpjTextBox.TabIndex = 14;
            this.cnpjTextBox.Text = "00..00.0.0/00/0.00";
            this.cnpjTextBox.TextoNaoFormatado = "00.000.000/000";
            this.cnpjTextBox.ValidaZero = false;
            // 
            // cnpjLabel
            // 
            this.cnpjLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.cnpjLabel, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.cnpjLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.cnpjLabel, null);
            this.radarCommandList.SetCommand(this.cnpjLabel, null);
            this.cnpjLabel.Location = new System.Drawing.Point(5, 117);
            this.cnpjLabel.Name = "cnpjLabel";
            this.cnpjLabel.Size = new System.Drawing.Size(37, 13);
            this.cnpjLabel.TabIndex = 13;
            this.cnpjLabel.Text = "CNPJ:";
            // 
            // contatoLabel
            // 
            this.contatoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.contatoLabel, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.contatoLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.contatoLabel, null);
            this.radarCommandList.SetCommand(this.contatoLabel, null);
            this.contatoLabel.Location = new System.Drawing.Point(5, 144);
            this.contatoLabel.Name = "contatoLabel";
            this.contatoLabel.Size = new System.Drawing.Size(47, 13);
            this.contatoLabel.TabIndex = 15;
            this.contatoLabel.Text = "Contato:";
            // 
            // contatoTextBox
            // 
            this.formDataBinder.SetBindActions(this.contatoTextBox, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.contatoTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.contatoTextBox, "Contato");
            this.radarCommandList.SetCommand(this.contatoTextBox, null);
            this.contatoTextBox.Location = new System.Drawing.Point(122, 138);
            this.contatoTextBox.MaxLength = 70;
            this.contatoTextBox.Name = "contatoTextBox";
            this.contatoTextBox.Size = new System.Drawing.Size(602, 20);
            this.contatoTextBox.TabIndex = 16;
            // 
            // telefoneLabel
            // 
            this.telefoneLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.telefoneLabel, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.telefoneLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.telefoneLabel, null);
            this.radarCommandList.SetCommand(this.telefoneLabel, null);
            this.telefoneLabel.Location = new System.Drawing.Point(5, 171);
            this.telefoneLabel.Name = "telefoneLabel";
            this.telefoneLabel.Size = new System.Drawing.Size(52, 13);
            this.telefoneLabel.TabIndex = 17;
            this.telefoneLabel.Text = "Telefone:";
            // 
            // dddTelefoneTextBox
            // 
            this.formDataBinder.SetBindActions(this.dddTelefoneTextBox, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.dddTelefoneTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.dddTelefoneTextBox, "Telefone.DDD");
            this.radarCommandList.SetCommand(this.dddTelefoneTextBox, null);
            this.dddTelefoneTextBox.Location = new System.Drawing.Point(122, 165);
            this.dddTelefoneTextBox.MaxLength = 5;
            this.dddTelefoneTextBox.Name = "dddTelefoneTextBox";
            this.dddTelefoneTextBox.Numerico = true;
            this.dddTelefoneTextBox.Size = new System.Drawing.Size(24, 20);
            this.dddTelefoneTextBox.TabIndex = 18;
            // 
            // telefoneTextBox
            // 
            this.formDataBinder.SetBindActions(this.telefoneTextBox, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.telefoneTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.telefoneTextBox, "Telefone.Numero");
            this.radarCommandList.SetCommand(this.telefoneTextBox, null);
            this.telefoneTextBox.Location = new System.Drawing.Point(158, 165);
            this.telefoneTextBox.MaxLength = 13;
            this.telefoneTextBox.Name = "telefoneTextBox";
            this.telefoneTextBox.Numerico = true;
            this.telefoneTextBox.Size = new System.Drawing.Size(100, 20);
            this.telefoneTextBox.TabIndex = 19;
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.emailLabel, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.emailLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.emailLabel, null);
            this.radarCommandList.SetCommand(this.emailLabel, null);
            this.emailLabel.Location = new System.Drawing.Point(5, 198);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(38, 13);
            this.emailLabel.TabIndex = 20;
            this.emailLabel.Text = "E-mail:";
            // 
            // emailTextBox
            // 
            this.formDataBinder.SetBindActions(this.emailTextBox, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.emailTextBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.emailTextBox, "Email");
            this.radarCommandList.SetCommand(this.emailTextBox, null);
            this.emailTextBox.Location = new System.Drawing.Point(122, 190);
            this.emailTextBox.MaxLength = 60;
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(602, 20);
            this.emailTextBox.TabIndex = 21;
            // 
            // responsavelGeracaoEventoLabel
            // 
            this.responsavelGeracaoEventoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.responsavelGeracaoEventoLabel, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.responsavelGeracaoEventoLabel, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.responsavelGeracaoEventoLabel, null);
            this.radarCommandList.SetCommand(this.responsavelGeracaoEventoLabel, null);
            this.responsavelGeracaoEventoLabel.Location = new System.Drawing.Point(5, 225);
            this.responsavelGeracaoEventoLabel.Name = "responsavelGeracaoEventoLabel";
            this.responsavelGeracaoEventoLabel.Size = new System.Drawing.Size(107, 13);
            this.responsavelGeracaoEventoLabel.TabIndex = 22;
            this.responsavelGeracaoEventoLabel.Text = "Obrigação acessória:";
            // 
            // tipoResponsavelGeracaoEventoCheckableComboBox
            // 
            this.formDataBinder.SetBindActions(this.tipoResponsavelGeracaoEventoCheckableComboBox, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.tipoResponsavelGeracaoEventoCheckableComboBox, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.tipoResponsavelGeracaoEventoCheckableComboBox, "");
            this.radarCommandList.SetCommand(this.tipoResponsavelGeracaoEventoCheckableComboBox, null);
            this.tipoResponsavelGeracaoEventoCheckableComboBox.Filtro = new string[] {
        "(Nenhum)"};
            this.tipoResponsavelGeracaoEventoCheckableComboBox.Location = new System.Drawing.Point(122, 217);
            this.tipoResponsavelGeracaoEventoCheckableComboBox.Name = "tipoResponsavelGeracaoEventoCheckableComboBox";
            this.tipoResponsavelGeracaoEventoCheckableComboBox.OrdenacaoAlfabetica = false;
            this.tipoResponsavelGeracaoEventoCheckableComboBox.RazaoTamanho = 1;
            this.tipoResponsavelGeracaoEventoCheckableComboBox.Size = new System.Drawing.Size(100, 20);
            this.tipoResponsavelGeracaoEventoCheckableComboBox.TabIndex = 23;
            // 
            // wkPanel
            // 
            this.wkPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.wkPanel.Controls.Add(this.tipoResponsavelGeracaoEventoCheckableComboBox);
            this.wkPanel.Controls.Add(this.responsavelGeracaoEventoLabel);
            this.wkPanel.Controls.Add(this.emailTextBox);
            this.wkPanel.Controls.Add(this.emailLabel);
            this.wkPanel.Controls.Add(this.telefoneTextBox);
            this.wkPanel.Controls.Add(this.dddTelefoneTextBox);
            this.wkPanel.Controls.Add(this.telefoneLabel);
            this.wkPanel.Controls.Add(this.contatoTextBox);
            this.wkPanel.Controls.Add(this.contatoLabel);
            this.wkPanel.Controls.Add(this.cnpjLabel);
            this.wkPanel.Controls.Add(this.cnpjTextBox);
            this.wkPanel.Controls.Add(this.inativoCheckBox);
            this.wkPanel.Controls.Add(this.filialWkToolTipLabel);
            this.wkPanel.Controls.Add(this.cancelarButton);
            this.wkPanel.Controls.Add(this.okButton);
            this.wkPanel.Controls.Add(this.razaoSocialTextBox);
            this.wkPanel.Controls.Add(this.razaoSocialLabel);
            this.wkPanel.Controls.Add(this.filialLabel);
            this.wkPanel.Controls.Add(this.historicoTextBox);
            this.wkPanel.Controls.Add(this.historicoLabel);
            this.wkPanel.Controls.Add(this.novoCodigoTextBox);
            this.wkPanel.Controls.Add(this.novoCodigoLabel);
            this.wkPanel.Controls.Add(this.codigoTextBox);
            this.wkPanel.Controls.Add(this.codigoLabel);
            this.wkPanel.Controls.Add(this.acaoLabel);
            this.wkPanel.Controls.Add(this.codigoFilialTextBox);
            this.wkPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wkPanel.Location = new System.Drawing.Point(0, 194);
            this.wkPanel.Name = "wkPanel";
            this.wkPanel.Size = new System.Drawing.Size(771, 295);
            this.wkPanel.TabIndex = 0;
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.codigoRequiredFieldValidator,
            this.razaoSocialRequiredFieldValidator,
            this.cnpjCustomValidator,
            this.contatoRequiredFieldValidator,
            this.dddRequiredFieldValidator,
            this.telefoneRequiredFieldValidator,
            this.emailCustomValidator,
            this.tipoResponsavelCustomValidator});
            // 
            // codigoRequiredFieldValidator
            // 
            this.codigoRequiredFieldValidator.ControlToValidate = this.codigoTextBox;
            this.codigoRequiredFieldValidator.CustomMessage = false;
            this.codigoRequiredFieldValidator.Enabled = true;
            this.codigoRequiredFieldValidator.ErrorMessage = "O campo \"Código\" deve ser informado";
            // 
            // razaoSocialRequiredFieldValidator
            // 
            this.razaoSocialRequiredFieldValidator.ControlToValidate = this.razaoSocialTextBox;
            this.razaoSocialRequiredFieldValidator.CustomMessage = false;
            this.razaoSocialRequiredFieldValidator.Enabled = true;
            this.razaoSocialRequiredFieldValidator.ErrorMessage = "Razão Social deve ser informada.";
            // 
            // cnpjCustomValidator
            // 
            this.cnpjCustomValidator.ControlToValidate = this.cnpjTextBox;
            this.cnpjCustomValidator.CustomMessage = false;
            this.cnpjCustomValidator.Enabled = true;
            this.cnpjCustomValidator.ErrorMessage = "";
            this.cnpjCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.cnpjCustomValidator_CustomValidation);
            // 
            // contatoRequiredFieldValidator
            // 
            this.contatoRequiredFieldValidator.ControlToValidate = this.contatoTextBox;
            this.contatoRequiredFieldValidator.CustomMessage = false;
            this.contatoRequiredFieldValidator.Enabled = true;
            this.contatoRequiredFieldValidator.ErrorMessage = "Contato deve ser informado.";
            // 
            // dddRequiredFieldValidator
            // 
            this.dddRequiredFieldValidator.ControlToValidate = this.dddTelefoneTextBox;
            this.dddRequiredFieldValidator.CustomMessage = false;
            this.dddRequiredFieldValidator.Enabled = true;
            this.dddRequiredFieldValidator.ErrorMessage = "DDD deve ser informado.";
            // 
            // telefoneRequiredFieldValidator
            // 
            this.telefoneRequiredFieldValidator.ControlToValidate = this.telefoneTextBox;
            this.telefoneRequiredFieldValidator.CustomMessage = false;
            this.telefoneRequiredFieldValidator.Enabled = true;
            this.telefoneRequiredFieldValidator.ErrorMessage = "Telefone deve ser informado.";
            // 
            // emailCustomValidator
            // 
            this.emailCustomValidator.ControlToValidate = this.emailTextBox;
            this.emailCustomValidator.CustomMessage = false;
            this.emailCustomValidator.Enabled = true;
            this.emailCustomValidator.ErrorMessage = "Email válido deve ser informado.";
            this.emailCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.customValidator1_CustomValidation);
            // 
            // tipoResponsavelCustomValidator
            // 
            this.tipoResponsavelCustomValidator.ControlToValidate = this.tipoResponsavelGeracaoEventoCheckableComboBox;
            this.tipoResponsavelCustomValidator.CustomMessage = false;
            this.tipoResponsavelCustomValidator.Enabled = true;
            this.tipoResponsavelCustomValidator.ErrorMessage = "Evento deve ser informado.";
            this.tipoResponsavelCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.tipoResponsavelCustomValidator_CustomValidation);
            // 
            // MainForm
            // 
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this, null);
            this.ClientSize = new System.Drawing.Size(771, 511);
            this.radarCommandList.SetCommand(this, null);
            this.Controls.Add(this.vertSplitter);
            this.Controls.Add(this.sofHouseGrid);
            this.Controls.Add(this.wkPanel);
            this.Controls.Add(this.radarToolBar);
            this.Controls.Add(this.radarStatusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(787, 550);
            this.Name = "MainForm";
            this.Text = "Software House";
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sofHouseGrid)).EndInit();
            this.wkPanel.ResumeLayout(false);
            this.wkPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MainMenu mainMenu;
        private WK.Windows.Forms.FormDataBinder formDataBinder;
        private WK.Radar.Windows.RadarCommandList radarCommandList;
        private WK.Radar.Windows.RadarStatusBar radarStatusBar;
        private System.Windows.Forms.MenuItem arquivoMenuItem;
        private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
        private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
        private System.Windows.Forms.MenuItem arquivoImportarMenuItem;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem arquivoExportarMenuItem;
        private System.Windows.Forms.MenuItem menuItem8;
        private System.Windows.Forms.MenuItem arquivoSairMenuItem;
        private System.Windows.Forms.MenuItem editarMenuItem;
        private System.Windows.Forms.MenuItem exibirMenuItem;
        private System.Windows.Forms.MenuItem ajudaMenuItem;
        private System.Windows.Forms.MenuItem editarIncluirMenuItem;
        private System.Windows.Forms.MenuItem editarExcluirMenuItem;
        private System.Windows.Forms.MenuItem editarLimparMenuItem;
        private System.Windows.Forms.MenuItem arquivoImpirmirMenuItem;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
        private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
        private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
        private System.Windows.Forms.MenuItem exibirFiltroMenuItem;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem ajudaAjudaRadarMenuItem;
        private System.Windows.Forms.MenuItem ajudaConteudoIndiceMenuItem;
        private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
        private WK.Radar.Windows.RadarToolBar radarToolBar;
        private WK.Windows.Forms.WKPanel wkPanel;
        private WK.Radar.Windows.HistoricoAtivacaoExGrid sofHouseGrid;
        private System.Windows.Forms.Label acaoLabel;
        private System.Windows.Forms.Label codigoLabel;
        private WK.Windows.Forms.WKTextBox codigoTextBox;
        private System.Windows.Forms.Label novoCodigoLabel;
        private WK.Windows.Forms.WKTextBox novoCodigoTextBox;
        private System.Windows.Forms.Label historicoLabel;
        private WK.Windows.Forms.DataTextBox historicoTextBox;
        private System.Windows.Forms.Label razaoSocialLabel;
        private System.Windows.Forms.Label filialLabel;
        private WK.Windows.Forms.WKTextBox razaoSocialTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelarButton;
        private WK.Radar.Windows.FilialTextBox codigoFilialTextBox;
        private WK.Windows.Forms.WKToolTipLabel filialWkToolTipLabel;
        private WK.Windows.Forms.WKGridColumn codigoColumn;
        private WK.Windows.Forms.WKGridColumn tipoRespGerEvtColumn;
        private WK.Windows.Forms.WKGridColumn razaoSocialColumn;
        private WK.Windows.Forms.WKGridColumn inativoColumn;
        private WK.Windows.Forms.WKGridColumn historicoColumn;
        private WK.Radar.Biz.Comparers.SoftwareHouseComparer sofHouseComparer;
        private WK.Windows.Forms.Validators.FormValidator formValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator codigoRequiredFieldValidator;
        private System.Windows.Forms.CheckBox inativoCheckBox;
        private WK.Windows.Forms.Command exportacaoCommand;
        private WK.Windows.Forms.Command importacaoCommand;
        private WK.Windows.Forms.WKSplitter vertSplitter;
        private System.Windows.Forms.Label cnpjLabel;
        private WK.Radar.Windows.MascaraTextBox cnpjTextBox;
        private WK.Windows.Forms.WKTextBox contatoTextBox;
        private System.Windows.Forms.Label contatoLabel;
        private System.Windows.Forms.Label telefoneLabel;
        private WK.Windows.Forms.WKTextBox dddTelefoneTextBox;
        private WK.Windows.Forms.WKTextBox telefoneTextBox;
        private System.Windows.Forms.Label emailLabel;
        private WK.Windows.Forms.WKTextBox emailTextBox;
        private System.Windows.Forms.Label responsavelGeracaoEventoLabel;
        private WK.Radar.Windows.TipoResponsavelGeracaoEventoCheckableComboBox tipoResponsavelGeracaoEventoCheckableComboBox;
        private WK.Windows.Forms.WKGridColumn filialColumn;
        private WK.Windows.Forms.WKGridColumn cnpjColumn;
        private WK.Windows.Forms.WKGridColumn contatoColumn;
        private WK.Windows.Forms.WKGridColumn telefoneColumn;
        private WK.Windows.Forms.WKGridColumn emailColumn;
        private WK.Windows.Forms.Validators.CustomValidator emailCustomValidator;
        private WK.Windows.Forms.Validators.CustomValidator cnpjCustomValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator dddRequiredFieldValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator telefoneRequiredFieldValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator contatoRequiredFieldValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator razaoSocialRequiredFieldValidator;
        private WK.Windows.Forms.Validators.CustomValidator tipoResponsavelCustomValidator;
    }
}
