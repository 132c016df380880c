namespace DFAdmPre
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
			this.empregadoToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
			this.empregadoCommand = new WK.Windows.Forms.Command(this.components);
			this.importarCommand = new WK.Windows.Forms.Command(this.components);
			this.exportarCommand = new WK.Windows.Forms.Command(this.components);
			this.gerarPendenciaeSocialCommand = new WK.Windows.Forms.Command(this.components);
			this.visualizarQualificacaoCadastralCommand = new WK.Windows.Forms.Command(this.components);
			this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
			this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.importarMenuItem = new System.Windows.Forms.MenuItem();
			this.exportarMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSeparator1MenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoImprimirMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSeparator2MenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
			this.editarMenuItem = new System.Windows.Forms.MenuItem();
			this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
			this.separator4MenuItem = new System.Windows.Forms.MenuItem();
			this.gerarPendenciaeSocialMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
			this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
			this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.exibirFiltroMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
			this.configurarListaMenuItemPlaceHolder = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.exibirEventoseSocialMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirQualificacaoCadastralMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirCadastroEmpregadoMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
			this.separator5MenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
			this.wkGrid = new WK.Windows.Forms.WKGrid();
			this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.filialGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.fichaGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.nomeGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.dataNascimentoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.dataAdmissaoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.cpfGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.funcionarioGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.excluidoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.qualificacaoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.CPFGroupBox = new System.Windows.Forms.GroupBox();
			this.CPFTextBox = new WK.Radar.Windows.MascaraTextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.dataAdmissaoTextBox = new WK.Windows.Forms.DataTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.dataNascimentoTextBox = new WK.Windows.Forms.DataTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.nomeTextBox = new WK.Windows.Forms.WKTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.numeroFichaTextBox = new WK.Windows.Forms.WKTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.filialTextBox = new WK.Radar.Windows.FilialTextBox();
			this.descricaoFilialLabel = new System.Windows.Forms.Label();
			this.cancelarButton = new WK.Windows.Forms.WKButton();
			this.okButton = new WK.Windows.Forms.WKButton();
			this.horzSplitter = new WK.Windows.Forms.WKSplitter();
			this.acaoLabel = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.codigoTextBox = new WK.Windows.Forms.WKTextBox();
			this.novoCodigoTextBox = new WK.Windows.Forms.WKTextBox();
			this.EmpregradoTextBox = new WK.Radar.Windows.FuncionarioTextBox();
			this.descricaoFuncionarioLabel = new System.Windows.Forms.Label();
			this.labelEmpreado = new System.Windows.Forms.Label();
			this.labelCategoria = new System.Windows.Forms.Label();
			this.categoriaTextBox = new WK.Radar.Windows.CategoriaTextBox();
			this.categoriaDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
			this.wkTabControl1 = new WK.Windows.Forms.WKTabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.DescricaoCodigoESocialLabel = new System.Windows.Forms.Label();
			this.DescricaoVinculolabel = new System.Windows.Forms.Label();
			this.DescricaoCargolabel = new System.Windows.Forms.Label();
			this.labelVinculo = new System.Windows.Forms.Label();
			this.labelCargo = new System.Windows.Forms.Label();
			this.categoriaESocialTextBox = new WK.Radar.Windows.TipoCategoriaeSocialTextBox();
			this.CategoriaESociallabel = new System.Windows.Forms.Label();
			this.cargoTextBox = new WK.Radar.Windows.CargoTextBox();
			this.vinculoTextBox = new WK.Radar.Windows.VinculoTextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tipoSalarioComboBox = new WK.Radar.Windows.TipoSalarioComboBox();
			this.labelTipoSalario = new System.Windows.Forms.Label();
			this.valorSalarioTextBox = new WK.Windows.Forms.WKValorTextBox();
			this.valorSalariolabel = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tipoContratoComboBox = new WK.Radar.Windows.TipoContratoComboBox();
			this.vinculadoFatoCheckBox = new System.Windows.Forms.CheckBox();
			this.tipoContratolabel = new System.Windows.Forms.Label();
			this.terminoContratoTextBox = new WK.Windows.Forms.DataTextBox();
			this.labelTerminoContrato = new System.Windows.Forms.Label();
			this.labelDiasContrato = new System.Windows.Forms.Label();
			this.diasContratoTextBox = new WK.Windows.Forms.WKTextBox();
			this.codigoESocialTextBox = new WK.Windows.Forms.WKTextBox();
			this.codigoESociallabel = new System.Windows.Forms.Label();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.wkPanel = new WK.Windows.Forms.WKPanel();
			this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
			this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
			this.codigoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.novoCodigoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.nomeRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.dataNascimentoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.dataAdmissaoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.cpfCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.categoriaCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.diasContratoCustomValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.filialCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
			this.CPFGroupBox.SuspendLayout();
			this.wkTabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.wkPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// radarToolBar
			// 
			this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.radarToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.empregadoToolBarButton});
			this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
			this.radarToolBar.DropDownArrows = true;
			this.radarToolBar.Location = new System.Drawing.Point(0, 0);
			this.radarToolBar.Name = "radarToolBar";
			this.radarToolBar.RadarCommandList = this.radarCommandList;
			this.radarToolBar.ShowToolTips = true;
			this.radarToolBar.Size = new System.Drawing.Size(897, 27);
			this.radarToolBar.TabIndex = 0;
			// 
			// empregadoToolBarButton
			// 
			this.radarCommandList.SetCommand(this.empregadoToolBarButton, this.empregadoCommand);
			this.empregadoToolBarButton.Name = "empregadoToolBarButton";
			this.empregadoToolBarButton.ToolTipText = "Cadastro de Empregados";
			// 
			// radarCommandList
			// 
			this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
            this.empregadoCommand,
            this.importarCommand,
            this.exportarCommand,
            this.gerarPendenciaeSocialCommand,
            this.visualizarQualificacaoCadastralCommand});
			this.radarCommandList.StatusBar = this.radarStatusBar;
			this.radarCommandList.ToolBar = this.radarToolBar;
			// 
			// empregadoCommand
			// 
			this.empregadoCommand.Description = "Cadastro de Empregados";
			this.empregadoCommand.ToolTipText = "Cadastro de Empregados";
			this.empregadoCommand.UpdateOnly = false;
			this.empregadoCommand.CommandExecute += new System.EventHandler(this.empregadoCommand_CommandExecute);
			this.empregadoCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.empregadoCommand_CommandUpdate);
			// 
			// importarCommand
			// 
			this.importarCommand.Description = "Importar admissões preliminares";
			this.importarCommand.ToolTipText = "Importar admissões preliminares";
			this.importarCommand.UpdateOnly = false;
			this.importarCommand.CommandExecute += new System.EventHandler(this.importarCommand_CommandExecute);
			// 
			// exportarCommand
			// 
			this.exportarCommand.Description = "Exportar admissões preliminares";
			this.exportarCommand.ToolTipText = "Exportar admissões preliminares";
			this.exportarCommand.UpdateOnly = false;
			this.exportarCommand.CommandExecute += new System.EventHandler(this.exportarCommand_CommandExecute);
			// 
			// gerarPendenciaeSocialCommand
			// 
			this.gerarPendenciaeSocialCommand.Description = "Gerar pendência eSocial";
			this.gerarPendenciaeSocialCommand.UpdateOnly = false;
			this.gerarPendenciaeSocialCommand.CommandExecute += new System.EventHandler(this.gerarPendenciaeSocialCommand_CommandExecute);
			this.gerarPendenciaeSocialCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.gerarPendenciaeSocialCommand_CommandUpdate);
			// 
			// visualizarQualificacaoCadastralCommand
			// 
			this.visualizarQualificacaoCadastralCommand.Description = "Visualizar Qualificação Cadastral";
			this.visualizarQualificacaoCadastralCommand.ToolTipText = "Visualizar Qualificação Cadastral";
			this.visualizarQualificacaoCadastralCommand.UpdateOnly = false;
			this.visualizarQualificacaoCadastralCommand.CommandExecute += new System.EventHandler(this.visualizarQualificacaoCadastralCommand_CommandExecute);
			this.visualizarQualificacaoCadastralCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.visualizarQualificacaoCadastralCommand_CommandUpdate);
			// 
			// radarStatusBar
			// 
			this.radarStatusBar.ExibirFiltro = false;
			this.radarStatusBar.Location = new System.Drawing.Point(0, 659);
			this.radarStatusBar.Name = "radarStatusBar";
			this.radarStatusBar.ShowPanels = true;
			this.radarStatusBar.Size = new System.Drawing.Size(897, 22);
			this.radarStatusBar.TabIndex = 1;
			// 
			// arquivoMenuItem
			// 
			this.arquivoMenuItem.Index = 0;
			this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.menuItem3,
            this.importarMenuItem,
            this.exportarMenuItem,
            this.arquivoSeparator1MenuItem,
            this.arquivoImprimirMenuItem,
            this.arquivoSeparator2MenuItem,
            this.arquivoSairMenuItem});
			this.arquivoMenuItem.Text = "&Arquivo";
			// 
			// arquivoAbrirEmpresaMenuItem
			// 
			this.arquivoAbrirEmpresaMenuItem.Index = 0;
			this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
			// 
			// arquivoFecharEmpresaMenuItem
			// 
			this.arquivoFecharEmpresaMenuItem.Index = 1;
			this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "-";
			// 
			// importarMenuItem
			// 
			this.radarCommandList.SetCommand(this.importarMenuItem, this.importarCommand);
			this.importarMenuItem.Index = 3;
			this.importarMenuItem.Text = "Importar...";
			// 
			// exportarMenuItem
			// 
			this.radarCommandList.SetCommand(this.exportarMenuItem, this.exportarCommand);
			this.exportarMenuItem.Index = 4;
			this.exportarMenuItem.Text = "Exportar...";
			// 
			// arquivoSeparator1MenuItem
			// 
			this.arquivoSeparator1MenuItem.Index = 5;
			this.arquivoSeparator1MenuItem.Text = "-";
			// 
			// arquivoImprimirMenuItem
			// 
			this.arquivoImprimirMenuItem.Index = 6;
			this.arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.arquivoImprimirMenuItem.Text = "I&mprimir...";
			// 
			// arquivoSeparator2MenuItem
			// 
			this.arquivoSeparator2MenuItem.Index = 7;
			this.arquivoSeparator2MenuItem.Text = "-";
			// 
			// arquivoSairMenuItem
			// 
			this.arquivoSairMenuItem.Index = 8;
			this.arquivoSairMenuItem.Text = "&Sair";
			this.arquivoSairMenuItem.Click += new System.EventHandler(this.OnSair);
			// 
			// editarMenuItem
			// 
			this.editarMenuItem.Index = 1;
			this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.editarIncluirMenuItem,
            this.editarExcluirMenuItem,
            this.editarLimparMenuItem,
            this.separator4MenuItem,
            this.gerarPendenciaeSocialMenuItem});
			this.editarMenuItem.Text = "&Editar";
			// 
			// editarIncluirMenuItem
			// 
			this.editarIncluirMenuItem.Index = 0;
			this.editarIncluirMenuItem.Text = "&Incluir";
			// 
			// editarExcluirMenuItem
			// 
			this.editarExcluirMenuItem.Index = 1;
			this.editarExcluirMenuItem.Text = "&Excluir";
			// 
			// editarLimparMenuItem
			// 
			this.editarLimparMenuItem.Index = 2;
			this.editarLimparMenuItem.Text = "&Limpar";
			// 
			// separator4MenuItem
			// 
			this.separator4MenuItem.Index = 3;
			this.separator4MenuItem.Text = "-";
			// 
			// gerarPendenciaeSocialMenuItem
			// 
			this.radarCommandList.SetCommand(this.gerarPendenciaeSocialMenuItem, this.gerarPendenciaeSocialCommand);
			this.gerarPendenciaeSocialMenuItem.Index = 4;
			this.gerarPendenciaeSocialMenuItem.Text = "&Gerar pendência eSocial";
			// 
			// exibirMenuItem
			// 
			this.exibirMenuItem.Index = 2;
			this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirBarraStatusMenuItem,
            this.exibirBarraFerramentasMenuItem,
            this.separadorMenuItem4,
            this.exibirAtualizarMenuItem,
            this.menuItem2,
            this.exibirFiltroMenuItem,
            this.exibirConfigurarListaMenuItem,
            this.menuItem1,
            this.exibirEventoseSocialMenuItem,
            this.exibirQualificacaoCadastralMenuItem,
            this.exibirCadastroEmpregadoMenuItem});
			this.exibirMenuItem.Text = "E&xibir";
			// 
			// exibirBarraStatusMenuItem
			// 
			this.exibirBarraStatusMenuItem.Index = 0;
			this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
			// 
			// exibirBarraFerramentasMenuItem
			// 
			this.exibirBarraFerramentasMenuItem.Index = 1;
			this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
			// 
			// separadorMenuItem4
			// 
			this.separadorMenuItem4.Index = 2;
			this.separadorMenuItem4.Text = "-";
			// 
			// exibirAtualizarMenuItem
			// 
			this.exibirAtualizarMenuItem.Index = 3;
			this.exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.exibirAtualizarMenuItem.Text = "&Atualizar";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 4;
			this.menuItem2.Text = "-";
			// 
			// exibirFiltroMenuItem
			// 
			this.exibirFiltroMenuItem.Index = 5;
			this.exibirFiltroMenuItem.Shortcut = System.Windows.Forms.Shortcut.F9;
			this.exibirFiltroMenuItem.Text = "F&iltro...";
			// 
			// exibirConfigurarListaMenuItem
			// 
			this.exibirConfigurarListaMenuItem.Index = 6;
			this.exibirConfigurarListaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.configurarListaMenuItemPlaceHolder});
			this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
			this.exibirConfigurarListaMenuItem.Select += new System.EventHandler(this.ExibirConfigurarListaMenuItem_Select);
			// 
			// configurarListaMenuItemPlaceHolder
			// 
			this.configurarListaMenuItemPlaceHolder.Index = 0;
			this.configurarListaMenuItemPlaceHolder.Text = "";
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 7;
			this.menuItem1.Text = "-";
			// 
			// exibirEventoseSocialMenuItem
			// 
			this.exibirEventoseSocialMenuItem.Index = 8;
			this.exibirEventoseSocialMenuItem.Text = "&Eventos eSocial...";
			// 
			// exibirQualificacaoCadastralMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirQualificacaoCadastralMenuItem, this.visualizarQualificacaoCadastralCommand);
			this.exibirQualificacaoCadastralMenuItem.Index = 9;
			this.exibirQualificacaoCadastralMenuItem.Text = "&Qualificação Cadastral...";
			// 
			// exibirCadastroEmpregadoMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirCadastroEmpregadoMenuItem, this.empregadoCommand);
			this.exibirCadastroEmpregadoMenuItem.Index = 10;
			this.exibirCadastroEmpregadoMenuItem.Text = "&Cadastro de Empregados...";
			// 
			// ajudaMenuItem
			// 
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
			this.ajudaAjudaRadarMenuItem.Index = 0;
			this.ajudaAjudaRadarMenuItem.Text = "&Ajuda do Radar";
			// 
			// ajudaConteudoIndiceMenuItem
			// 
			this.ajudaConteudoIndiceMenuItem.Index = 1;
			this.ajudaConteudoIndiceMenuItem.Text = "&Conteúdo e Índice";
			// 
			// separator5MenuItem
			// 
			this.separator5MenuItem.Index = 2;
			this.separator5MenuItem.Text = "-";
			// 
			// ajudaSobreMenuItem
			// 
			this.ajudaSobreMenuItem.Index = 3;
			this.ajudaSobreMenuItem.Text = "&Sobre";
			// 
			// wkGrid
			// 
			this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.filialGridColumn,
            this.fichaGridColumn,
            this.nomeGridColumn,
            this.dataNascimentoGridColumn,
            this.dataAdmissaoGridColumn,
            this.cpfGridColumn,
            this.funcionarioGridColumn,
            this.excluidoGridColumn,
            this.qualificacaoGridColumn});
			this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.wkGrid.Location = new System.Drawing.Point(0, 27);
			this.wkGrid.Name = "wkGrid";
			this.wkGrid.Size = new System.Drawing.Size(897, 150);
			this.wkGrid.TabIndex = 1;
			this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
			// 
			// codigoGridColumn
			// 
			this.codigoGridColumn.DefaultWidth = 50;
			this.codigoGridColumn.MappingName = "Codigo";
			this.codigoGridColumn.Text = "Código";
			// 
			// filialGridColumn
			// 
			this.filialGridColumn.DefaultWidth = 200;
			this.filialGridColumn.MappingName = null;
			this.filialGridColumn.Text = "Filial";
			// 
			// fichaGridColumn
			// 
			this.fichaGridColumn.DefaultWidth = 50;
			this.fichaGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			this.fichaGridColumn.MappingName = "NumeroFicha";
			this.fichaGridColumn.Text = "Ficha";
			// 
			// nomeGridColumn
			// 
			this.nomeGridColumn.DefaultWidth = 250;
			this.nomeGridColumn.MappingName = "Nome";
			this.nomeGridColumn.Text = "Nome";
			// 
			// dataNascimentoGridColumn
			// 
			this.dataNascimentoGridColumn.DefaultWidth = 120;
			this.dataNascimentoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			this.dataNascimentoGridColumn.MappingName = "DataNascimento";
			this.dataNascimentoGridColumn.Text = "Data Nascimento";
			// 
			// dataAdmissaoGridColumn
			// 
			this.dataAdmissaoGridColumn.DefaultWidth = 120;
			this.dataAdmissaoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			this.dataAdmissaoGridColumn.MappingName = "DataAdmissao";
			this.dataAdmissaoGridColumn.Text = "Data Admissão";
			// 
			// cpfGridColumn
			// 
			this.cpfGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			this.cpfGridColumn.MappingName = "CPF";
			this.cpfGridColumn.Text = "CPF";
			// 
			// funcionarioGridColumn
			// 
			this.funcionarioGridColumn.DefaultWidth = 200;
			this.funcionarioGridColumn.MappingName = null;
			this.funcionarioGridColumn.Text = "Empregado";
			// 
			// excluidoGridColumn
			// 
			this.excluidoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			this.excluidoGridColumn.MappingName = "Excluido";
			this.excluidoGridColumn.Text = "Excluído";
			// 
			// qualificacaoGridColumn
			// 
			this.qualificacaoGridColumn.MappingName = null;
			this.qualificacaoGridColumn.Text = "Qualificação";
			// 
			// CPFGroupBox
			// 
			this.CPFGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.CPFGroupBox.Controls.Add(this.CPFTextBox);
			this.CPFGroupBox.Controls.Add(this.label19);
			this.CPFGroupBox.Location = new System.Drawing.Point(6, 238);
			this.CPFGroupBox.Name = "CPFGroupBox";
			this.CPFGroupBox.Size = new System.Drawing.Size(865, 45);
			this.CPFGroupBox.TabIndex = 28;
			this.CPFGroupBox.TabStop = false;
			this.CPFGroupBox.Text = "CPF";
			// 
			// CPFTextBox
			// 
			this.formDataBinder.SetBindProperty(this.CPFTextBox, "CPF");
			this.CPFTextBox.Location = new System.Drawing.Point(129, 12);
			this.CPFTextBox.Mascara = "###.###.###/##";
			this.CPFTextBox.MascaraPadrao = WK.Radar.Windows.TipoMascaraPadrao.CPF;
			this.CPFTextBox.MensagemErro = "CPF inválido";
			this.CPFTextBox.MostrarMascaraSempre = false;
			this.CPFTextBox.Name = "CPFTextBox";
			this.CPFTextBox.Size = new System.Drawing.Size(105, 20);
			this.CPFTextBox.TabIndex = 30;
			this.CPFTextBox.Text = "../../..////";
			this.CPFTextBox.TextoNaoFormatado = "../././//";
			this.CPFTextBox.TipoDigito = WK.Radar.Windows.TipoDigito.CPF;
			this.CPFTextBox.ValidaZero = false;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(3, 19);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(47, 13);
			this.label19.TabIndex = 29;
			this.label19.Text = "Número:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(9, 115);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(81, 13);
			this.label6.TabIndex = 16;
			this.label6.Text = "Data Admissão:";
			// 
			// dataAdmissaoTextBox
			// 
			this.formDataBinder.SetBindProperty(this.dataAdmissaoTextBox, "DataAdmissao");
			this.dataAdmissaoTextBox.Location = new System.Drawing.Point(135, 108);
			this.dataAdmissaoTextBox.Name = "dataAdmissaoTextBox";
			this.dataAdmissaoTextBox.Size = new System.Drawing.Size(90, 20);
			this.dataAdmissaoTextBox.TabIndex = 17;
			this.dataAdmissaoTextBox.Text = "00/00/0000";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(9, 89);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(92, 13);
			this.label5.TabIndex = 14;
			this.label5.Text = "Data Nascimento:";
			// 
			// dataNascimentoTextBox
			// 
			this.formDataBinder.SetBindProperty(this.dataNascimentoTextBox, "DataNascimento");
			this.dataNascimentoTextBox.Location = new System.Drawing.Point(135, 82);
			this.dataNascimentoTextBox.Name = "dataNascimentoTextBox";
			this.dataNascimentoTextBox.Size = new System.Drawing.Size(90, 20);
			this.dataNascimentoTextBox.TabIndex = 15;
			this.dataNascimentoTextBox.Text = "00/00/0000";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 63);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(38, 13);
			this.label4.TabIndex = 12;
			this.label4.Text = "Nome:";
			// 
			// nomeTextBox
			// 
			this.nomeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindProperty(this.nomeTextBox, "Nome");
			this.nomeTextBox.Location = new System.Drawing.Point(135, 56);
			this.nomeTextBox.Name = "nomeTextBox";
			this.nomeTextBox.Size = new System.Drawing.Size(736, 20);
			this.nomeTextBox.TabIndex = 13;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 37);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(76, 13);
			this.label3.TabIndex = 10;
			this.label3.Text = "Número Ficha:";
			// 
			// numeroFichaTextBox
			// 
			this.formDataBinder.SetBindProperty(this.numeroFichaTextBox, "NumeroFicha");
			this.numeroFichaTextBox.Location = new System.Drawing.Point(135, 30);
			this.numeroFichaTextBox.Name = "numeroFichaTextBox";
			this.numeroFichaTextBox.Numerico = true;
			this.numeroFichaTextBox.Size = new System.Drawing.Size(90, 20);
			this.numeroFichaTextBox.TabIndex = 11;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 11);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 13);
			this.label2.TabIndex = 8;
			this.label2.Text = "Filial:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 34);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Código:";
			// 
			// filialTextBox
			// 
			this.filialTextBox.DescricaoLabel = this.descricaoFilialLabel;
			this.filialTextBox.GeneroMasculino = false;
			this.filialTextBox.Location = new System.Drawing.Point(135, 4);
			this.filialTextBox.Name = "filialTextBox";
			this.filialTextBox.Size = new System.Drawing.Size(90, 20);
			this.filialTextBox.SomenteMatriz = false;
			this.filialTextBox.TabIndex = 9;
			this.filialTextBox.TextChanged += new System.EventHandler(this.filialTextBox_TextChanged);
			// 
			// descricaoFilialLabel
			// 
			this.descricaoFilialLabel.AutoSize = true;
			this.descricaoFilialLabel.Location = new System.Drawing.Point(232, 12);
			this.descricaoFilialLabel.Name = "descricaoFilialLabel";
			this.descricaoFilialLabel.Size = new System.Drawing.Size(0, 13);
			this.descricaoFilialLabel.TabIndex = 18;
			// 
			// cancelarButton
			// 
			this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelarButton.Location = new System.Drawing.Point(809, 451);
			this.cancelarButton.Name = "cancelarButton";
			this.cancelarButton.Size = new System.Drawing.Size(75, 23);
			this.cancelarButton.TabIndex = 48;
			this.cancelarButton.Text = "Cancelar";
			this.cancelarButton.UseVisualStyleBackColor = true;
			this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(728, 451);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 47;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// horzSplitter
			// 
			this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.horzSplitter.Location = new System.Drawing.Point(0, 177);
			this.horzSplitter.Name = "horzSplitter";
			this.horzSplitter.Size = new System.Drawing.Size(897, 3);
			this.horzSplitter.TabIndex = 2;
			this.horzSplitter.TabStop = false;
			// 
			// acaoLabel
			// 
			this.acaoLabel.AutoSize = true;
			this.acaoLabel.Location = new System.Drawing.Point(11, 10);
			this.acaoLabel.Name = "acaoLabel";
			this.acaoLabel.Size = new System.Drawing.Size(47, 13);
			this.acaoLabel.TabIndex = 0;
			this.acaoLabel.Text = "Inclusão";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(331, 34);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 13);
			this.label7.TabIndex = 3;
			this.label7.Text = "Novo Código:";
			// 
			// codigoTextBox
			// 
			this.codigoTextBox.Location = new System.Drawing.Point(137, 27);
			this.codigoTextBox.Name = "codigoTextBox";
			this.codigoTextBox.Numerico = true;
			this.codigoTextBox.Size = new System.Drawing.Size(90, 20);
			this.codigoTextBox.TabIndex = 2;
			this.codigoTextBox.Leave += new System.EventHandler(this.codigoTextBox_Leave);
			this.codigoTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.codigoTextBox_Validating);
			// 
			// novoCodigoTextBox
			// 
			this.novoCodigoTextBox.Location = new System.Drawing.Point(456, 27);
			this.novoCodigoTextBox.Name = "novoCodigoTextBox";
			this.novoCodigoTextBox.Size = new System.Drawing.Size(90, 20);
			this.novoCodigoTextBox.TabIndex = 4;
			// 
			// EmpregradoTextBox
			// 
			this.EmpregradoTextBox.DescricaoLabel = this.descricaoFuncionarioLabel;
			this.EmpregradoTextBox.Enabled = false;
			this.EmpregradoTextBox.FilialTextBox = null;
			this.EmpregradoTextBox.GeneroMasculino = true;
			this.EmpregradoTextBox.Location = new System.Drawing.Point(135, 289);
			this.EmpregradoTextBox.Name = "EmpregradoTextBox";
			this.EmpregradoTextBox.Size = new System.Drawing.Size(90, 20);
			this.EmpregradoTextBox.TabIndex = 32;
			// 
			// descricaoFuncionarioLabel
			// 
			this.descricaoFuncionarioLabel.AutoSize = true;
			this.descricaoFuncionarioLabel.Location = new System.Drawing.Point(235, 302);
			this.descricaoFuncionarioLabel.Name = "descricaoFuncionarioLabel";
			this.descricaoFuncionarioLabel.Size = new System.Drawing.Size(0, 13);
			this.descricaoFuncionarioLabel.TabIndex = 21;
			// 
			// labelEmpreado
			// 
			this.labelEmpreado.AutoSize = true;
			this.labelEmpreado.Location = new System.Drawing.Point(9, 296);
			this.labelEmpreado.Name = "labelEmpreado";
			this.labelEmpreado.Size = new System.Drawing.Size(64, 13);
			this.labelEmpreado.TabIndex = 31;
			this.labelEmpreado.Text = "Empregado:";
			// 
			// labelCategoria
			// 
			this.labelCategoria.AutoSize = true;
			this.labelCategoria.Location = new System.Drawing.Point(9, 193);
			this.labelCategoria.Name = "labelCategoria";
			this.labelCategoria.Size = new System.Drawing.Size(55, 13);
			this.labelCategoria.TabIndex = 24;
			this.labelCategoria.Text = "Categoria:";
			// 
			// categoriaTextBox
			// 
			this.categoriaTextBox.ConsideraTratamentoDomestico = false;
			this.categoriaTextBox.DescricaoLabel = this.categoriaDescricaoLabel;
			this.categoriaTextBox.GeneroMasculino = true;
			this.categoriaTextBox.Location = new System.Drawing.Point(135, 186);
			this.categoriaTextBox.Name = "categoriaTextBox";
			this.categoriaTextBox.Size = new System.Drawing.Size(90, 20);
			this.categoriaTextBox.SomenteDomestico = false;
			this.categoriaTextBox.TabIndex = 25;
			this.categoriaTextBox.TipoCategoria = WK.Radar.Objetos.TipoCategoria.Empregado;
			this.categoriaTextBox.Leave += new System.EventHandler(this.categoriaTextBox_Leave);
			// 
			// categoriaDescricaoLabel
			// 
			this.categoriaDescricaoLabel.AutoSize = true;
			this.categoriaDescricaoLabel.Location = new System.Drawing.Point(231, 193);
			this.categoriaDescricaoLabel.Name = "categoriaDescricaoLabel";
			this.categoriaDescricaoLabel.Size = new System.Drawing.Size(22, 13);
			this.categoriaDescricaoLabel.TabIndex = 17;
			this.categoriaDescricaoLabel.Text = "     ";
			// 
			// wkTabControl1
			// 
			this.wkTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.wkTabControl1.Controls.Add(this.tabPage1);
			this.wkTabControl1.Controls.Add(this.tabPage2);
			this.wkTabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.wkTabControl1.Location = new System.Drawing.Point(8, 79);
			this.wkTabControl1.Name = "wkTabControl1";
			this.wkTabControl1.SelectedIndex = 0;
			this.wkTabControl1.Size = new System.Drawing.Size(882, 366);
			this.wkTabControl1.TabIndex = 33;
			this.wkTabControl1.TabStop = false;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.DescricaoCodigoESocialLabel);
			this.tabPage1.Controls.Add(this.DescricaoVinculolabel);
			this.tabPage1.Controls.Add(this.DescricaoCargolabel);
			this.tabPage1.Controls.Add(this.labelVinculo);
			this.tabPage1.Controls.Add(this.labelCargo);
			this.tabPage1.Controls.Add(this.categoriaESocialTextBox);
			this.tabPage1.Controls.Add(this.CategoriaESociallabel);
			this.tabPage1.Controls.Add(this.CPFGroupBox);
			this.tabPage1.Controls.Add(this.descricaoFuncionarioLabel);
			this.tabPage1.Controls.Add(this.categoriaDescricaoLabel);
			this.tabPage1.Controls.Add(this.labelEmpreado);
			this.tabPage1.Controls.Add(this.filialTextBox);
			this.tabPage1.Controls.Add(this.EmpregradoTextBox);
			this.tabPage1.Controls.Add(this.categoriaTextBox);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.labelCategoria);
			this.tabPage1.Controls.Add(this.numeroFichaTextBox);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.nomeTextBox);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.descricaoFilialLabel);
			this.tabPage1.Controls.Add(this.dataNascimentoTextBox);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.dataAdmissaoTextBox);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.cargoTextBox);
			this.tabPage1.Controls.Add(this.vinculoTextBox);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(874, 340);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Principal";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// DescricaoCodigoESocialLabel
			// 
			this.DescricaoCodigoESocialLabel.AutoSize = true;
			this.DescricaoCodigoESocialLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.DescricaoCodigoESocialLabel.Location = new System.Drawing.Point(231, 216);
			this.DescricaoCodigoESocialLabel.Name = "DescricaoCodigoESocialLabel";
			this.DescricaoCodigoESocialLabel.Size = new System.Drawing.Size(0, 13);
			this.DescricaoCodigoESocialLabel.TabIndex = 37;
			// 
			// DescricaoVinculolabel
			// 
			this.DescricaoVinculolabel.AutoSize = true;
			this.DescricaoVinculolabel.Location = new System.Drawing.Point(232, 167);
			this.DescricaoVinculolabel.Name = "DescricaoVinculolabel";
			this.DescricaoVinculolabel.Size = new System.Drawing.Size(0, 13);
			this.DescricaoVinculolabel.TabIndex = 23;
			// 
			// DescricaoCargolabel
			// 
			this.DescricaoCargolabel.AutoSize = true;
			this.DescricaoCargolabel.Location = new System.Drawing.Point(232, 140);
			this.DescricaoCargolabel.Name = "DescricaoCargolabel";
			this.DescricaoCargolabel.Size = new System.Drawing.Size(0, 13);
			this.DescricaoCargolabel.TabIndex = 20;
			// 
			// labelVinculo
			// 
			this.labelVinculo.AutoSize = true;
			this.labelVinculo.Location = new System.Drawing.Point(9, 167);
			this.labelVinculo.Name = "labelVinculo";
			this.labelVinculo.Size = new System.Drawing.Size(47, 13);
			this.labelVinculo.TabIndex = 21;
			this.labelVinculo.Text = "Vínculo:";
			// 
			// labelCargo
			// 
			this.labelCargo.AutoSize = true;
			this.labelCargo.Location = new System.Drawing.Point(9, 141);
			this.labelCargo.Name = "labelCargo";
			this.labelCargo.Size = new System.Drawing.Size(38, 13);
			this.labelCargo.TabIndex = 18;
			this.labelCargo.Text = "Cargo:";
			// 
			// categoriaESocialTextBox
			// 
			this.formDataBinder.SetBindProperty(this.categoriaESocialTextBox, "CodigoCategoriaESocial");
			this.categoriaESocialTextBox.CategoriaeSocial = WK.Radar.Objetos.TipoCategoriaeSocial.Nenhum;
			this.categoriaESocialTextBox.CategoriaSEFIP = ((ushort)(0));
			this.categoriaESocialTextBox.CodigoVinculo = ((ushort)(0));
			this.categoriaESocialTextBox.ConsiderarOrgaoPublico = false;
			this.categoriaESocialTextBox.DemonstrarNenhum = false;
			this.categoriaESocialTextBox.DescricaoLabel = this.DescricaoCodigoESocialLabel;
			this.categoriaESocialTextBox.Filtro = null;
			this.categoriaESocialTextBox.GeneroMasculino = true;
			this.categoriaESocialTextBox.Location = new System.Drawing.Point(135, 212);
			this.categoriaESocialTextBox.MostrarTodasCategoriasValidas = false;
			this.categoriaESocialTextBox.Name = "categoriaESocialTextBox";
			this.categoriaESocialTextBox.Numerico = true;
			this.categoriaESocialTextBox.Size = new System.Drawing.Size(90, 20);
			this.categoriaESocialTextBox.TabIndex = 27;
			// 
			// CategoriaESociallabel
			// 
			this.CategoriaESociallabel.AutoSize = true;
			this.CategoriaESociallabel.Location = new System.Drawing.Point(9, 219);
			this.CategoriaESociallabel.Name = "CategoriaESociallabel";
			this.CategoriaESociallabel.Size = new System.Drawing.Size(93, 13);
			this.CategoriaESociallabel.TabIndex = 26;
			this.CategoriaESociallabel.Text = "Categoria eSocial:";
			// 
			// cargoTextBox
			// 
			this.formDataBinder.SetBindProperty(this.cargoTextBox, "Cargo");
			this.cargoTextBox.DescricaoLabel = this.DescricaoCargolabel;
			this.cargoTextBox.GeneroMasculino = true;
			this.cargoTextBox.Location = new System.Drawing.Point(135, 134);
			this.cargoTextBox.Name = "cargoTextBox";
			this.cargoTextBox.Size = new System.Drawing.Size(90, 20);
			this.cargoTextBox.TabIndex = 19;
			// 
			// vinculoTextBox
			// 
			this.formDataBinder.SetBindProperty(this.vinculoTextBox, "Vinculo");
			this.vinculoTextBox.DescricaoLabel = this.DescricaoVinculolabel;
			this.vinculoTextBox.GeneroMasculino = true;
			this.vinculoTextBox.Location = new System.Drawing.Point(135, 160);
			this.vinculoTextBox.Name = "vinculoTextBox";
			this.vinculoTextBox.Size = new System.Drawing.Size(90, 20);
			this.vinculoTextBox.TabIndex = 22;
			this.vinculoTextBox.Leave += new System.EventHandler(this.vinculoTextBox_Leave);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox2);
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(874, 340);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Contrato";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.tipoSalarioComboBox);
			this.groupBox2.Controls.Add(this.labelTipoSalario);
			this.groupBox2.Controls.Add(this.valorSalarioTextBox);
			this.groupBox2.Controls.Add(this.valorSalariolabel);
			this.groupBox2.Location = new System.Drawing.Point(6, 15);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(865, 53);
			this.groupBox2.TabIndex = 34;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Salário";
			// 
			// tipoSalarioComboBox
			// 
			this.tipoSalarioComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.tipoSalarioComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.formDataBinder.SetBindProperty(this.tipoSalarioComboBox, "TipoSalario");
			this.tipoSalarioComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tipoSalarioComboBox.Filtro = new string[] {
        "Tarefa",
        "Outros"};
			this.tipoSalarioComboBox.Location = new System.Drawing.Point(86, 19);
			this.tipoSalarioComboBox.Name = "tipoSalarioComboBox";
			this.tipoSalarioComboBox.Size = new System.Drawing.Size(129, 21);
			this.tipoSalarioComboBox.TabIndex = 36;
			// 
			// labelTipoSalario
			// 
			this.labelTipoSalario.AutoSize = true;
			this.labelTipoSalario.Location = new System.Drawing.Point(3, 27);
			this.labelTipoSalario.Name = "labelTipoSalario";
			this.labelTipoSalario.Size = new System.Drawing.Size(66, 13);
			this.labelTipoSalario.TabIndex = 35;
			this.labelTipoSalario.Text = "Tipo Salário:";
			// 
			// valorSalarioTextBox
			// 
			this.formDataBinder.SetBindProperty(this.valorSalarioTextBox, "ValorSalario");
			this.valorSalarioTextBox.CasasDecimais = ((byte)(2));
			this.valorSalarioTextBox.Location = new System.Drawing.Point(285, 20);
			this.valorSalarioTextBox.MaximoInteiros = 14;
			this.valorSalarioTextBox.Name = "valorSalarioTextBox";
			this.valorSalarioTextBox.Size = new System.Drawing.Size(90, 20);
			this.valorSalarioTextBox.TabIndex = 38;
			this.valorSalarioTextBox.Text = "0,00";
			this.valorSalarioTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// valorSalariolabel
			// 
			this.valorSalariolabel.AutoSize = true;
			this.valorSalariolabel.Location = new System.Drawing.Point(231, 27);
			this.valorSalariolabel.Name = "valorSalariolabel";
			this.valorSalariolabel.Size = new System.Drawing.Size(34, 13);
			this.valorSalariolabel.TabIndex = 37;
			this.valorSalariolabel.Text = "Valor:";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.tipoContratoComboBox);
			this.groupBox1.Controls.Add(this.vinculadoFatoCheckBox);
			this.groupBox1.Controls.Add(this.tipoContratolabel);
			this.groupBox1.Controls.Add(this.terminoContratoTextBox);
			this.groupBox1.Controls.Add(this.labelTerminoContrato);
			this.groupBox1.Controls.Add(this.labelDiasContrato);
			this.groupBox1.Controls.Add(this.diasContratoTextBox);
			this.groupBox1.Location = new System.Drawing.Point(6, 85);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(865, 86);
			this.groupBox1.TabIndex = 39;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Contrato";
			// 
			// tipoContratoComboBox
			// 
			this.tipoContratoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.tipoContratoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.formDataBinder.SetBindProperty(this.tipoContratoComboBox, "TipoContrato");
			this.tipoContratoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tipoContratoComboBox.Filtro = new string[0];
			this.tipoContratoComboBox.Location = new System.Drawing.Point(85, 19);
			this.tipoContratoComboBox.Name = "tipoContratoComboBox";
			this.tipoContratoComboBox.Size = new System.Drawing.Size(129, 21);
			this.tipoContratoComboBox.TabIndex = 41;
			this.tipoContratoComboBox.SelectedIndexChanged += new System.EventHandler(this.tipoContratoComboBox_SelectedIndexChanged);
			// 
			// vinculadoFatoCheckBox
			// 
			this.vinculadoFatoCheckBox.AutoSize = true;
			this.formDataBinder.SetBindProperty(this.vinculadoFatoCheckBox, "VinculadoFato");
			this.vinculadoFatoCheckBox.Location = new System.Drawing.Point(233, 23);
			this.vinculadoFatoCheckBox.Name = "vinculadoFatoCheckBox";
			this.vinculadoFatoCheckBox.Size = new System.Drawing.Size(162, 17);
			this.vinculadoFatoCheckBox.TabIndex = 42;
			this.vinculadoFatoCheckBox.Text = "Contrato vinculado a um fato";
			// 
			// tipoContratolabel
			// 
			this.tipoContratolabel.AutoSize = true;
			this.tipoContratolabel.Location = new System.Drawing.Point(3, 28);
			this.tipoContratolabel.Name = "tipoContratolabel";
			this.tipoContratolabel.Size = new System.Drawing.Size(74, 13);
			this.tipoContratolabel.TabIndex = 40;
			this.tipoContratolabel.Text = "Tipo Contrato:";
			// 
			// terminoContratoTextBox
			// 
			this.formDataBinder.SetBindProperty(this.terminoContratoTextBox, "TerminoContrato");
			this.terminoContratoTextBox.Location = new System.Drawing.Point(284, 47);
			this.terminoContratoTextBox.Name = "terminoContratoTextBox";
			this.terminoContratoTextBox.Size = new System.Drawing.Size(90, 20);
			this.terminoContratoTextBox.TabIndex = 46;
			this.terminoContratoTextBox.Text = "00/00/0000";
			// 
			// labelTerminoContrato
			// 
			this.labelTerminoContrato.AutoSize = true;
			this.labelTerminoContrato.Location = new System.Drawing.Point(230, 54);
			this.labelTerminoContrato.Name = "labelTerminoContrato";
			this.labelTerminoContrato.Size = new System.Drawing.Size(48, 13);
			this.labelTerminoContrato.TabIndex = 45;
			this.labelTerminoContrato.Text = "Término:";
			// 
			// labelDiasContrato
			// 
			this.labelDiasContrato.AutoSize = true;
			this.labelDiasContrato.Location = new System.Drawing.Point(3, 58);
			this.labelDiasContrato.Name = "labelDiasContrato";
			this.labelDiasContrato.Size = new System.Drawing.Size(31, 13);
			this.labelDiasContrato.TabIndex = 43;
			this.labelDiasContrato.Text = "Dias:";
			// 
			// diasContratoTextBox
			// 
			this.formDataBinder.SetBindProperty(this.diasContratoTextBox, "DiasContrato");
			this.diasContratoTextBox.Location = new System.Drawing.Point(85, 51);
			this.diasContratoTextBox.Name = "diasContratoTextBox";
			this.diasContratoTextBox.Numerico = true;
			this.diasContratoTextBox.Size = new System.Drawing.Size(39, 20);
			this.diasContratoTextBox.TabIndex = 44;
			// 
			// codigoESocialTextBox
			// 
			this.codigoESocialTextBox.Location = new System.Drawing.Point(137, 52);
			this.codigoESocialTextBox.Name = "codigoESocialTextBox";
			this.codigoESocialTextBox.ReadOnly = true;
			this.codigoESocialTextBox.Size = new System.Drawing.Size(169, 20);
			this.codigoESocialTextBox.TabIndex = 0;
			// 
			// codigoESociallabel
			// 
			this.codigoESociallabel.AutoSize = true;
			this.codigoESociallabel.Location = new System.Drawing.Point(11, 59);
			this.codigoESociallabel.Name = "codigoESociallabel";
			this.codigoESociallabel.Size = new System.Drawing.Size(81, 13);
			this.codigoESociallabel.TabIndex = 5;
			this.codigoESociallabel.Text = "Código eSocial:";
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoMenuItem,
            this.editarMenuItem,
            this.exibirMenuItem,
            this.ajudaMenuItem});
			// 
			// wkPanel
			// 
			this.wkPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.wkPanel.Controls.Add(this.codigoESocialTextBox);
			this.wkPanel.Controls.Add(this.codigoESociallabel);
			this.wkPanel.Controls.Add(this.wkTabControl1);
			this.wkPanel.Controls.Add(this.novoCodigoTextBox);
			this.wkPanel.Controls.Add(this.codigoTextBox);
			this.wkPanel.Controls.Add(this.label7);
			this.wkPanel.Controls.Add(this.acaoLabel);
			this.wkPanel.Controls.Add(this.okButton);
			this.wkPanel.Controls.Add(this.cancelarButton);
			this.wkPanel.Controls.Add(this.label1);
			this.wkPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wkPanel.Location = new System.Drawing.Point(0, 180);
			this.wkPanel.Name = "wkPanel";
			this.wkPanel.Size = new System.Drawing.Size(897, 479);
			this.wkPanel.TabIndex = 3;
			// 
			// formValidator
			// 
			this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.codigoRequiredFieldValidator,
            this.novoCodigoRequiredFieldValidator,
            this.filialCustomValidator,
            this.nomeRequiredFieldValidator,
            this.dataNascimentoCustomValidator,
            this.dataAdmissaoCustomValidator,
            this.categoriaCustomValidator,
            this.cpfCustomValidator,
            this.diasContratoCustomValidator});
			// 
			// codigoRequiredFieldValidator
			// 
			this.codigoRequiredFieldValidator.ControlToValidate = this.codigoTextBox;
			this.codigoRequiredFieldValidator.CustomMessage = false;
			this.codigoRequiredFieldValidator.Enabled = true;
			this.codigoRequiredFieldValidator.ErrorMessage = "Campo \"Código\" deve ser informado";
			// 
			// novoCodigoRequiredFieldValidator
			// 
			this.novoCodigoRequiredFieldValidator.ControlToValidate = this.novoCodigoTextBox;
			this.novoCodigoRequiredFieldValidator.CustomMessage = false;
			this.novoCodigoRequiredFieldValidator.Enabled = true;
			this.novoCodigoRequiredFieldValidator.ErrorMessage = "Campo \"Novo Código\" deve ser informado";
			// 
			// nomeRequiredFieldValidator
			// 
			this.nomeRequiredFieldValidator.ControlToValidate = this.nomeTextBox;
			this.nomeRequiredFieldValidator.CustomMessage = false;
			this.nomeRequiredFieldValidator.Enabled = true;
			this.nomeRequiredFieldValidator.ErrorMessage = "Campo \"Nome\" deve ser informado";
			// 
			// dataNascimentoCustomValidator
			// 
			this.dataNascimentoCustomValidator.ControlToValidate = this.dataNascimentoTextBox;
			this.dataNascimentoCustomValidator.CustomMessage = false;
			this.dataNascimentoCustomValidator.Enabled = true;
			this.dataNascimentoCustomValidator.ErrorMessage = "Campo \"Data Nascimento\" deve ser informado";
			this.dataNascimentoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.dataNascimentoCustomValidator_CustomValidation);
			// 
			// dataAdmissaoCustomValidator
			// 
			this.dataAdmissaoCustomValidator.ControlToValidate = this.dataAdmissaoTextBox;
			this.dataAdmissaoCustomValidator.CustomMessage = false;
			this.dataAdmissaoCustomValidator.Enabled = true;
			this.dataAdmissaoCustomValidator.ErrorMessage = "Campo \"Data Admissão\" deve ser informado";
			this.dataAdmissaoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.dataAdmissaoCustomValidator_CustomValidation);
			// 
			// cpfCustomValidator
			// 
			this.cpfCustomValidator.ControlToValidate = this.CPFTextBox;
			this.cpfCustomValidator.CustomMessage = false;
			this.cpfCustomValidator.Enabled = true;
			this.cpfCustomValidator.ErrorMessage = "Campo \"CPF\" deve ser informado";
			this.cpfCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.cpfCustomValidator_CustomValidation);
			// 
			// categoriaCustomValidator
			// 
			this.categoriaCustomValidator.ControlToValidate = this.categoriaTextBox;
			this.categoriaCustomValidator.CustomMessage = false;
			this.categoriaCustomValidator.Enabled = true;
			this.categoriaCustomValidator.ErrorMessage = null;
			this.categoriaCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.diasCustomValidator_CustomValidation);
			// 
			// diasContratoCustomValidator
			// 
			this.diasContratoCustomValidator.ControlToValidate = this.diasContratoTextBox;
			this.diasContratoCustomValidator.CustomMessage = false;
			this.diasContratoCustomValidator.Enabled = true;
			this.diasContratoCustomValidator.ErrorMessage = null;
			// 
			// filialCustomValidator
			// 
			this.filialCustomValidator.ControlToValidate = this.filialTextBox;
			this.filialCustomValidator.CustomMessage = false;
			this.filialCustomValidator.Enabled = true;
			this.filialCustomValidator.ErrorMessage = null;
			this.filialCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.filialCustomValidator_CustomValidation);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList.Images.SetKeyName(0, "Empregado.png");
			// 
			// MainForm
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelarButton;
			this.ClientSize = new System.Drawing.Size(897, 681);
			this.Controls.Add(this.wkPanel);
			this.Controls.Add(this.horzSplitter);
			this.Controls.Add(this.wkGrid);
			this.Controls.Add(this.radarStatusBar);
			this.Controls.Add(this.radarToolBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.MinimumSize = new System.Drawing.Size(765, 578);
			this.Name = "MainForm";
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
			this.CPFGroupBox.ResumeLayout(false);
			this.CPFGroupBox.PerformLayout();
			this.wkTabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.wkPanel.ResumeLayout(false);
			this.wkPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private WK.Radar.Windows.RadarStatusBar radarStatusBar;
		private WK.Radar.Windows.RadarCommandList radarCommandList;
		private WK.Radar.Windows.RadarToolBar radarToolBar;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem arquivoMenuItem;
		private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoImprimirMenuItem;
		private System.Windows.Forms.MenuItem arquivoSairMenuItem;
		private System.Windows.Forms.MenuItem editarMenuItem;
		private System.Windows.Forms.MenuItem editarIncluirMenuItem;
		private System.Windows.Forms.MenuItem exibirMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
		private System.Windows.Forms.MenuItem exibirFiltroMenuItem;
		private System.Windows.Forms.MenuItem arquivoSeparator1MenuItem;
		private System.Windows.Forms.MenuItem arquivoSeparator2MenuItem;
		private System.Windows.Forms.MenuItem separadorMenuItem4;
		private System.Windows.Forms.MenuItem ajudaMenuItem;
		private System.Windows.Forms.MenuItem ajudaAjudaRadarMenuItem;
		private System.Windows.Forms.MenuItem ajudaConteudoIndiceMenuItem;
		private System.Windows.Forms.MenuItem separator5MenuItem;
		private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
		private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem editarExcluirMenuItem;
		private System.Windows.Forms.MenuItem editarLimparMenuItem;
		private System.Windows.Forms.MenuItem exibirConfigurarListaMenuItem;
		private System.Windows.Forms.MenuItem configurarListaMenuItemPlaceHolder;
		private WK.Windows.Forms.WKPanel wkPanel;
		private System.Windows.Forms.GroupBox CPFGroupBox;
		private WK.Radar.Windows.MascaraTextBox CPFTextBox;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label6;
		private WK.Windows.Forms.DataTextBox dataAdmissaoTextBox;
		private System.Windows.Forms.Label label5;
		private WK.Windows.Forms.DataTextBox dataNascimentoTextBox;
		private System.Windows.Forms.Label label4;
		private WK.Windows.Forms.WKTextBox nomeTextBox;
		private System.Windows.Forms.Label label3;
		private WK.Windows.Forms.WKTextBox numeroFichaTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private WK.Windows.Forms.WKGrid wkGrid;
		private WK.Radar.Windows.FilialTextBox filialTextBox;
		private WK.Windows.Forms.WKButton okButton;
		private WK.Windows.Forms.WKButton cancelarButton;
		private WK.Windows.Forms.WKGridColumn codigoGridColumn;
		private WK.Windows.Forms.WKGridColumn filialGridColumn;
		private WK.Windows.Forms.WKGridColumn fichaGridColumn;
		private WK.Windows.Forms.WKGridColumn nomeGridColumn;
		private WK.Windows.Forms.WKGridColumn dataNascimentoGridColumn;
		private WK.Windows.Forms.WKGridColumn dataAdmissaoGridColumn;
		private WK.Windows.Forms.WKGridColumn cpfGridColumn;
		private WK.Windows.Forms.WKSplitter horzSplitter;
		private System.Windows.Forms.Label acaoLabel;
		private WK.Windows.Forms.FormDataBinder formDataBinder;
		private System.Windows.Forms.Label label7;
		private WK.Windows.Forms.WKTextBox novoCodigoTextBox;
		private WK.Windows.Forms.WKTextBox codigoTextBox;
		private WK.Windows.Forms.Validators.FormValidator formValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator codigoRequiredFieldValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator novoCodigoRequiredFieldValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator nomeRequiredFieldValidator;
		private WK.Windows.Forms.Validators.CustomValidator dataNascimentoCustomValidator;
		private WK.Windows.Forms.Validators.CustomValidator dataAdmissaoCustomValidator;
		private WK.Windows.Forms.Validators.CustomValidator cpfCustomValidator;
		private WK.Windows.Forms.Command importarCommand;
		private WK.Windows.Forms.Command exportarCommand;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem importarMenuItem;
		private System.Windows.Forms.MenuItem exportarMenuItem;
		private System.Windows.Forms.Label descricaoFilialLabel;
		private WK.Windows.Forms.WKGridColumn funcionarioGridColumn;
		private WK.Radar.Windows.FuncionarioTextBox EmpregradoTextBox;
		private System.Windows.Forms.Label labelEmpreado;
		private System.Windows.Forms.Label descricaoFuncionarioLabel;
		private WK.Windows.Forms.WKGridColumn excluidoGridColumn;
		private WK.Windows.Forms.Command gerarPendenciaeSocialCommand;
		private System.Windows.Forms.MenuItem separator4MenuItem;
		private System.Windows.Forms.MenuItem gerarPendenciaeSocialMenuItem;
		private System.Windows.Forms.Label labelCategoria;
		private WK.Radar.Windows.CategoriaTextBox categoriaTextBox;
		private WK.Windows.Forms.WKToolTipLabel categoriaDescricaoLabel;
		private WK.Windows.Forms.Validators.CustomValidator categoriaCustomValidator;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem exibirEventoseSocialMenuItem;
		private WK.Windows.Forms.WKGridColumn qualificacaoGridColumn;
		private WK.Windows.Forms.Command visualizarQualificacaoCadastralCommand;
		private WK.Windows.Forms.WKTabControl wkTabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private WK.Windows.Forms.WKTextBox codigoESocialTextBox;
		private System.Windows.Forms.Label codigoESociallabel;
		private WK.Radar.Windows.TipoCategoriaeSocialTextBox categoriaESocialTextBox;
		private System.Windows.Forms.Label CategoriaESociallabel;
		private System.Windows.Forms.Label labelCargo;
		private System.Windows.Forms.Label labelVinculo;
		private WK.Radar.Windows.CargoTextBox cargoTextBox;
		private WK.Radar.Windows.VinculoTextBox vinculoTextBox;
		private WK.Radar.Windows.TipoSalarioComboBox tipoSalarioComboBox;
		private System.Windows.Forms.Label labelTipoSalario;
		private System.Windows.Forms.Label valorSalariolabel;
		private WK.Radar.Windows.TipoContratoComboBox tipoContratoComboBox;
		private System.Windows.Forms.Label tipoContratolabel;
		private WK.Windows.Forms.WKTextBox diasContratoTextBox;
		private System.Windows.Forms.Label labelDiasContrato;
		private WK.Windows.Forms.DataTextBox terminoContratoTextBox;
		private System.Windows.Forms.Label labelTerminoContrato;
		private System.Windows.Forms.Label DescricaoCargolabel;
		private System.Windows.Forms.Label DescricaoVinculolabel;
		private WK.Windows.Forms.Validators.RequiredFieldValidator diasContratoCustomValidator;
		private WK.Windows.Forms.WKValorTextBox valorSalarioTextBox;
		private System.Windows.Forms.Label DescricaoCodigoESocialLabel;
		private System.Windows.Forms.CheckBox vinculadoFatoCheckBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private WK.Windows.Forms.Validators.CustomValidator filialCustomValidator;
		private System.Windows.Forms.ToolBarButton empregadoToolBarButton;
		private WK.Windows.Forms.Command empregadoCommand;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.MenuItem exibirQualificacaoCadastralMenuItem;
		private System.Windows.Forms.MenuItem exibirCadastroEmpregadoMenuItem;
	}
}
