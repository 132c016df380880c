using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;
using WK.Radar.Folha.Windows;
using WK.Radar.Folha.Objetos;

namespace FPPag
{
    sealed partial class MainForm : RadarMainForm
    {
        /// <summary>
        /// Add order matters: docking runs last-added first, so dataPanel fills the remaining
        /// space.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.filialGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.centroCustoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.terceiroGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.documentoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.numeroGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.dataEmissaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.dataPagtoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.valorBrutoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.valorINSSGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.valorIRGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.valorISSGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.valorLiquidoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.departamentoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
            this.horzSplitter = new WK.Windows.Forms.WKSplitter();
            this.vertSplitter = new WK.Windows.Forms.WKSplitter();
            this.treeView = new WK.Radar.Windows.RadarDataTreeView();
            this.finalSeparatorToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.copiarPagamentoToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.copiarPagamentoCommand = new WK.Windows.Forms.Command(this.components);
            this.exportacaoContribuinteIndividualCommand = new WK.Windows.Forms.Command(this.components);
            this.importacaoContribuinteIndividualCommand = new WK.Windows.Forms.Command(this.components);
            this.exportacaoProdutorRuralCommand = new WK.Windows.Forms.Command(this.components);
            this.importacaoProdutorRuralCommand = new WK.Windows.Forms.Command(this.components);
            this.exportacaoCooperativaTrabalhoCommand = new WK.Windows.Forms.Command(this.components);
            this.importacaoCooperativaTrabalhoCommand = new WK.Windows.Forms.Command(this.components);
            this.exportacaoOutrasEmpresasCommand = new WK.Windows.Forms.Command(this.components);
            this.importacaoOutrasEmpresasCommand = new WK.Windows.Forms.Command(this.components);
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.separator1MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoImprimirMenuItem = new System.Windows.Forms.MenuItem();
            this.separator3 = new System.Windows.Forms.MenuItem();
            this.arquivoImportacaoMenuItem = new System.Windows.Forms.MenuItem();
            this.importaContribuinteIndMenuItem = new System.Windows.Forms.MenuItem();
            this.importaProdutorRuralMenuItem = new System.Windows.Forms.MenuItem();
            this.importaCooperativaTrabalhoMenuItem = new System.Windows.Forms.MenuItem();
            this.importaOutrasEmpresasMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoExportacaoMenuItem = new System.Windows.Forms.MenuItem();
            this.exportaContribuinteIndMenuItem = new System.Windows.Forms.MenuItem();
            this.exportaProdutorRuralMenuItem = new System.Windows.Forms.MenuItem();
            this.exportaCooperativaTrabalhoMenuItem = new System.Windows.Forms.MenuItem();
            this.exportaOutrasEmpresasMenuItem = new System.Windows.Forms.MenuItem();
            this.separator2MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.editarMenuItem = new System.Windows.Forms.MenuItem();
            this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            this.separador2MenuItem = new System.Windows.Forms.MenuItem();
            this.copiarPagamentoMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.exibirFiltroMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            this.separator5MenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.codigoTextBox = new WK.Radar.Windows.MascaraTextBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.principalTabPage = new System.Windows.Forms.TabPage();
            this.diasTrabalhadosTextBox = new WK.Windows.Forms.WKTextBox();
            this.diasTrabalhadosLabel = new System.Windows.Forms.Label();
            this.tipoTributacaoComboBox = new WK.Radar.Folha.Windows.TipoTributacaoPgtoTerceiroComboBox();
            this.tributacaoLabel = new System.Windows.Forms.Label();
            this.indicativoeSocialLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.indicativoeSocialTextBox = new WK.Radar.Folha.Windows.IndicativoeSocialPagtoTerceiroTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.diaPagamentoLabel = new System.Windows.Forms.Label();
            this.diaEmissaoLabel = new System.Windows.Forms.Label();
            this.departamentoToolTip = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.departamentoTextBox = new WK.Radar.Windows.DepartamentoTextBox();
            this.departamentoLabel = new System.Windows.Forms.Label();
            this.valoresNotaGroupBox = new System.Windows.Forms.GroupBox();
            this.valorDeducoesTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.valorServicosTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.valorMateriaisEquipamentosTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.valorBrutoTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tipoServicoTabelaESocialF4TextBox = new WK.Radar.Windows.ItensTabelaESocialF4TextBox();
            this.tipoServicoToolTipLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.produtorRuralUserControl = new ProdutorRuralUserControl();
            this.label8 = new System.Windows.Forms.Label();
            this.dataPagamentoTextBox = new WK.Windows.Forms.DataTextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.dataEmissaoTextBox = new WK.Windows.Forms.DataTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numeroRPATextBox = new WK.Windows.Forms.WKTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cooperativaUserControl = new CooperativaUserControl();
            this.descDoctoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.descCentroCustoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.descFilialLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.descTerceiroLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.documentoTextBox = new WK.Radar.Windows.DocumentoTextBox();
            this.filialTextBox = new WK.Radar.Windows.FilialTextBox();
            this.centroCustoTextBox = new WK.Radar.Windows.CentroCustoTextBox();
            this.terceiroTextBox = new WK.Radar.Windows.TerceiroTextBox();
            this.contribIndivUserControl = new ContribIndivUserControl();
            this.wkGrid = new PagamentosGrid();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.filialRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.terceiroRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.documentoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.dataEmissaoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.dataPagamentoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.valorBrutoNumericValidator = new WK.Windows.Forms.Validators.NumericValidator();
            this.dataPagtoMaiorDateValidator = new WK.Windows.Forms.Validators.DateValidator();
            this.dataEmissaoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.valorMateriaisCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.valorServicosCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.valorDeducoesCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.somaValoresMateriaisServicosCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.lancamentoIgualCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.indicativoeSocialValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.dataPanel = new System.Windows.Forms.Panel();
            this.dataPagamentoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            this.tabControl.SuspendLayout();
            this.principalTabPage.SuspendLayout();
            this.valoresNotaGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.DefaultWidth = 75;
            this.codigoGridColumn.MappingName = "Codigo";
            this.codigoGridColumn.Text = "Código";
            // 
            // filialGridColumn
            // 
            this.filialGridColumn.DefaultWidth = 130;
            this.filialGridColumn.MappingName = null;
            this.filialGridColumn.Text = "Filial";
            // 
            // centroCustoGridColumn
            // 
            this.centroCustoGridColumn.DefaultWidth = 130;
            this.centroCustoGridColumn.MappingName = null;
            this.centroCustoGridColumn.Text = "Centro de Custo";
            // 
            // terceiroGridColumn
            // 
            this.terceiroGridColumn.DefaultWidth = 130;
            this.terceiroGridColumn.MappingName = null;
            this.terceiroGridColumn.Text = "Terceiro";
            // 
            // documentoGridColumn
            // 
            this.documentoGridColumn.DefaultWidth = 130;
            this.documentoGridColumn.MappingName = null;
            this.documentoGridColumn.Text = "Documento";
            // 
            // numeroGridColumn
            // 
            this.numeroGridColumn.DefaultWidth = 80;
            this.numeroGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.numeroGridColumn.MappingName = "NumeroRPA";
            this.numeroGridColumn.Text = "Número";
            // 
            // dataEmissaoGridColumn
            // 
            this.dataEmissaoGridColumn.DefaultWidth = 65;
            this.dataEmissaoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.dataEmissaoGridColumn.MappingName = "DataEmissao";
            this.dataEmissaoGridColumn.Text = "Emissão";
            // 
            // dataPagtoGridColumn
            // 
            this.dataPagtoGridColumn.DefaultWidth = 65;
            this.dataPagtoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.dataPagtoGridColumn.MappingName = "DataPagamento";
            this.dataPagtoGridColumn.Text = "Pagto";
            // 
            // valorBrutoGridColumn
            // 
            this.valorBrutoGridColumn.DefaultWidth = 80;
            this.valorBrutoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.valorBrutoGridColumn.MappingName = "ValorBruto";
            this.valorBrutoGridColumn.Text = "Valor Bruto";
            // 
            // valorINSSGridColumn
            // 
            this.valorINSSGridColumn.DefaultWidth = 80;
            this.valorINSSGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.valorINSSGridColumn.MappingName = "INSSValor.Vlr";
            this.valorINSSGridColumn.Text = "Valor INSS";
            // 
            // valorIRGridColumn
            // 
            this.valorIRGridColumn.DefaultWidth = 80;
            this.valorIRGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.valorIRGridColumn.MappingName = "IRRFValor.Vlr";
            this.valorIRGridColumn.Text = "Valor IR";
            // 
            // valorISSGridColumn
            // 
            this.valorISSGridColumn.DefaultWidth = 80;
            this.valorISSGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.valorISSGridColumn.MappingName = "ISSValor";
            this.valorISSGridColumn.Text = "Valor ISS";
            // 
            // valorLiquidoGridColumn
            // 
            this.valorLiquidoGridColumn.DefaultWidth = 85;
            this.valorLiquidoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.valorLiquidoGridColumn.MappingName = "ValorLiquido";
            this.valorLiquidoGridColumn.Text = "Valor Líquido";
            // 
            // departamentoGridColumn
            // 
            this.departamentoGridColumn.DefaultWidth = 130;
            this.departamentoGridColumn.MappingName = null;
            this.departamentoGridColumn.Text = "Departamento";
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
            this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.horzSplitter, null);
            this.radarCommandList.SetCommand(this.horzSplitter, null);
            this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.horzSplitter.Location = new System.Drawing.Point(124, 116);
            this.horzSplitter.Name = "horzSplitter";
            this.horzSplitter.Size = new System.Drawing.Size(820, 3);
            this.horzSplitter.TabIndex = 1;
            this.horzSplitter.TabStop = false;
            // 
            // vertSplitter
            // 
            this.formDataBinder.SetBindActions(this.vertSplitter, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.vertSplitter, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.vertSplitter, null);
            this.radarCommandList.SetCommand(this.vertSplitter, null);
            this.vertSplitter.Location = new System.Drawing.Point(121, 27);
            this.vertSplitter.Name = "vertSplitter";
            this.vertSplitter.Size = new System.Drawing.Size(3, 810);
            this.vertSplitter.TabIndex = 2;
            this.vertSplitter.TabStop = false;
            // 
            // treeView
            // 
            this.formDataBinder.SetBindActions(this.treeView, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.treeView, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.treeView, null);
            this.radarCommandList.SetCommand(this.treeView, null);
            this.treeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView.HideSelection = false;
            this.treeView.Location = new System.Drawing.Point(0, 27);
            this.treeView.Name = "treeView";
            this.treeView.RootName = "Datas";
            this.treeView.Size = new System.Drawing.Size(121, 810);
            this.treeView.TabIndex = 1;
            this.treeView.SelecionouAno += new WK.Windows.Forms.DataTreeViewAnoEventHandler(this.treeView_SelecionouAno);
            this.treeView.SelecionouMesAno += new WK.Windows.Forms.DataTreeViewMesAnoEventHandler(this.treeView_SelecionouMesAno);
            this.treeView.SelecionouData += new WK.Windows.Forms.DataTreeViewDataEventHandler(this.treeView_SelecionouData);
            this.treeView.SelecionouElementoRaiz += new System.Windows.Forms.TreeViewEventHandler(this.treeView_SelecionouElementoRaiz);
            // 
            // finalSeparatorToolBarButton
            // 
            this.radarCommandList.SetCommand(this.finalSeparatorToolBarButton, null);
            this.finalSeparatorToolBarButton.Name = "finalSeparatorToolBarButton";
            this.finalSeparatorToolBarButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.radarToolBar, null);
            this.radarToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                this.copiarPagamentoToolBarButton,
                this.finalSeparatorToolBarButton});
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(944, 27);
            this.radarToolBar.TabIndex = 0;
            // 
            // copiarPagamentoToolBarButton
            // 
            this.radarCommandList.SetCommand(this.copiarPagamentoToolBarButton, this.copiarPagamentoCommand);
            this.copiarPagamentoToolBarButton.Name = "copiarPagamentoToolBarButton";
            // 
            // radarCommandList
            // 
            this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
                this.exportacaoContribuinteIndividualCommand,
                this.importacaoContribuinteIndividualCommand,
                this.exportacaoProdutorRuralCommand,
                this.importacaoProdutorRuralCommand,
                this.exportacaoCooperativaTrabalhoCommand,
                this.importacaoCooperativaTrabalhoCommand,
                this.copiarPagamentoCommand,
                this.exportacaoOutrasEmpresasCommand,
                this.importacaoOutrasEmpresasCommand});
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // copiarPagamentoCommand
            // 
            this.copiarPagamentoCommand.Description = "Copiar Pagamento";
            this.copiarPagamentoCommand.ToolTipText = "Copiar Pagamento";
            this.copiarPagamentoCommand.UpdateOnly = false;
            this.copiarPagamentoCommand.CommandExecute += new System.EventHandler(this.copiarPagamentoCommand_CommandExecute);
            this.copiarPagamentoCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.copiarPagamentoCommand_CommandUpdate);
            // 
            // exportacaoContribuinteIndividualCommand
            // 
            this.exportacaoContribuinteIndividualCommand.Description = "Exportar pagamentos de contribuinte individual";
            this.exportacaoContribuinteIndividualCommand.ToolTipText = "Exportar pagamentos de contribuinte individual";
            this.exportacaoContribuinteIndividualCommand.UpdateOnly = false;
            this.exportacaoContribuinteIndividualCommand.CommandExecute += new System.EventHandler(this.exportacaoContribuinteIndividualCommand_CommandExecute);
            // 
            // importacaoContribuinteIndividualCommand
            // 
            this.importacaoContribuinteIndividualCommand.Description = "Importar pagamentos de contribuinte individual";
            this.importacaoContribuinteIndividualCommand.ToolTipText = "Importar pagamentos de contribuinte individual";
            this.importacaoContribuinteIndividualCommand.UpdateOnly = false;
            this.importacaoContribuinteIndividualCommand.CommandExecute += new System.EventHandler(this.importacaoContribuinteIndividualCommand_CommandExecute);
            // 
            // exportacaoProdutorRuralCommand
            // 
            this.exportacaoProdutorRuralCommand.Description = "Exportar pagamentos de produtor rural";
            this.exportacaoProdutorRuralCommand.ToolTipText = "Exportar pagamentos de produtor rural";
            this.exportacaoProdutorRuralCommand.UpdateOnly = false;
            this.exportacaoProdutorRuralCommand.CommandExecute += new System.EventHandler(this.exportacaoProdutorRuralCommand_CommandExecute);
            // 
            // importacaoProdutorRuralCommand
            // 
            this.importacaoProdutorRuralCommand.Description = "Importar pagamentos de produtor rural";
            this.importacaoProdutorRuralCommand.ToolTipText = "Importar pagamentos de produtor rural";
            this.importacaoProdutorRuralCommand.UpdateOnly = false;
            this.importacaoProdutorRuralCommand.CommandExecute += new System.EventHandler(this.importacaoProdutorRuralCommand_CommandExecute);
            // 
            // exportacaoCooperativaTrabalhoCommand
            // 
            this.exportacaoCooperativaTrabalhoCommand.Description = "Exportar pagamentos de cooperativa de trabalho";
            this.exportacaoCooperativaTrabalhoCommand.ToolTipText = "Exportar pagamentos de cooperativa de trabalho";
            this.exportacaoCooperativaTrabalhoCommand.UpdateOnly = false;
            this.exportacaoCooperativaTrabalhoCommand.CommandExecute += new System.EventHandler(this.exportacaoCooperativaTrabalhoCommand_CommandExecute);
            // 
            // importacaoCooperativaTrabalhoCommand
            // 
            this.importacaoCooperativaTrabalhoCommand.Description = "Importar pagamentos de cooperativa de trabalho";
            this.importacaoCooperativaTrabalhoCommand.ToolTipText = "Importar pagamentos de cooperativa de trabalho";
            this.importacaoCooperativaTrabalhoCommand.UpdateOnly = false;
            this.importacaoCooperativaTrabalhoCommand.CommandExecute += new System.EventHandler(this.importacaoCooperativaTrabalhoCommand_CommandExecute);
            // 
            // exportacaoOutrasEmpresasCommand
            // 
            this.exportacaoOutrasEmpresasCommand.Description = "Exportar pagamentos de outras empresas";
            this.exportacaoOutrasEmpresasCommand.ToolTipText = "Exportar pagamentos de outras empresas";
            this.exportacaoOutrasEmpresasCommand.UpdateOnly = false;
            this.exportacaoOutrasEmpresasCommand.CommandExecute += new System.EventHandler(this.exportacaoOutrasEmpresasCommand_CommandExecute);
            // 
            // importacaoOutrasEmpresasCommand
            // 
            this.importacaoOutrasEmpresasCommand.Description = "Importar pagamentos de outras empresas";
            this.importacaoOutrasEmpresasCommand.ToolTipText = "Importar pagamentos de outras empresas";
            this.importacaoOutrasEmpresasCommand.UpdateOnly = false;
            this.importacaoOutrasEmpresasCommand.CommandExecute += new System.EventHandler(this.importacaoOutrasEmpresasCommand_CommandExecute);
            // 
            // radarStatusBar
            // 
            this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.ExibirFiltro = false;
            this.radarStatusBar.Location = new System.Drawing.Point(0, 837);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(944, 22);
            this.radarStatusBar.TabIndex = 4;
            // 
            // arquivoMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
            this.arquivoMenuItem.Index = 0;
            this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.arquivoAbrirEmpresaMenuItem,
                this.arquivoFecharEmpresaMenuItem,
                this.separator1MenuItem,
                this.arquivoImprimirMenuItem,
                this.separator3,
                this.arquivoImportacaoMenuItem,
                this.arquivoExportacaoMenuItem,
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
            // separator1MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator1MenuItem, null);
            this.separator1MenuItem.Index = 2;
            this.separator1MenuItem.Text = "-";
            // 
            // arquivoImprimirMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, null);
            this.arquivoImprimirMenuItem.Index = 3;
            this.arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.arquivoImprimirMenuItem.Text = "&Imprimir...";
            // 
            // separator3
            // 
            this.radarCommandList.SetCommand(this.separator3, null);
            this.separator3.Index = 4;
            this.separator3.Text = "-";
            // 
            // arquivoImportacaoMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoImportacaoMenuItem, null);
            this.arquivoImportacaoMenuItem.Index = 5;
            this.arquivoImportacaoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.importaContribuinteIndMenuItem,
                this.importaProdutorRuralMenuItem,
                this.importaCooperativaTrabalhoMenuItem,
                this.importaOutrasEmpresasMenuItem});
            this.arquivoImportacaoMenuItem.Text = "&Importar";
            // 
            // importaContribuinteIndMenuItem
            // 
            this.radarCommandList.SetCommand(this.importaContribuinteIndMenuItem, this.importacaoContribuinteIndividualCommand);
            this.importaContribuinteIndMenuItem.Index = 0;
            this.importaContribuinteIndMenuItem.Text = "&Contribuinte Individual...";
            // 
            // importaProdutorRuralMenuItem
            // 
            this.radarCommandList.SetCommand(this.importaProdutorRuralMenuItem, this.importacaoProdutorRuralCommand);
            this.importaProdutorRuralMenuItem.Index = 1;
            this.importaProdutorRuralMenuItem.Text = "&Produtor Rural...";
            // 
            // importaCooperativaTrabalhoMenuItem
            // 
            this.radarCommandList.SetCommand(this.importaCooperativaTrabalhoMenuItem, this.importacaoCooperativaTrabalhoCommand);
            this.importaCooperativaTrabalhoMenuItem.Index = 2;
            this.importaCooperativaTrabalhoMenuItem.Text = "Cooperativa de &Trabalho...";
            // 
            // importaOutrasEmpresasMenuItem
            // 
            this.radarCommandList.SetCommand(this.importaOutrasEmpresasMenuItem, this.importacaoOutrasEmpresasCommand);
            this.importaOutrasEmpresasMenuItem.Index = 3;
            this.importaOutrasEmpresasMenuItem.Text = "&Outras Empresas...";
            // 
            // arquivoExportacaoMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoExportacaoMenuItem, null);
            this.arquivoExportacaoMenuItem.Index = 6;
            this.arquivoExportacaoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.exportaContribuinteIndMenuItem,
                this.exportaProdutorRuralMenuItem,
                this.exportaCooperativaTrabalhoMenuItem,
                this.exportaOutrasEmpresasMenuItem});
            this.arquivoExportacaoMenuItem.Text = "&Exportar";
            // 
            // exportaContribuinteIndMenuItem
            // 
            this.radarCommandList.SetCommand(this.exportaContribuinteIndMenuItem, this.exportacaoContribuinteIndividualCommand);
            this.exportaContribuinteIndMenuItem.Index = 0;
            this.exportaContribuinteIndMenuItem.Text = "&Contribuinte Individual...";
            // 
            // exportaProdutorRuralMenuItem
            // 
            this.radarCommandList.SetCommand(this.exportaProdutorRuralMenuItem, this.exportacaoProdutorRuralCommand);
            this.exportaProdutorRuralMenuItem.Index = 1;
            this.exportaProdutorRuralMenuItem.Text = "&Produtor Rural...";
            // 
            // exportaCooperativaTrabalhoMenuItem
            // 
            this.radarCommandList.SetCommand(this.exportaCooperativaTrabalhoMenuItem, this.exportacaoCooperativaTrabalhoCommand);
            this.exportaCooperativaTrabalhoMenuItem.Index = 2;
            this.exportaCooperativaTrabalhoMenuItem.Text = "Cooperativa de &Trabalho...";
            // 
            // exportaOutrasEmpresasMenuItem
            // 
            this.radarCommandList.SetCommand(this.exportaOutrasEmpresasMenuItem, this.exportacaoOutrasEmpresasCommand);
            this.exportaOutrasEmpresasMenuItem.Index = 3;
            this.exportaOutrasEmpresasMenuItem.Text = "&Outras Empresas...";
            // 
            // separator2MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator2MenuItem, null);
            this.separator2MenuItem.Index = 7;
            this.separator2MenuItem.Text = "-";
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
                this.editarLimparMenuItem,
                this.separador2MenuItem,
                this.copiarPagamentoMenuItem});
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
            // separador2MenuItem
            // 
            this.radarCommandList.SetCommand(this.separador2MenuItem, null);
            this.separador2MenuItem.Index = 3;
            this.separador2MenuItem.Text = "-";
            // 
            // copiarPagamentoMenuItem
            // 
            this.radarCommandList.SetCommand(this.copiarPagamentoMenuItem, this.copiarPagamentoCommand);
            this.copiarPagamentoMenuItem.Index = 4;
            this.copiarPagamentoMenuItem.Text = "C&opiar Pagamento";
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
                this.exibirFiltroMenuItem,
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
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(642, 687);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.cancelarButton.CausesValidation = false;
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(722, 687);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 5;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.OnSair);
            // 
            // acaoLabel
            // 
            this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.acaoLabel, null);
            this.radarCommandList.SetCommand(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(3, 8);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(248, 16);
            this.acaoLabel.TabIndex = 0;
            this.acaoLabel.Text = "Inclusão";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.label1, null);
            this.radarCommandList.SetCommand(this.label1, null);
            this.label1.Location = new System.Drawing.Point(3, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Código:";
            // 
            // codigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.codigoTextBox, null);
            this.codigoTextBox.Location = new System.Drawing.Point(61, 27);
            this.codigoTextBox.Mascara = "####-######";
            this.codigoTextBox.MensagemErro = null;
            this.codigoTextBox.MostrarMascaraSempre = false;
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.ReadOnly = true;
            this.codigoTextBox.Size = new System.Drawing.Size(88, 20);
            this.codigoTextBox.TabIndex = 2;
            this.codigoTextBox.TabStop = false;
            this.codigoTextBox.Text = "-----";
            this.codigoTextBox.TextoNaoFormatado = "----";
            this.codigoTextBox.ValidaZero = true;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.tabControl, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.tabControl, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.tabControl, null);
            this.radarCommandList.SetCommand(this.tabControl, null);
            this.tabControl.Controls.Add(this.principalTabPage);
            this.tabControl.Location = new System.Drawing.Point(4, 53);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(793, 628);
            this.tabControl.TabIndex = 3;
            // 
            // principalTabPage
            // 
            this.principalTabPage.AutoScroll = true;
            this.principalTabPage.Controls.Add(this.diasTrabalhadosTextBox);
            this.principalTabPage.Controls.Add(this.diasTrabalhadosLabel);
            this.principalTabPage.Controls.Add(this.tipoTributacaoComboBox);
            this.principalTabPage.Controls.Add(this.tributacaoLabel);
            this.principalTabPage.Controls.Add(this.indicativoeSocialLabel);
            this.principalTabPage.Controls.Add(this.indicativoeSocialTextBox);
            this.principalTabPage.Controls.Add(this.label13);
            this.principalTabPage.Controls.Add(this.diaPagamentoLabel);
            this.principalTabPage.Controls.Add(this.diaEmissaoLabel);
            this.principalTabPage.Controls.Add(this.departamentoToolTip);
            this.principalTabPage.Controls.Add(this.departamentoTextBox);
            this.principalTabPage.Controls.Add(this.departamentoLabel);
            this.principalTabPage.Controls.Add(this.valoresNotaGroupBox);
            this.principalTabPage.Controls.Add(this.tipoServicoTabelaESocialF4TextBox);
            this.principalTabPage.Controls.Add(this.produtorRuralUserControl);
            this.principalTabPage.Controls.Add(this.label8);
            this.principalTabPage.Controls.Add(this.dataPagamentoTextBox);
            this.principalTabPage.Controls.Add(this.label30);
            this.principalTabPage.Controls.Add(this.dataEmissaoTextBox);
            this.principalTabPage.Controls.Add(this.label7);
            this.principalTabPage.Controls.Add(this.numeroRPATextBox);
            this.principalTabPage.Controls.Add(this.label5);
            this.principalTabPage.Controls.Add(this.cooperativaUserControl);
            this.principalTabPage.Controls.Add(this.tipoServicoToolTipLabel);
            this.principalTabPage.Controls.Add(this.descDoctoLabel);
            this.principalTabPage.Controls.Add(this.descCentroCustoLabel);
            this.principalTabPage.Controls.Add(this.descFilialLabel);
            this.principalTabPage.Controls.Add(this.descTerceiroLabel);
            this.principalTabPage.Controls.Add(this.label9);
            this.principalTabPage.Controls.Add(this.label4);
            this.principalTabPage.Controls.Add(this.label3);
            this.principalTabPage.Controls.Add(this.label2);
            this.principalTabPage.Controls.Add(this.documentoTextBox);
            this.principalTabPage.Controls.Add(this.centroCustoTextBox);
            this.principalTabPage.Controls.Add(this.filialTextBox);
            this.principalTabPage.Controls.Add(this.terceiroTextBox);
            this.principalTabPage.Controls.Add(this.contribIndivUserControl);
            this.principalTabPage.Location = new System.Drawing.Point(4, 22);
            this.principalTabPage.Name = "principalTabPage";
            this.principalTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.principalTabPage.Size = new System.Drawing.Size(785, 602);
            this.principalTabPage.TabIndex = 0;
            this.principalTabPage.Text = "Principal";
            this.principalTabPage.UseVisualStyleBackColor = true;
            // 
            // diasTrabalhadosTextBox
            // 
            this.formDataBinder.SetBindActions(this.diasTrabalhadosTextBox, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.diasTrabalhadosTextBox, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.diasTrabalhadosTextBox, "DiasTrabalhados");
            this.radarCommandList.SetCommand(this.diasTrabalhadosTextBox, null);
            this.diasTrabalhadosTextBox.Location = new System.Drawing.Point(604, 162);
            this.diasTrabalhadosTextBox.Name = "diasTrabalhadosTextBox";
            this.diasTrabalhadosTextBox.Numerico = true;
            this.diasTrabalhadosTextBox.Size = new System.Drawing.Size(81, 20);
            this.diasTrabalhadosTextBox.TabIndex = 16;
            // 
            // diasTrabalhadosLabel
            // 
            this.diasTrabalhadosLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.diasTrabalhadosLabel, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.diasTrabalhadosLabel, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.diasTrabalhadosLabel, null);
            this.radarCommandList.SetCommand(this.diasTrabalhadosLabel, null);
            this.diasTrabalhadosLabel.Location = new System.Drawing.Point(535, 169);
            this.diasTrabalhadosLabel.Name = "diasTrabalhadosLabel";
            this.diasTrabalhadosLabel.Size = new System.Drawing.Size(31, 13);
            this.diasTrabalhadosLabel.TabIndex = 35;
            this.diasTrabalhadosLabel.Text = "Dias:";
            // 
            // tipoTributacaoComboBox
            // 
            this.tipoTributacaoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoTributacaoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoTributacaoComboBox, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.tipoTributacaoComboBox, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.tipoTributacaoComboBox, "TipoTributacao");
            this.radarCommandList.SetCommand(this.tipoTributacaoComboBox, null);
            this.tipoTributacaoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoTributacaoComboBox.Filtro = new string[0];
            this.tipoTributacaoComboBox.FormattingEnabled = true;
            this.tipoTributacaoComboBox.Location = new System.Drawing.Point(133, 188);
            this.tipoTributacaoComboBox.Name = "tipoTributacaoComboBox";
            this.tipoTributacaoComboBox.Size = new System.Drawing.Size(183, 21);
            this.tipoTributacaoComboBox.TabIndex = 17;
            // 
            // tributacaoLabel
            // 
            this.tributacaoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.tributacaoLabel, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.tributacaoLabel, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.tributacaoLabel, null);
            this.radarCommandList.SetCommand(this.tributacaoLabel, null);
            this.tributacaoLabel.Location = new System.Drawing.Point(15, 195);
            this.tributacaoLabel.Name = "tributacaoLabel";
            this.tributacaoLabel.Size = new System.Drawing.Size(61, 13);
            this.tributacaoLabel.TabIndex = 33;
            this.tributacaoLabel.Text = "Tributação:";
            // 
            // indicativoeSocialLabel
            // 
            this.indicativoeSocialLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.indicativoeSocialLabel, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.indicativoeSocialLabel, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.indicativoeSocialLabel, null);
            this.radarCommandList.SetCommand(this.indicativoeSocialLabel, null);
            this.indicativoeSocialLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.indicativoeSocialLabel.Location = new System.Drawing.Point(227, 169);
            this.indicativoeSocialLabel.Name = "indicativoeSocialLabel";
            this.indicativoeSocialLabel.Size = new System.Drawing.Size(285, 13);
            this.indicativoeSocialLabel.TabIndex = 32;
            // 
            // indicativoeSocialTextBox
            // 
            this.formDataBinder.SetBindActions(this.indicativoeSocialTextBox, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.indicativoeSocialTextBox, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.indicativoeSocialTextBox, "IndicativoPagto");
            this.radarCommandList.SetCommand(this.indicativoeSocialTextBox, null);
            this.indicativoeSocialTextBox.DescricaoLabel = this.indicativoeSocialLabel;
            this.indicativoeSocialTextBox.Enabled = false;
            this.indicativoeSocialTextBox.FiltroRegistros = new WK.Radar.eSocial.TipoRegistroeSocial[0];
            this.indicativoeSocialTextBox.GeneroMasculino = true;
            this.indicativoeSocialTextBox.IndicativoSelecionado = null;
            this.indicativoeSocialTextBox.Location = new System.Drawing.Point(133, 162);
            this.indicativoeSocialTextBox.Name = "indicativoeSocialTextBox";
            this.indicativoeSocialTextBox.Size = new System.Drawing.Size(88, 20);
            this.indicativoeSocialTextBox.TabIndex = 15;
            this.indicativoeSocialTextBox.RegistroChanged += new System.EventHandler(this.indicativoeSocialTextBox_RegistroChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label13, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.label13, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.label13, null);
            this.radarCommandList.SetCommand(this.label13, null);
            this.label13.Location = new System.Drawing.Point(15, 169);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 13);
            this.label13.TabIndex = 14;
            this.label13.Text = "Indicativo:";
            // 
            // diaPagamentoLabel
            // 
            this.formDataBinder.SetBindActions(this.diaPagamentoLabel, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.diaPagamentoLabel, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.diaPagamentoLabel, null);
            this.radarCommandList.SetCommand(this.diaPagamentoLabel, null);
            this.diaPagamentoLabel.Location = new System.Drawing.Point(691, 142);
            this.diaPagamentoLabel.Name = "diaPagamentoLabel";
            this.diaPagamentoLabel.Size = new System.Drawing.Size(84, 13);
            this.diaPagamentoLabel.TabIndex = 29;
            // 
            // diaEmissaoLabel
            // 
            this.formDataBinder.SetBindActions(this.diaEmissaoLabel, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.diaEmissaoLabel, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.diaEmissaoLabel, null);
            this.radarCommandList.SetCommand(this.diaEmissaoLabel, null);
            this.diaEmissaoLabel.Location = new System.Drawing.Point(691, 116);
            this.diaEmissaoLabel.Name = "diaEmissaoLabel";
            this.diaEmissaoLabel.Size = new System.Drawing.Size(84, 13);
            this.diaEmissaoLabel.TabIndex = 28;
            // 
            // departamentoToolTip
            // 
            this.formDataBinder.SetBindActions(this.departamentoToolTip, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.departamentoToolTip, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.departamentoToolTip, null);
            this.radarCommandList.SetCommand(this.departamentoToolTip, null);
            this.departamentoToolTip.Location = new System.Drawing.Point(227, 91);
            this.departamentoToolTip.Name = "departamentoToolTip";
            this.departamentoToolTip.Size = new System.Drawing.Size(270, 13);
            this.departamentoToolTip.TabIndex = 27;
            // 
            // departamentoTextBox
            // 
            this.formDataBinder.SetBindActions(this.departamentoTextBox, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.departamentoTextBox, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.departamentoTextBox, "IdDepartamento");
            this.radarCommandList.SetCommand(this.departamentoTextBox, null);
            this.departamentoTextBox.DescricaoLabel = this.departamentoToolTip;
            this.departamentoTextBox.Enabled = false;
            this.departamentoTextBox.GeneroMasculino = true;
            this.departamentoTextBox.Location = new System.Drawing.Point(133, 84);
            this.departamentoTextBox.Name = "departamentoTextBox";
            this.departamentoTextBox.Size = new System.Drawing.Size(88, 20);
            this.departamentoTextBox.TabIndex = 8;
            this.departamentoTextBox.RegistroChanged += new System.EventHandler(this.departamentoTextBox_RegistroChanged);
            // 
            // departamentoLabel
            // 
            this.departamentoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.departamentoLabel, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.departamentoLabel, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.departamentoLabel, null);
            this.radarCommandList.SetCommand(this.departamentoLabel, null);
            this.departamentoLabel.Location = new System.Drawing.Point(15, 90);
            this.departamentoLabel.Name = "departamentoLabel";
            this.departamentoLabel.Size = new System.Drawing.Size(77, 13);
            this.departamentoLabel.TabIndex = 25;
            this.departamentoLabel.Text = "Departamento:";
            // 
            // valoresNotaGroupBox
            // 
            this.formDataBinder.SetBindActions(this.valoresNotaGroupBox, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.valoresNotaGroupBox, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.valoresNotaGroupBox, null);
            this.radarCommandList.SetCommand(this.valoresNotaGroupBox, null);
            this.valoresNotaGroupBox.Controls.Add(this.valorDeducoesTextBox);
            this.valoresNotaGroupBox.Controls.Add(this.valorServicosTextBox);
            this.valoresNotaGroupBox.Controls.Add(this.valorMateriaisEquipamentosTextBox);
            this.valoresNotaGroupBox.Controls.Add(this.label10);
            this.valoresNotaGroupBox.Controls.Add(this.label11);
            this.valoresNotaGroupBox.Controls.Add(this.label12);
            this.valoresNotaGroupBox.Controls.Add(this.valorBrutoTextBox);
            this.valoresNotaGroupBox.Controls.Add(this.label6);
            this.valoresNotaGroupBox.Location = new System.Drawing.Point(6, 215);
            this.valoresNotaGroupBox.Name = "valoresNotaGroupBox";
            this.valoresNotaGroupBox.Size = new System.Drawing.Size(678, 68);
            this.valoresNotaGroupBox.TabIndex = 18;
            this.valoresNotaGroupBox.TabStop = false;
            this.valoresNotaGroupBox.Text = "Valores da Nota";
            // 
            // valorDeducoesTextBox
            // 
            this.formDataBinder.SetBindActions(this.valorDeducoesTextBox, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.valorDeducoesTextBox, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.valorDeducoesTextBox, "");
            this.valorDeducoesTextBox.CasasDecimais = ((byte)(2));
            this.radarCommandList.SetCommand(this.valorDeducoesTextBox, null);
            this.valorDeducoesTextBox.Location = new System.Drawing.Point(591, 39);
            this.valorDeducoesTextBox.MaximoInteiros = ((byte)(14));
            this.valorDeducoesTextBox.Name = "valorDeducoesTextBox";
            this.valorDeducoesTextBox.Size = new System.Drawing.Size(81, 20);
            this.valorDeducoesTextBox.TabIndex = 7;
            this.valorDeducoesTextBox.Text = "0,00";
            this.valorDeducoesTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.valorDeducoesTextBox.Leave += new System.EventHandler(this.valorDeducoesTextBox_Leave);
            // 
            // valorServicosTextBox
            // 
            this.formDataBinder.SetBindActions(this.valorServicosTextBox, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.valorServicosTextBox, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.valorServicosTextBox, "");
            this.valorServicosTextBox.CasasDecimais = ((byte)(2));
            this.radarCommandList.SetCommand(this.valorServicosTextBox, null);
            this.valorServicosTextBox.Location = new System.Drawing.Point(126, 42);
            this.valorServicosTextBox.MaximoInteiros = ((byte)(14));
            this.valorServicosTextBox.Name = "valorServicosTextBox";
            this.valorServicosTextBox.Size = new System.Drawing.Size(75, 20);
            this.valorServicosTextBox.TabIndex = 5;
            this.valorServicosTextBox.Text = "0,00";
            this.valorServicosTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.valorServicosTextBox.Leave += new System.EventHandler(this.valorServicosTextBox_Leave);
            // 
            // valorMateriaisEquipamentosTextBox
            // 
            this.formDataBinder.SetBindActions(this.valorMateriaisEquipamentosTextBox, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.valorMateriaisEquipamentosTextBox, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.valorMateriaisEquipamentosTextBox, "");
            this.valorMateriaisEquipamentosTextBox.CasasDecimais = ((byte)(2));
            this.radarCommandList.SetCommand(this.valorMateriaisEquipamentosTextBox, null);
            this.valorMateriaisEquipamentosTextBox.Location = new System.Drawing.Point(591, 13);
            this.valorMateriaisEquipamentosTextBox.MaximoInteiros = ((byte)(14));
            this.valorMateriaisEquipamentosTextBox.Name = "valorMateriaisEquipamentosTextBox";
            this.valorMateriaisEquipamentosTextBox.Size = new System.Drawing.Size(81, 20);
            this.valorMateriaisEquipamentosTextBox.TabIndex = 3;
            this.valorMateriaisEquipamentosTextBox.Text = "0,00";
            this.valorMateriaisEquipamentosTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.valorMateriaisEquipamentosTextBox.Leave += new System.EventHandler(this.valorMateriaisEquipamentosTextBox_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label10, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.label10, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.label10, null);
            this.radarCommandList.SetCommand(this.label10, null);
            this.label10.Location = new System.Drawing.Point(6, 46);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(98, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Valor dos Serviços:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label11, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.label11, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.label11, null);
            this.radarCommandList.SetCommand(this.label11, null);
            this.label11.Location = new System.Drawing.Point(328, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(201, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "Valor das Deduções da Base de Cálculo:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label12, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.label12, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.label12, null);
            this.radarCommandList.SetCommand(this.label12, null);
            this.label12.Location = new System.Drawing.Point(328, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(171, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Valor dos Materiais/Equipamentos:";
            // 
            // valorBrutoTextBox
            // 
            this.formDataBinder.SetBindActions(this.valorBrutoTextBox, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.valorBrutoTextBox, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.valorBrutoTextBox, "ValorBruto");
            this.valorBrutoTextBox.CasasDecimais = ((byte)(2));
            this.radarCommandList.SetCommand(this.valorBrutoTextBox, null);
            this.valorBrutoTextBox.Location = new System.Drawing.Point(126, 16);
            this.valorBrutoTextBox.MaximoInteiros = ((byte)(14));
            this.valorBrutoTextBox.Name = "valorBrutoTextBox";
            this.valorBrutoTextBox.Size = new System.Drawing.Size(75, 20);
            this.valorBrutoTextBox.TabIndex = 1;
            this.valorBrutoTextBox.Text = "0,00";
            this.valorBrutoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.valorBrutoTextBox.Leave += new System.EventHandler(this.valorBrutoTextBox_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label6, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.label6, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.label6, null);
            this.radarCommandList.SetCommand(this.label6, null);
            this.label6.Location = new System.Drawing.Point(6, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Valor Bruto:";
            // 
            // tipoServicoTabelaESocialF4TextBox
            // 
            this.formDataBinder.SetBindActions(this.tipoServicoTabelaESocialF4TextBox, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.tipoServicoTabelaESocialF4TextBox, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.tipoServicoTabelaESocialF4TextBox, "IdTipoServico");
            this.radarCommandList.SetCommand(this.tipoServicoTabelaESocialF4TextBox, null);
            this.tipoServicoTabelaESocialF4TextBox.DescricaoLabel = this.tipoServicoToolTipLabel;
            this.tipoServicoTabelaESocialF4TextBox.GeneroMasculino = true;
            this.tipoServicoTabelaESocialF4TextBox.ItemTabelaSelecionado = null;
            this.tipoServicoTabelaESocialF4TextBox.Location = new System.Drawing.Point(133, 136);
            this.tipoServicoTabelaESocialF4TextBox.Name = "tipoServicoTabelaESocialF4TextBox";
            this.tipoServicoTabelaESocialF4TextBox.Size = new System.Drawing.Size(88, 20);
            this.tipoServicoTabelaESocialF4TextBox.TabIndex = 12;
            this.tipoServicoTabelaESocialF4TextBox.TipoTabela = WK.Radar.Objetos.TipoTabelaESocial.Tipo_de_Servico_para_pessoas_fisicas;
            // 
            // tipoServicoToolTipLabel
            // 
            this.formDataBinder.SetBindActions(this.tipoServicoToolTipLabel, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.tipoServicoToolTipLabel, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.tipoServicoToolTipLabel, null);
            this.radarCommandList.SetCommand(this.tipoServicoToolTipLabel, null);
            this.tipoServicoToolTipLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tipoServicoToolTipLabel.Location = new System.Drawing.Point(227, 143);
            this.tipoServicoToolTipLabel.Name = "tipoServicoToolTipLabel";
            this.tipoServicoToolTipLabel.Size = new System.Drawing.Size(266, 13);
            this.tipoServicoToolTipLabel.TabIndex = 16;
            // 
            // produtorRuralUserControl
            // 
            this.formDataBinder.SetBindActions(this.produtorRuralUserControl, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.produtorRuralUserControl, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.produtorRuralUserControl, null);
            this.radarCommandList.SetCommand(this.produtorRuralUserControl, null);
            this.produtorRuralUserControl.Location = new System.Drawing.Point(0, 285);
            this.produtorRuralUserControl.Name = "produtorRuralUserControl";
            this.produtorRuralUserControl.Size = new System.Drawing.Size(686, 249);
            this.produtorRuralUserControl.TabIndex = 19;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label8, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.label8, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.label8, null);
            this.radarCommandList.SetCommand(this.label8, null);
            this.label8.Location = new System.Drawing.Point(15, 39);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(86, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Centro de Custo:";
            // 
            // dataPagamentoTextBox
            // 
            this.formDataBinder.SetBindActions(this.dataPagamentoTextBox, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.dataPagamentoTextBox, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.dataPagamentoTextBox, "DataPagamento");
            this.radarCommandList.SetCommand(this.dataPagamentoTextBox, null);
            this.dataPagamentoTextBox.DescricaoLabel = this.diaPagamentoLabel;
            this.dataPagamentoTextBox.Location = new System.Drawing.Point(604, 136);
            this.dataPagamentoTextBox.Name = "dataPagamentoTextBox";
            this.dataPagamentoTextBox.Size = new System.Drawing.Size(81, 20);
            this.dataPagamentoTextBox.TabIndex = 13;
            this.dataPagamentoTextBox.Text = "00/00/0000";
            this.dataPagamentoTextBox.DataChanged += new System.EventHandler(this.dataPagamentoTextBox_DataChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label30, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.label30, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.label30, null);
            this.radarCommandList.SetCommand(this.label30, null);
            this.label30.Location = new System.Drawing.Point(535, 143);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(64, 13);
            this.label30.TabIndex = 19;
            this.label30.Text = "Pagamento:";
            // 
            // dataEmissaoTextBox
            // 
            this.formDataBinder.SetBindActions(this.dataEmissaoTextBox, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.dataEmissaoTextBox, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.dataEmissaoTextBox, "DataEmissao");
            this.radarCommandList.SetCommand(this.dataEmissaoTextBox, null);
            this.dataEmissaoTextBox.DescricaoLabel = this.diaEmissaoLabel;
            this.dataEmissaoTextBox.Location = new System.Drawing.Point(604, 110);
            this.dataEmissaoTextBox.Name = "dataEmissaoTextBox";
            this.dataEmissaoTextBox.Size = new System.Drawing.Size(81, 20);
            this.dataEmissaoTextBox.TabIndex = 11;
            this.dataEmissaoTextBox.Text = "00/00/0000";
            this.dataEmissaoTextBox.DataChanged += new System.EventHandler(this.dataEmissaoTextBox_DataChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label7, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.label7, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.label7, null);
            this.radarCommandList.SetCommand(this.label7, null);
            this.label7.Location = new System.Drawing.Point(535, 117);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Emissão:";
            // 
            // numeroRPATextBox
            // 
            this.formDataBinder.SetBindActions(this.numeroRPATextBox, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.numeroRPATextBox, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.numeroRPATextBox, "NumeroRPA");
            this.radarCommandList.SetCommand(this.numeroRPATextBox, null);
            this.numeroRPATextBox.Location = new System.Drawing.Point(604, 84);
            this.numeroRPATextBox.Name = "numeroRPATextBox";
            this.numeroRPATextBox.Numerico = true;
            this.numeroRPATextBox.Size = new System.Drawing.Size(81, 20);
            this.numeroRPATextBox.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.label5, null);
            this.radarCommandList.SetCommand(this.label5, null);
            this.label5.Location = new System.Drawing.Point(535, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Número:";
            // 
            // cooperativaUserControl
            // 
            this.formDataBinder.SetBindActions(this.cooperativaUserControl, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.cooperativaUserControl, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.cooperativaUserControl, "");
            this.radarCommandList.SetCommand(this.cooperativaUserControl, null);
            this.cooperativaUserControl.Location = new System.Drawing.Point(0, 289);
            this.cooperativaUserControl.Name = "cooperativaUserControl";
            this.cooperativaUserControl.Size = new System.Drawing.Size(686, 276);
            this.cooperativaUserControl.TabIndex = 23;
            // 
            // descDoctoLabel
            // 
            this.formDataBinder.SetBindActions(this.descDoctoLabel, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.descDoctoLabel, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.descDoctoLabel, null);
            this.radarCommandList.SetCommand(this.descDoctoLabel, null);
            this.descDoctoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descDoctoLabel.Location = new System.Drawing.Point(227, 117);
            this.descDoctoLabel.Name = "descDoctoLabel";
            this.descDoctoLabel.Size = new System.Drawing.Size(270, 13);
            this.descDoctoLabel.TabIndex = 11;
            // 
            // descCentroCustoLabel
            // 
            this.descCentroCustoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descCentroCustoLabel, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.descCentroCustoLabel, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.descCentroCustoLabel, null);
            this.radarCommandList.SetCommand(this.descCentroCustoLabel, null);
            this.descCentroCustoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descCentroCustoLabel.Location = new System.Drawing.Point(227, 39);
            this.descCentroCustoLabel.Name = "descCentroCustoLabel";
            this.descCentroCustoLabel.Size = new System.Drawing.Size(377, 13);
            this.descCentroCustoLabel.TabIndex = 5;
            // 
            // descFilialLabel
            // 
            this.descFilialLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descFilialLabel, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.descFilialLabel, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.descFilialLabel, null);
            this.radarCommandList.SetCommand(this.descFilialLabel, null);
            this.descFilialLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descFilialLabel.Location = new System.Drawing.Point(227, 13);
            this.descFilialLabel.Name = "descFilialLabel";
            this.descFilialLabel.Size = new System.Drawing.Size(377, 13);
            this.descFilialLabel.TabIndex = 2;
            // 
            // descTerceiroLabel
            // 
            this.descTerceiroLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descTerceiroLabel, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.descTerceiroLabel, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.descTerceiroLabel, null);
            this.radarCommandList.SetCommand(this.descTerceiroLabel, null);
            this.descTerceiroLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descTerceiroLabel.Location = new System.Drawing.Point(227, 65);
            this.descTerceiroLabel.Name = "descTerceiroLabel";
            this.descTerceiroLabel.Size = new System.Drawing.Size(373, 13);
            this.descTerceiroLabel.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label9, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.label9, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.label9, null);
            this.radarCommandList.SetCommand(this.label9, null);
            this.label9.Location = new System.Drawing.Point(15, 143);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 13);
            this.label9.TabIndex = 14;
            this.label9.Text = "Tipo Serviço:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.label4, null);
            this.radarCommandList.SetCommand(this.label4, null);
            this.label4.Location = new System.Drawing.Point(15, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Documento:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label3, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.label3, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.label3, null);
            this.radarCommandList.SetCommand(this.label3, null);
            this.label3.Location = new System.Drawing.Point(15, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Terceiro:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.label2, null);
            this.radarCommandList.SetCommand(this.label2, null);
            this.label2.Location = new System.Drawing.Point(15, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Filial:";
            // 
            // documentoTextBox
            // 
            this.formDataBinder.SetBindActions(this.documentoTextBox, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.documentoTextBox, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.documentoTextBox, "IdDocumento");
            this.radarCommandList.SetCommand(this.documentoTextBox, null);
            this.documentoTextBox.DescricaoLabel = this.descDoctoLabel;
            this.documentoTextBox.FilialTextBox = this.filialTextBox;
            this.documentoTextBox.GeneroMasculino = true;
            this.documentoTextBox.IdFilial = ((ushort)(0));
            this.documentoTextBox.Location = new System.Drawing.Point(133, 110);
            this.documentoTextBox.Name = "documentoTextBox";
            this.documentoTextBox.Size = new System.Drawing.Size(88, 20);
            this.documentoTextBox.TabIndex = 10;
            this.documentoTextBox.RegistroChanged += new System.EventHandler(this.documentoTextBox_RegistroChanged);
            // 
            // filialTextBox
            // 
            this.formDataBinder.SetBindActions(this.filialTextBox, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.filialTextBox, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.filialTextBox, "IdFilial");
            this.radarCommandList.SetCommand(this.filialTextBox, null);
            this.filialTextBox.DescricaoLabel = this.descFilialLabel;
            this.filialTextBox.GeneroMasculino = true;
            this.filialTextBox.Location = new System.Drawing.Point(133, 6);
            this.filialTextBox.Name = "filialTextBox";
            this.filialTextBox.Numerico = true;
            this.filialTextBox.Size = new System.Drawing.Size(88, 20);
            this.filialTextBox.SomenteMatriz = false;
            this.filialTextBox.TabIndex = 1;
            this.filialTextBox.RegistroChanged += new System.EventHandler(this.filialTextBox_RegistroChanged);
            // 
            // centroCustoTextBox
            // 
            this.formDataBinder.SetBindActions(this.centroCustoTextBox, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.centroCustoTextBox, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.centroCustoTextBox, "IdCentroCusto");
            this.radarCommandList.SetCommand(this.centroCustoTextBox, null);
            this.centroCustoTextBox.DescricaoLabel = this.descCentroCustoLabel;
            this.centroCustoTextBox.GeneroMasculino = true;
            this.centroCustoTextBox.Location = new System.Drawing.Point(133, 32);
            this.centroCustoTextBox.Name = "centroCustoTextBox";
            this.centroCustoTextBox.Size = new System.Drawing.Size(88, 20);
            this.centroCustoTextBox.TabIndex = 4;
            // 
            // terceiroTextBox
            // 
            this.formDataBinder.SetBindActions(this.terceiroTextBox, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.terceiroTextBox, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.terceiroTextBox, "IdTerceiro");
            this.radarCommandList.SetCommand(this.terceiroTextBox, null);
            this.terceiroTextBox.DescricaoLabel = this.descTerceiroLabel;
            this.terceiroTextBox.GeneroMasculino = true;
            this.terceiroTextBox.Location = new System.Drawing.Point(133, 58);
            this.terceiroTextBox.Name = "terceiroTextBox";
            this.terceiroTextBox.Numerico = true;
            this.terceiroTextBox.Size = new System.Drawing.Size(88, 20);
            this.terceiroTextBox.TabIndex = 7;
            this.terceiroTextBox.RegistroChanged += new System.EventHandler(this.terceiroTextBox_RegistroChanged);
            // 
            // contribIndivUserControl
            // 
            this.contribIndivUserControl.AutoSize = true;
            this.formDataBinder.SetBindActions(this.contribIndivUserControl, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.contribIndivUserControl, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.contribIndivUserControl, null);
            this.radarCommandList.SetCommand(this.contribIndivUserControl, null);
            this.contribIndivUserControl.Location = new System.Drawing.Point(0, 284);
            this.contribIndivUserControl.Name = "contribIndivUserControl";
            this.contribIndivUserControl.Size = new System.Drawing.Size(689, 280);
            this.contribIndivUserControl.TabIndex = 22;
            // 
            // wkGrid
            // 
            this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this.wkGrid, null);
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
                this.codigoGridColumn,
                this.filialGridColumn,
                this.centroCustoGridColumn,
                this.terceiroGridColumn,
                this.departamentoGridColumn,
                this.documentoGridColumn,
                this.numeroGridColumn,
                this.dataEmissaoGridColumn,
                this.dataPagtoGridColumn,
                this.valorBrutoGridColumn,
                this.valorINSSGridColumn,
                this.valorIRGridColumn,
                this.valorISSGridColumn,
                this.valorLiquidoGridColumn});
            this.radarCommandList.SetCommand(this.wkGrid, null);
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkGrid.Location = new System.Drawing.Point(124, 27);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.SindicatoEmpregados = null;
            this.wkGrid.Size = new System.Drawing.Size(820, 89);
            this.wkGrid.TabIndex = 2;
            this.wkGrid.TabStop = false;
            this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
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
                this.filialRequiredFieldValidator,
                this.terceiroRequiredFieldValidator,
                this.documentoRequiredFieldValidator,
                this.dataEmissaoRequiredFieldValidator,
                this.dataPagamentoRequiredFieldValidator,
                this.valorBrutoNumericValidator,
                this.dataPagtoMaiorDateValidator,
                this.dataEmissaoCustomValidator,
                this.valorMateriaisCustomValidator,
                this.valorServicosCustomValidator,
                this.valorDeducoesCustomValidator,
                this.somaValoresMateriaisServicosCustomValidator,
                this.lancamentoIgualCustomValidator,
                this.indicativoeSocialValidator});
            // 
            // filialRequiredFieldValidator
            // 
            this.filialRequiredFieldValidator.ControlToValidate = this.filialTextBox;
            this.filialRequiredFieldValidator.CustomMessage = false;
            this.filialRequiredFieldValidator.Enabled = true;
            this.filialRequiredFieldValidator.ErrorMessage = "A filial deve ser informada.";
            // 
            // terceiroRequiredFieldValidator
            // 
            this.terceiroRequiredFieldValidator.ControlToValidate = this.terceiroTextBox;
            this.terceiroRequiredFieldValidator.CustomMessage = false;
            this.terceiroRequiredFieldValidator.Enabled = true;
            this.terceiroRequiredFieldValidator.ErrorMessage = "O terceiro deve ser informado.";
            // 
            // documentoRequiredFieldValidator
            // 
            this.documentoRequiredFieldValidator.ControlToValidate = this.documentoTextBox;
            this.documentoRequiredFieldValidator.CustomMessage = false;
            this.documentoRequiredFieldValidator.Enabled = true;
            this.documentoRequiredFieldValidator.ErrorMessage = "O documento deve ser informado.";
            // 
            // dataEmissaoRequiredFieldValidator
            // 
            this.dataEmissaoRequiredFieldValidator.ControlToValidate = this.dataEmissaoTextBox;
            this.dataEmissaoRequiredFieldValidator.CustomMessage = false;
            this.dataEmissaoRequiredFieldValidator.Enabled = true;
            this.dataEmissaoRequiredFieldValidator.ErrorMessage = "A data de emissão deve ser informada.";
            // 
            // dataPagamentoRequiredFieldValidator
            // 
            this.dataPagamentoRequiredFieldValidator.ControlToValidate = this.dataPagamentoTextBox;
            this.dataPagamentoRequiredFieldValidator.CustomMessage = false;
            this.dataPagamentoRequiredFieldValidator.Enabled = true;
            this.dataPagamentoRequiredFieldValidator.ErrorMessage = "A data de pagamento deve ser informada.";
            // 
            // valorBrutoNumericValidator
            // 
            this.valorBrutoNumericValidator.ControlToValidate = this.valorBrutoTextBox;
            this.valorBrutoNumericValidator.CustomMessage = false;
            this.valorBrutoNumericValidator.Enabled = true;
            this.valorBrutoNumericValidator.ErrorMessage = "O valor bruto deve ser informado.";
            this.valorBrutoNumericValidator.MaxValue = null;
            this.valorBrutoNumericValidator.MinValue = "0,01";
            this.valorBrutoNumericValidator.NumericDataType = WK.Windows.Forms.Validators.NumericDataType.Money;
            // 
            // dataPagtoMaiorDateValidator
            // 
            this.dataPagtoMaiorDateValidator.CompareDate = new System.DateTime(((long)(0)));
            this.dataPagtoMaiorDateValidator.ControlToCompare = this.dataEmissaoTextBox;
            this.dataPagtoMaiorDateValidator.ControlToValidate = this.dataPagamentoTextBox;
            this.dataPagtoMaiorDateValidator.CustomMessage = false;
            this.dataPagtoMaiorDateValidator.Enabled = true;
            this.dataPagtoMaiorDateValidator.ErrorMessage = "A data de pagamento não pode ser inferior à data de emissão";
            this.dataPagtoMaiorDateValidator.TipoComparacao = WK.TipoComparacao.MaiorIgual;
            // 
            // dataEmissaoCustomValidator
            // 
            this.dataEmissaoCustomValidator.ControlToValidate = this.dataEmissaoTextBox;
            this.dataEmissaoCustomValidator.CustomMessage = false;
            this.dataEmissaoCustomValidator.Enabled = true;
            this.dataEmissaoCustomValidator.ErrorMessage = null;
            this.dataEmissaoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.dataEmissaoCustomValidator_CustomValidation);
            // 
            // valorMateriaisCustomValidator
            // 
            this.valorMateriaisCustomValidator.ControlToValidate = this.valorMateriaisEquipamentosTextBox;
            this.valorMateriaisCustomValidator.CustomMessage = false;
            this.valorMateriaisCustomValidator.Enabled = true;
            this.valorMateriaisCustomValidator.ErrorMessage = "O valor materiais/equipamentos não pode ser superior ao valor bruto.";
            this.valorMateriaisCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.valorMateriaisCustomValidator_CustomValidation);
            // 
            // valorServicosCustomValidator
            // 
            this.valorServicosCustomValidator.ControlToValidate = this.valorServicosTextBox;
            this.valorServicosCustomValidator.CustomMessage = false;
            this.valorServicosCustomValidator.Enabled = true;
            this.valorServicosCustomValidator.ErrorMessage = "O valor serviços não pode ser superior ao valor bruto.";
            this.valorServicosCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.valorServicosCustomValidator_CustomValidation);
            // 
            // valorDeducoesCustomValidator
            // 
            this.valorDeducoesCustomValidator.ControlToValidate = this.valorDeducoesTextBox;
            this.valorDeducoesCustomValidator.CustomMessage = false;
            this.valorDeducoesCustomValidator.Enabled = true;
            this.valorDeducoesCustomValidator.ErrorMessage = "O valor deduções da base de cálculo não pode ser superior ao valor de serviços.";
            this.valorDeducoesCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.valorDeducoesCustomValidator_CustomValidation);
            // 
            // somaValoresMateriaisServicosCustomValidator
            // 
            this.somaValoresMateriaisServicosCustomValidator.ControlToValidate = this.valorServicosTextBox;
            this.somaValoresMateriaisServicosCustomValidator.CustomMessage = false;
            this.somaValoresMateriaisServicosCustomValidator.Enabled = true;
            this.somaValoresMateriaisServicosCustomValidator.ErrorMessage = "O valor materiais/equipamentos somado a serviços não pode ser superior ao valor b" +
                "ruto.";
            this.somaValoresMateriaisServicosCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.somaValoresMateriaisServicosCustomValidator_CustomValidation);
            // 
            // lancamentoIgualCustomValidator
            // 
            this.lancamentoIgualCustomValidator.ControlToValidate = this.filialTextBox;
            this.lancamentoIgualCustomValidator.CustomMessage = false;
            this.lancamentoIgualCustomValidator.Enabled = true;
            this.lancamentoIgualCustomValidator.ErrorMessage = null;
            this.lancamentoIgualCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.lancamentoIgualCustomValidator_CustomValidation);
            // 
            // indicativoeSocialValidator
            // 
            this.indicativoeSocialValidator.ControlToValidate = this.indicativoeSocialTextBox;
            this.indicativoeSocialValidator.CustomMessage = false;
            this.indicativoeSocialValidator.Enabled = true;
            this.indicativoeSocialValidator.ErrorMessage = "Campo Indicativo deve ser informado.";
            this.indicativoeSocialValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.indicativoeSocialValidator_CustomValidation);
            // 
            // dataPanel
            // 
            this.dataPanel.AutoScroll = true;
            this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(649, 515);
            this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPanel.Controls.Add(this.tabControl);
            this.dataPanel.Controls.Add(this.codigoTextBox);
            this.dataPanel.Controls.Add(this.label1);
            this.dataPanel.Controls.Add(this.acaoLabel);
            this.dataPanel.Controls.Add(this.cancelarButton);
            this.dataPanel.Controls.Add(this.okButton);
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Location = new System.Drawing.Point(124, 119);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(820, 718);
            this.dataPanel.TabIndex = 3;
            // 
            // dataPagamentoCustomValidator
            // 
            this.dataPagamentoCustomValidator.ControlToValidate = null;
            this.dataPagamentoCustomValidator.CustomMessage = false;
            this.dataPagamentoCustomValidator.Enabled = true;
            this.dataPagamentoCustomValidator.ErrorMessage = null;
            this.dataPagamentoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.dataPagamentoCustomValidator_CustomValidation);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Copia.ico");
            // 
            // MainForm
            // 
            this.AcceptButton = this.okButton;
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.DataToControl);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.Selecionado);
            this.formDataBinder.SetBindProperty(this, null);
            this.CancelButton = this.cancelarButton;
            this.ClientSize = new System.Drawing.Size(944, 859);
            this.radarCommandList.SetCommand(this, null);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.horzSplitter);
            this.Controls.Add(this.wkGrid);
            this.Controls.Add(this.vertSplitter);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.radarStatusBar);
            this.Controls.Add(this.radarToolBar);
            this.DataControlsParent = this.dataPanel;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(960, 898);
            this.Name = "MainForm";
            this.Text = "MainForm";
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.principalTabPage.ResumeLayout(false);
            this.principalTabPage.PerformLayout();
            this.valoresNotaGroupBox.ResumeLayout(false);
            this.valoresNotaGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
