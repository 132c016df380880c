/*
 * Lists work schedules (Horario) in a grid and edits one dated history entry (HistoricoHorario) of
 * the selected schedule in the panel below it. The HorarioRegistroEditor drives the cycle:
 * MostraRegistros fills the controls through MostraRegistro, RecuperaRegistros rebuilds the edited
 * entry through RecuperaRegistro and merges it into the Horario, and okButton_Click validates,
 * recovers, saves and returns to inclusion mode. HistoricoEdicao holds the entry on screen and
 * must be set by MostraRegistro before RecuperaRegistro reads it. Opening a company sets
 * TemRadarPonto and TemRadarFolha, which decide which fields and validators are active, and
 * creates the horarioComparer used to detect changed entries. The selected marking type enables or
 * clears the tolerance fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Windows;
using WK.Windows.Forms.Validators;
using WK.Radar.Objetos;
using WK.Windows.Forms;
using WK.Radar.Biz.Comparers;
using Syncfusion.Windows.Forms.Grid;

namespace ObveVex
{
    internal sealed partial class MainForm : HorarioMainForm
    {
        /// <summary>
        /// Id of a record to open when the form loads, taken from the "I" start-up argument; zero
        /// means none, and MainForm_Load resets it to zero once used.
        /// </summary>
        private int itemSelecionado = 0;

        /// <summary>
        /// Cast with 'as', so this is null if the base editor is of another type; the constructor
        /// assigns a HorarioRegistroEditor before anything reads it.
        /// </summary>
        internal HorarioRegistroEditor Editor => base.Editor as HorarioRegistroEditor;

        /// <summary>
        /// History entry currently shown; RecuperaRegistro copies its IdHistorico, Inicio and
        /// Observacao without a null check, so MostraRegistro or VerificaHistoricosHorarios must
        /// set it first.
        /// </summary>
        private HistoricoHorario HistoricoEdicao { get; set; }

        /// <summary>
        /// Created in WKInitializeForm inside the components container, which disposes them; their
        /// handlers are removed in Dispose.
        /// </summary>
        Command importacaoCommand;
        Command exportacaoCommand;

        public int ItemSelecionado
        {
            get { return itemSelecionado; }
            set { itemSelecionado = value; }
        }

        /// <summary>
        /// The editor is assigned before InitializeComponent, and WKInitializeForm runs after it,
        /// because WKInitializeForm wires editor events to controls that only exist once the
        /// designer code has run.
        /// </summary>
        public MainForm()
        {
            //Cria o editor com a classe de negócios
            var editor = new HorarioRegistroEditor();

            //Atribui o editor à classe base
            base.Editor = editor;

            // A missing or non-numeric "I" argument is converted by ParaInt; the result zero
            // leaves MainForm_Load on its other path.
            ItemSelecionado = WK.Conversao.ParaInt(RadarWinApp.GetArgumento("I"));

            InitializeComponent();

            WKInitializeForm();

            ((WKTextBox)this.historicoTextBox).AtivaExibicaoHistorico(this.historicoButton_Click);
        }

        /// <summary>
        /// The form may be opened with the unrestricted permission or with read-only permission on
        /// the RadarPontoBH module of the current company.
        /// </summary>
        public override bool PossuiPermissao()
        {
            return PodeIncluirRegistros() ||
                RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual,
                    new PermissaoAcesso(Modulo.RadarPontoBH, TipoPermissaoEmpresarialRH.Consultar));
        }

        /// <summary>
        /// Inclusion requires the unrestricted permission on RadarPontoBH; the result also feeds
        /// turnoUserControl.HabilitarItensEditors when a company is opened.
        /// </summary>
        public override bool PodeIncluirRegistros()
        {
            return (RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual,
                    new PermissaoAcesso(Modulo.RadarPontoBH, TipoPermissaoEmpresarialRH.Ilimitado)));
        }

        /// <summary>
        /// Connects the editor to the status bar and grid, subscribes the editor and company events
        /// that run the show/recover/save cycle, and binds menu items, labels and toolbar buttons
        /// to commands.
        /// </summary>
        private void WKInitializeForm()
        {
            this.separator1MenuItem.Visible = false;
            //Impressão até a versão 89 do RP não está implementada
            this.arquivoImprimirMenuItem.Shortcut = Shortcut.None;
            this.arquivoImprimirMenuItem.Visible = false;

            //atribui a barra de status ao editor
            this.Editor.StatusBar = this.radarStatusBar;

            //atribui o editor ao grid
            this.wkGrid.Editor = this.Editor;

            //Tratar eventos relativos a integração grid / editor
            this.Editor.MostraRegistros += new RegistroEventHandler(OnMostraRegistros);
            // Fires when the editor copies screen values into its record; OnRecuperaRegistros
            // merges the edited history entry at that point.
            this.Editor.RecuperaRegistros += new RegistroEventHandler(OnRecuperaRegistros);
            this.Editor.RegistrosGravados += OnRegistrosGravados;

            // Company opening is what sets the module flags and the comparer, so most of the form
            // stays unconfigured until this event arrives.
            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;

            // Created inside the form's components container, so disposing components in Dispose
            // also releases both commands.
            importacaoCommand = new Command(this.components);
            importacaoCommand.UpdateOnly = false;
            importacaoCommand.Description = "Importar horários";
            importacaoCommand.CommandExecute += importacaoCommand_CommandExecute;

            exportacaoCommand = new Command(this.components);
            exportacaoCommand.UpdateOnly = false;
            exportacaoCommand.Description = "Exportar horários";
            exportacaoCommand.CommandExecute += exportacaoCommand_CommandExecute;

            // The commands are added to the list before SetCommand maps the Importar and Exportar
            // menu items to them.
            this.radarCommandList.Commands.Add(importacaoCommand);
            this.radarCommandList.Commands.Add(exportacaoCommand);

            this.radarCommandList.SetCommand(this.importacaoMenuItem, importacaoCommand);
            this.radarCommandList.SetCommand(this.exportacaoMenuItem, exportacaoCommand);

            this.radarCommandList.Grid = this.wkGrid;

            this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, this.radarCommandList.AbreEmpresaCommand);
            this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, this.radarCommandList.FechaEmpresaCommand);
            this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, this.radarCommandList.AtualizarCommand);
            // The action label showing Inclusão or the editing mode is bound to the command that
            // switches between change and query.
            this.radarCommandList.SetCommand(this.acaoLabel, this.radarCommandList.AlteracaoConsultaCommand);
            this.radarCommandList.SetCommand(this.editarIncluirMenuItem, this.radarCommandList.IncluirCommand);
            this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, this.radarCommandList.ExibirBarraStatusCommand);
            this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, this.radarCommandList.ExibirBarraFerramentasCommand);
            this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, this.radarCommandList.ImprimirCommand);
            this.radarCommandList.SetCommand(this.editarLimparMenuItem, this.radarCommandList.LimparCommand);
            this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, this.radarCommandList.SobreCommand);
            this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, this.radarCommandList.AjudaDoRadarCommand);
            this.radarCommandList.SetCommand(this.arquivoSairMenuItem, this.radarCommandList.SairCommand);
            this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, this.radarCommandList.ConteudoEIndiceCommand);
            // This menu gets an empty command; its submenu is rebuilt each time it opens, in
            // exibirConfigurarListaMenuItem_Select.
            this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, this.radarCommandList.EmptyCommand);
            this.radarCommandList.SetCommand(this.exibirFiltroMenuItem, this.radarCommandList.FiltroCommand);
            
            this.ajudaSobreMenuItem.Text = "&Sobre Horários";
            // Delete, search and about have no toolbar button here; "Sobre" stays reachable from
            // the Help menu.
            this.radarToolBar.ExcluirToolBarButton.Visible = false;
            this.radarToolBar.LocalizarToolBarButton.Visible = false;
            this.radarToolBar.SobreToolBarButton.Visible = false;

            //Habilitar visualização de eventos e-Social somente em sistemas com módulo de Folha de pagamento
            this.radarToolBar.HabilitarVisualizacaoEventoseSocial();
            // The eSocial events menu goes through VisualizarEventosCommand;
            // VisualizaEventoseSocial below is the override that shows them for this form.
            this.radarCommandList.SetCommand(this.exibirEventoseSocialMenuItem, this.radarCommandList.VisualizarEventosCommand);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached before components is disposed, since disposing the container
            // also disposes the two commands they are attached to.
            if (disposing)
            {
                this.importacaoCommand.CommandExecute -= importacaoCommand_CommandExecute;
                this.exportacaoCommand.CommandExecute -= exportacaoCommand_CommandExecute;

                if (components != null)
                {
                    components.Dispose();
                }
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
            this.label7 = new System.Windows.Forms.Label();
            this.diaBaseApuracaoComboBox = new WK.Radar.Windows.TipoDiaBaseApuracaoComboBox();
            this.codigoNumericValidator = new WK.Windows.Forms.Validators.NumericValidator();
            this.exportacaoMenuItem = new System.Windows.Forms.MenuItem();
            this.importacaoMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.totalHorasTextBox = new WK.Windows.Forms.WKTextBox();
            this.turnosTabControl = new WK.Windows.Forms.WKTabControl();
            this.marcacoesTabPage = new System.Windows.Forms.TabPage();
            this.toleranciasTabPage = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.moverAlimentacaoSomenteAposToleranciaCheckBox = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.toleranciaExtrasAliMovTextBox = new WK.Windows.Forms.HoraTextBox();
            this.toleranciaFaltasAliMovTextBox = new WK.Windows.Forms.HoraTextBox();
            this.entradaSaidaMovelGroupBox = new System.Windows.Forms.GroupBox();
            this.moverEntradaSomenteAposToleranciaCheckBox = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.toleranciaExtrasESMovTextBox = new WK.Windows.Forms.HoraTextBox();
            this.toleranciaFaltasESMovTextBox = new WK.Windows.Forms.HoraTextBox();
            this.toleranciaMaxExtrasFaltasFlexTextBox = new WK.Windows.Forms.HoraTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.toleranciaMaxExtrasFaltasFixoTextBox = new WK.Windows.Forms.HoraTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tipoMarcacaoHorarioComboBox = new WK.Radar.Windows.TipoMarcacaoHorarioComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.historicoTextBox = new WK.Windows.Forms.DataTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.inativoCheckBox = new System.Windows.Forms.CheckBox();
            this.codigoeSocialTextBox = new WK.Windows.Forms.WKTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dataPanel = new System.Windows.Forms.Panel();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.inativoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.descricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.diaBaseGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoMarcacaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.totalHorasGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.codigoTextBox = new WK.Windows.Forms.WKTextBox();
            this.descricaoTextBox = new WK.Windows.Forms.WKTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.turnoUserControl = new ObveVex.TurnoUserControl();
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.codigoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.descricaoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.tipoMarcacaoHorarioCompareValidator = new WK.Windows.Forms.Validators.CompareValidator();
            this.turnoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.diaBaseApuracaoCompareValidator = new WK.Windows.Forms.Validators.CompareValidator();
            this.historicoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.exibirEventoseSocialMenuItem = new System.Windows.Forms.MenuItem();
            this.wkGrid = new WK.Radar.Windows.HistoricoAtivacaoExGrid();
            this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
            this.horzSplitter = new WK.Windows.Forms.WKSplitter();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.finalSeparatorToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.separator1MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoImprimirMenuItem = new System.Windows.Forms.MenuItem();
            this.separator2MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.editarMenuItem = new System.Windows.Forms.MenuItem();
            this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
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
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            this.turnosTabControl.SuspendLayout();
            this.marcacoesTabPage.SuspendLayout();
            this.toleranciasTabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.entradaSaidaMovelGroupBox.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // codigoNumericValidator
            // 
            this.codigoNumericValidator.ControlToValidate = this.codigoTextBox;
            this.codigoNumericValidator.CustomMessage = false;
            this.codigoNumericValidator.Enabled = true;
            this.codigoNumericValidator.ErrorMessage = "Campo \"Código\" não pode ser 0 (zero).";
            this.codigoNumericValidator.MaxValue = null;
            this.codigoNumericValidator.MinValue = "1";
            this.codigoNumericValidator.NumericDataType = WK.Windows.Forms.Validators.NumericDataType.UnsignedShort;
            // 
            // codigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.codigoTextBox, null);
            this.codigoTextBox.Location = new System.Drawing.Point(99, 30);
            this.codigoTextBox.MaxLength = 4;
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.Numerico = true;
            this.codigoTextBox.Size = new System.Drawing.Size(121, 20);
            this.codigoTextBox.TabIndex = 2;
            this.codigoTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.codigoTextBox_Validating);
            // 
            // diaBaseApuracaoCompareValidator
            // 
            this.diaBaseApuracaoCompareValidator.ControlToValidate = this.diaBaseApuracaoComboBox;
            this.diaBaseApuracaoCompareValidator.CustomMessage = false;
            this.diaBaseApuracaoCompareValidator.Enabled = true;
            this.diaBaseApuracaoCompareValidator.ErrorMessage = "Campo \"Dia Base\" deve ser informado.";
            this.diaBaseApuracaoCompareValidator.ValorComparacao = "(Nenhum)";
            // 
            // diaBaseApuracaoComboBox
            // 
            this.diaBaseApuracaoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.diaBaseApuracaoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.diaBaseApuracaoComboBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.diaBaseApuracaoComboBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.diaBaseApuracaoComboBox, "TipoDiaBaseApuracao");
            this.radarCommandList.SetCommand(this.diaBaseApuracaoComboBox, null);
            this.diaBaseApuracaoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.diaBaseApuracaoComboBox.Filtro = new string[0];
            this.diaBaseApuracaoComboBox.Location = new System.Drawing.Point(99, 108);
            this.diaBaseApuracaoComboBox.Name = "diaBaseApuracaoComboBox";
            this.diaBaseApuracaoComboBox.Size = new System.Drawing.Size(121, 21);
            this.diaBaseApuracaoComboBox.TabIndex = 10;
            // 
            // wkGrid
            // 
            this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.wkGrid, null);
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.descricaoGridColumn,
            this.diaBaseGridColumn,
            this.tipoMarcacaoGridColumn,
            this.totalHorasGridColumn,
            this.historicoGridColumn,
            this.inativoGridColumn});
            this.radarCommandList.SetCommand(this.wkGrid, null);
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkGrid.Location = new System.Drawing.Point(0, 27);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(602, 128);
            this.wkGrid.TabIndex = 1;
            this.wkGrid.TabStop = false;
            this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.DefaultWidth = 70;
            this.codigoGridColumn.MappingName = "Codigo";
            this.codigoGridColumn.Text = "Código";
            // 
            // descricaoGridColumn
            // 
            this.descricaoGridColumn.DefaultWidth = 150;
            this.descricaoGridColumn.MappingName = "Descricao";
            this.descricaoGridColumn.Text = "Descrição";
            // 
            // diaBaseGridColumn
            // 
            this.diaBaseGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.diaBaseGridColumn.MappingName = "TipoDiaBaseApuracao";
            this.diaBaseGridColumn.Text = "Dia Base";
            // 
            // tipoMarcacaoGridColumn
            // 
            this.tipoMarcacaoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.tipoMarcacaoGridColumn.MappingName = "TipoMarcacao";
            this.tipoMarcacaoGridColumn.Text = "Tipo";
            // 
            // totalHorasGridColumn
            // 
            this.totalHorasGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.totalHorasGridColumn.MappingName = null;
            this.totalHorasGridColumn.Text = "Total Horas";
            // 
            // historicoGridColumn
            // 
            this.historicoGridColumn.DefaultWidth = 70;
            this.historicoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.historicoGridColumn.MappingName = "UltimoHistorico";
            this.historicoGridColumn.Text = "Histórico";
            // 
            // inativoGridColumn
            // 
            this.inativoGridColumn.DefaultWidth = 70;
            this.inativoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.inativoGridColumn.MappingName = null;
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
            this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.horzSplitter, null);
            this.radarCommandList.SetCommand(this.horzSplitter, null);
            this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.horzSplitter.Location = new System.Drawing.Point(0, 155);
            this.horzSplitter.Name = "horzSplitter";
            this.horzSplitter.Size = new System.Drawing.Size(602, 3);
            this.horzSplitter.TabIndex = 4;
            this.horzSplitter.TabStop = false;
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
            this.radarToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.finalSeparatorToolBarButton});
            this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.radarToolBar, null);
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(602, 27);
            this.radarToolBar.TabIndex = 2;
            // 
            // radarStatusBar
            // 
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.ExibirFiltro = false;
            this.radarStatusBar.Location = new System.Drawing.Point(0, 733);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(602, 22);
            this.radarStatusBar.TabIndex = 3;
            // 
            // radarCommandList
            // 
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(432, 543);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 17;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.cancelarButton.CausesValidation = false;
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(513, 543);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 18;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.OnSair);
            // 
            // acaoLabel
            // 
            this.acaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.acaoLabel, null);
            this.radarCommandList.SetCommand(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(10, 11);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(581, 16);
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
            this.menuItem4,
            this.importacaoMenuItem,
            this.exportacaoMenuItem,
            this.separator1MenuItem,
            this.arquivoImprimirMenuItem,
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
            // menuItem4
            // 
            this.radarCommandList.SetCommand(this.menuItem4, null);
            this.menuItem4.Index = 2;
            this.menuItem4.Text = "-";
            // 
            // importacaoMenuItem
            // 
            this.radarCommandList.SetCommand(this.importacaoMenuItem, null);
            this.importacaoMenuItem.Index = 3;
            this.importacaoMenuItem.Text = "&Importar...";
            // 
            // exportacaoMenuItem
            // 
            this.radarCommandList.SetCommand(this.exportacaoMenuItem, null);
            this.exportacaoMenuItem.Index = 4;
            this.exportacaoMenuItem.Text = "&Exportar...";
            // 
            // separator1MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator1MenuItem, null);
            this.separator1MenuItem.Index = 5;
            this.separator1MenuItem.Text = "-";
            // 
            // arquivoImprimirMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, null);
            this.arquivoImprimirMenuItem.Index = 6;
            this.arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.arquivoImprimirMenuItem.Text = "&Imprimir...";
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
            this.exibirFiltroMenuItem,
            this.exibirConfigurarListaMenuItem,
            this.menuItem1,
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
            // descricaoTextBox
            // 
            this.descricaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descricaoTextBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.descricaoTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.descricaoTextBox, "Descricao");
            this.radarCommandList.SetCommand(this.descricaoTextBox, null);
            this.descricaoTextBox.Location = new System.Drawing.Point(99, 82);
            this.descricaoTextBox.Name = "descricaoTextBox";
            this.descricaoTextBox.Size = new System.Drawing.Size(466, 20);
            this.descricaoTextBox.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.label1, null);
            this.radarCommandList.SetCommand(this.label1, null);
            this.label1.Location = new System.Drawing.Point(10, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Código:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.label2, null);
            this.radarCommandList.SetCommand(this.label2, null);
            this.label2.Location = new System.Drawing.Point(10, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Descrição:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.label5, null);
            this.radarCommandList.SetCommand(this.label5, null);
            this.label5.Location = new System.Drawing.Point(10, 499);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Total Horas:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // turnoUserControl
            // 
            this.turnoUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.turnoUserControl.AutoScroll = true;
            this.turnoUserControl.AutoScrollMinSize = new System.Drawing.Size(472, 185);
            this.formDataBinder.SetBindActions(this.turnoUserControl, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.turnoUserControl, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.turnoUserControl, null);
            this.radarCommandList.SetCommand(this.turnoUserControl, null);
            this.turnoUserControl.Location = new System.Drawing.Point(6, 6);
            this.turnoUserControl.Name = "turnoUserControl";
            this.turnoUserControl.Size = new System.Drawing.Size(558, 287);
            this.turnoUserControl.TabIndex = 0;
            this.turnoUserControl.AlterouTurnos += new System.EventHandler(this.OnAlterouTurnos);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label7, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label7, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.label7, null);
            this.radarCommandList.SetCommand(this.label7, null);
            this.label7.Location = new System.Drawing.Point(10, 115);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Dia Base:";
            // 
            // totalHorasTextBox
            // 
            this.totalHorasTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.totalHorasTextBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.totalHorasTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.totalHorasTextBox, null);
            this.radarCommandList.SetCommand(this.totalHorasTextBox, null);
            this.totalHorasTextBox.Location = new System.Drawing.Point(99, 496);
            this.totalHorasTextBox.Name = "totalHorasTextBox";
            this.totalHorasTextBox.ReadOnly = true;
            this.totalHorasTextBox.Size = new System.Drawing.Size(42, 20);
            this.totalHorasTextBox.TabIndex = 15;
            this.totalHorasTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // turnosTabControl
            // 
            this.turnosTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.turnosTabControl, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.turnosTabControl, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.turnosTabControl, null);
            this.radarCommandList.SetCommand(this.turnosTabControl, null);
            this.turnosTabControl.Controls.Add(this.marcacoesTabPage);
            this.turnosTabControl.Controls.Add(this.toleranciasTabPage);
            this.turnosTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.turnosTabControl.Location = new System.Drawing.Point(10, 165);
            this.turnosTabControl.Name = "turnosTabControl";
            this.turnosTabControl.SelectedIndex = 0;
            this.turnosTabControl.Size = new System.Drawing.Size(578, 325);
            this.turnosTabControl.TabIndex = 13;
            // 
            // marcacoesTabPage
            // 
            this.marcacoesTabPage.Controls.Add(this.turnoUserControl);
            this.marcacoesTabPage.Location = new System.Drawing.Point(4, 22);
            this.marcacoesTabPage.Name = "marcacoesTabPage";
            this.marcacoesTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.marcacoesTabPage.Size = new System.Drawing.Size(570, 299);
            this.marcacoesTabPage.TabIndex = 0;
            this.marcacoesTabPage.Text = "Marcações Previstas";
            this.marcacoesTabPage.UseVisualStyleBackColor = true;
            // 
            // toleranciasTabPage
            // 
            this.toleranciasTabPage.Controls.Add(this.groupBox1);
            this.toleranciasTabPage.Controls.Add(this.entradaSaidaMovelGroupBox);
            this.toleranciasTabPage.Controls.Add(this.toleranciaMaxExtrasFaltasFlexTextBox);
            this.toleranciasTabPage.Controls.Add(this.label11);
            this.toleranciasTabPage.Controls.Add(this.toleranciaMaxExtrasFaltasFixoTextBox);
            this.toleranciasTabPage.Controls.Add(this.label3);
            this.toleranciasTabPage.Location = new System.Drawing.Point(4, 22);
            this.toleranciasTabPage.Name = "toleranciasTabPage";
            this.toleranciasTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.toleranciasTabPage.Size = new System.Drawing.Size(570, 299);
            this.toleranciasTabPage.TabIndex = 1;
            this.toleranciasTabPage.Text = "Tolerâncias";
            this.toleranciasTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.groupBox1, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.groupBox1, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.groupBox1, null);
            this.radarCommandList.SetCommand(this.groupBox1, null);
            this.groupBox1.Controls.Add(this.moverAlimentacaoSomenteAposToleranciaCheckBox);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.toleranciaExtrasAliMovTextBox);
            this.groupBox1.Controls.Add(this.toleranciaFaltasAliMovTextBox);
            this.groupBox1.Location = new System.Drawing.Point(9, 158);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(555, 92);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Alimentação (Móvel)";
            // 
            // moverAlimentacaoSomenteAposToleranciaCheckBox
            // 
            this.moverAlimentacaoSomenteAposToleranciaCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.moverAlimentacaoSomenteAposToleranciaCheckBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.moverAlimentacaoSomenteAposToleranciaCheckBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.moverAlimentacaoSomenteAposToleranciaCheckBox, "MoverAlimentacaoSomenteAposTolerancia");
            this.radarCommandList.SetCommand(this.moverAlimentacaoSomenteAposToleranciaCheckBox, null);
            this.moverAlimentacaoSomenteAposToleranciaCheckBox.Location = new System.Drawing.Point(6, 69);
            this.moverAlimentacaoSomenteAposToleranciaCheckBox.Name = "moverAlimentacaoSomenteAposToleranciaCheckBox";
            this.moverAlimentacaoSomenteAposToleranciaCheckBox.Size = new System.Drawing.Size(209, 17);
            this.moverAlimentacaoSomenteAposToleranciaCheckBox.TabIndex = 4;
            this.moverAlimentacaoSomenteAposToleranciaCheckBox.Text = "Mover horário somente após tolerância";
            this.moverAlimentacaoSomenteAposToleranciaCheckBox.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label8, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label8, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.label8, null);
            this.radarCommandList.SetCommand(this.label8, null);
            this.label8.Location = new System.Drawing.Point(3, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(153, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Tolerância Extras Alimentação:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label9, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label9, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.label9, null);
            this.radarCommandList.SetCommand(this.label9, null);
            this.label9.Location = new System.Drawing.Point(3, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(152, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Tolerância Faltas Alimentação:";
            // 
            // toleranciaExtrasAliMovTextBox
            // 
            this.formDataBinder.SetBindActions(this.toleranciaExtrasAliMovTextBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.toleranciaExtrasAliMovTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.toleranciaExtrasAliMovTextBox, "ToleranciaExtrasAliMov");
            this.radarCommandList.SetCommand(this.toleranciaExtrasAliMovTextBox, null);
            this.toleranciaExtrasAliMovTextBox.Location = new System.Drawing.Point(257, 14);
            this.toleranciaExtrasAliMovTextBox.Mask = "00:00";
            this.toleranciaExtrasAliMovTextBox.Name = "toleranciaExtrasAliMovTextBox";
            this.toleranciaExtrasAliMovTextBox.PromptChar = '0';
            this.toleranciaExtrasAliMovTextBox.Size = new System.Drawing.Size(42, 20);
            this.toleranciaExtrasAliMovTextBox.TabIndex = 1;
            this.toleranciaExtrasAliMovTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // toleranciaFaltasAliMovTextBox
            // 
            this.formDataBinder.SetBindActions(this.toleranciaFaltasAliMovTextBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.toleranciaFaltasAliMovTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.toleranciaFaltasAliMovTextBox, "ToleranciaFaltasAliMov");
            this.radarCommandList.SetCommand(this.toleranciaFaltasAliMovTextBox, null);
            this.toleranciaFaltasAliMovTextBox.Location = new System.Drawing.Point(257, 40);
            this.toleranciaFaltasAliMovTextBox.Mask = "00:00";
            this.toleranciaFaltasAliMovTextBox.Name = "toleranciaFaltasAliMovTextBox";
            this.toleranciaFaltasAliMovTextBox.PromptChar = '0';
            this.toleranciaFaltasAliMovTextBox.Size = new System.Drawing.Size(42, 20);
            this.toleranciaFaltasAliMovTextBox.TabIndex = 3;
            this.toleranciaFaltasAliMovTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // entradaSaidaMovelGroupBox
            // 
            this.entradaSaidaMovelGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.entradaSaidaMovelGroupBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.entradaSaidaMovelGroupBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.entradaSaidaMovelGroupBox, null);
            this.radarCommandList.SetCommand(this.entradaSaidaMovelGroupBox, null);
            this.entradaSaidaMovelGroupBox.Controls.Add(this.moverEntradaSomenteAposToleranciaCheckBox);
            this.entradaSaidaMovelGroupBox.Controls.Add(this.label4);
            this.entradaSaidaMovelGroupBox.Controls.Add(this.label6);
            this.entradaSaidaMovelGroupBox.Controls.Add(this.toleranciaExtrasESMovTextBox);
            this.entradaSaidaMovelGroupBox.Controls.Add(this.toleranciaFaltasESMovTextBox);
            this.entradaSaidaMovelGroupBox.Location = new System.Drawing.Point(9, 59);
            this.entradaSaidaMovelGroupBox.Name = "entradaSaidaMovelGroupBox";
            this.entradaSaidaMovelGroupBox.Size = new System.Drawing.Size(555, 91);
            this.entradaSaidaMovelGroupBox.TabIndex = 4;
            this.entradaSaidaMovelGroupBox.TabStop = false;
            this.entradaSaidaMovelGroupBox.Text = "Entrada/Saída (Móvel)";
            // 
            // moverEntradaSomenteAposToleranciaCheckBox
            // 
            this.moverEntradaSomenteAposToleranciaCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.moverEntradaSomenteAposToleranciaCheckBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.moverEntradaSomenteAposToleranciaCheckBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.moverEntradaSomenteAposToleranciaCheckBox, "MoverEntradaSaidaSomenteAposTolerancia");
            this.radarCommandList.SetCommand(this.moverEntradaSomenteAposToleranciaCheckBox, null);
            this.moverEntradaSomenteAposToleranciaCheckBox.Location = new System.Drawing.Point(6, 69);
            this.moverEntradaSomenteAposToleranciaCheckBox.Name = "moverEntradaSomenteAposToleranciaCheckBox";
            this.moverEntradaSomenteAposToleranciaCheckBox.Size = new System.Drawing.Size(209, 17);
            this.moverEntradaSomenteAposToleranciaCheckBox.TabIndex = 6;
            this.moverEntradaSomenteAposToleranciaCheckBox.Text = "Mover horário somente após tolerância";
            this.moverEntradaSomenteAposToleranciaCheckBox.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.label4, null);
            this.radarCommandList.SetCommand(this.label4, null);
            this.label4.Location = new System.Drawing.Point(3, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(166, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Tolerância Extras Entrada/Saída:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label6, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label6, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.label6, null);
            this.radarCommandList.SetCommand(this.label6, null);
            this.label6.Location = new System.Drawing.Point(3, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(165, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Tolerância Faltas Entrada/Saída:";
            // 
            // toleranciaExtrasESMovTextBox
            // 
            this.formDataBinder.SetBindActions(this.toleranciaExtrasESMovTextBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.toleranciaExtrasESMovTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.toleranciaExtrasESMovTextBox, "ToleranciaExtrasEntradaSaidaMov");
            this.radarCommandList.SetCommand(this.toleranciaExtrasESMovTextBox, null);
            this.toleranciaExtrasESMovTextBox.Location = new System.Drawing.Point(257, 15);
            this.toleranciaExtrasESMovTextBox.Mask = "00:00";
            this.toleranciaExtrasESMovTextBox.Name = "toleranciaExtrasESMovTextBox";
            this.toleranciaExtrasESMovTextBox.PromptChar = '0';
            this.toleranciaExtrasESMovTextBox.Size = new System.Drawing.Size(42, 20);
            this.toleranciaExtrasESMovTextBox.TabIndex = 3;
            this.toleranciaExtrasESMovTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // toleranciaFaltasESMovTextBox
            // 
            this.formDataBinder.SetBindActions(this.toleranciaFaltasESMovTextBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.toleranciaFaltasESMovTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.toleranciaFaltasESMovTextBox, "ToleranciaFaltasEntradaSaidaMov");
            this.radarCommandList.SetCommand(this.toleranciaFaltasESMovTextBox, null);
            this.toleranciaFaltasESMovTextBox.Location = new System.Drawing.Point(257, 41);
            this.toleranciaFaltasESMovTextBox.Mask = "00:00";
            this.toleranciaFaltasESMovTextBox.Name = "toleranciaFaltasESMovTextBox";
            this.toleranciaFaltasESMovTextBox.PromptChar = '0';
            this.toleranciaFaltasESMovTextBox.Size = new System.Drawing.Size(42, 20);
            this.toleranciaFaltasESMovTextBox.TabIndex = 5;
            this.toleranciaFaltasESMovTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // toleranciaMaxExtrasFaltasFlexTextBox
            // 
            this.formDataBinder.SetBindActions(this.toleranciaMaxExtrasFaltasFlexTextBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.toleranciaMaxExtrasFaltasFlexTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.toleranciaMaxExtrasFaltasFlexTextBox, "ToleranciaMaxExtrasFaltasFlexivel");
            this.radarCommandList.SetCommand(this.toleranciaMaxExtrasFaltasFlexTextBox, null);
            this.toleranciaMaxExtrasFaltasFlexTextBox.Location = new System.Drawing.Point(266, 32);
            this.toleranciaMaxExtrasFaltasFlexTextBox.Mask = "00:00";
            this.toleranciaMaxExtrasFaltasFlexTextBox.Name = "toleranciaMaxExtrasFaltasFlexTextBox";
            this.toleranciaMaxExtrasFaltasFlexTextBox.PromptChar = '0';
            this.toleranciaMaxExtrasFaltasFlexTextBox.Size = new System.Drawing.Size(42, 20);
            this.toleranciaMaxExtrasFaltasFlexTextBox.TabIndex = 3;
            this.toleranciaMaxExtrasFaltasFlexTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label11, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label11, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.label11, null);
            this.radarCommandList.SetCommand(this.label11, null);
            this.label11.Location = new System.Drawing.Point(6, 38);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(210, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Tolerância Máxima Extras/Faltas (Flexível):";
            // 
            // toleranciaMaxExtrasFaltasFixoTextBox
            // 
            this.formDataBinder.SetBindActions(this.toleranciaMaxExtrasFaltasFixoTextBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.toleranciaMaxExtrasFaltasFixoTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.toleranciaMaxExtrasFaltasFixoTextBox, "ToleranciaMaxExtrasFaltasFixo");
            this.radarCommandList.SetCommand(this.toleranciaMaxExtrasFaltasFixoTextBox, null);
            this.toleranciaMaxExtrasFaltasFixoTextBox.Location = new System.Drawing.Point(266, 6);
            this.toleranciaMaxExtrasFaltasFixoTextBox.Mask = "00:00";
            this.toleranciaMaxExtrasFaltasFixoTextBox.Name = "toleranciaMaxExtrasFaltasFixoTextBox";
            this.toleranciaMaxExtrasFaltasFixoTextBox.PromptChar = '0';
            this.toleranciaMaxExtrasFaltasFixoTextBox.Size = new System.Drawing.Size(42, 20);
            this.toleranciaMaxExtrasFaltasFixoTextBox.TabIndex = 1;
            this.toleranciaMaxExtrasFaltasFixoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label3, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label3, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.label3, null);
            this.radarCommandList.SetCommand(this.label3, null);
            this.label3.Location = new System.Drawing.Point(6, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(192, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Tolerância Máxima Extras/Faltas (Fixo):";
            // 
            // tipoMarcacaoHorarioComboBox
            // 
            this.tipoMarcacaoHorarioComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoMarcacaoHorarioComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoMarcacaoHorarioComboBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.tipoMarcacaoHorarioComboBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.tipoMarcacaoHorarioComboBox, "TipoMarcacao");
            this.radarCommandList.SetCommand(this.tipoMarcacaoHorarioComboBox, null);
            this.tipoMarcacaoHorarioComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoMarcacaoHorarioComboBox.Filtro = new string[0];
            this.tipoMarcacaoHorarioComboBox.FormattingEnabled = true;
            this.tipoMarcacaoHorarioComboBox.Location = new System.Drawing.Point(99, 135);
            this.tipoMarcacaoHorarioComboBox.Name = "tipoMarcacaoHorarioComboBox";
            this.tipoMarcacaoHorarioComboBox.Size = new System.Drawing.Size(121, 21);
            this.tipoMarcacaoHorarioComboBox.TabIndex = 12;
            this.tipoMarcacaoHorarioComboBox.SelectedIndexChanged += new System.EventHandler(this.tipoMarcacaoHorarioComboBox_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label10, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label10, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.label10, null);
            this.radarCommandList.SetCommand(this.label10, null);
            this.label10.Location = new System.Drawing.Point(11, 142);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(31, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "Tipo:";
            // 
            // historicoTextBox
            // 
            this.formDataBinder.SetBindActions(this.historicoTextBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.historicoTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.historicoTextBox, null);
            this.radarCommandList.SetCommand(this.historicoTextBox, null);
            this.historicoTextBox.Location = new System.Drawing.Point(484, 30);
            this.historicoTextBox.Name = "historicoTextBox";
            this.historicoTextBox.Size = new System.Drawing.Size(81, 20);
            this.historicoTextBox.TabIndex = 4;
            this.historicoTextBox.Text = "00/00/0000";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label12, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label12, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.label12, null);
            this.radarCommandList.SetCommand(this.label12, null);
            this.label12.Location = new System.Drawing.Point(399, 33);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "Início:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // inativoCheckBox
            // 
            this.inativoCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.inativoCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.inativoCheckBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.inativoCheckBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.inativoCheckBox, "Inativo");
            this.radarCommandList.SetCommand(this.inativoCheckBox, null);
            this.inativoCheckBox.Location = new System.Drawing.Point(14, 522);
            this.inativoCheckBox.Name = "inativoCheckBox";
            this.inativoCheckBox.Size = new System.Drawing.Size(58, 17);
            this.inativoCheckBox.TabIndex = 16;
            this.inativoCheckBox.Text = "Inativo";
            this.inativoCheckBox.UseVisualStyleBackColor = true;
            this.inativoCheckBox.CheckedChanged += new System.EventHandler(this.inativoCheckBox_CheckedChanged);
            // 
            // codigoeSocialTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoeSocialTextBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.codigoeSocialTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.codigoeSocialTextBox, "");
            this.radarCommandList.SetCommand(this.codigoeSocialTextBox, null);
            this.codigoeSocialTextBox.Location = new System.Drawing.Point(99, 56);
            this.codigoeSocialTextBox.MaxLength = 0;
            this.codigoeSocialTextBox.Name = "codigoeSocialTextBox";
            this.codigoeSocialTextBox.ReadOnly = true;
            this.codigoeSocialTextBox.Size = new System.Drawing.Size(121, 20);
            this.codigoeSocialTextBox.TabIndex = 6;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label13, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label13, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.label13, null);
            this.radarCommandList.SetCommand(this.label13, null);
            this.label13.Location = new System.Drawing.Point(10, 63);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(81, 13);
            this.label13.TabIndex = 5;
            this.label13.Text = "Código eSocial:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataPanel
            // 
            this.dataPanel.AutoScroll = true;
            this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(480, 190);
            this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPanel.Controls.Add(this.codigoeSocialTextBox);
            this.dataPanel.Controls.Add(this.label13);
            this.dataPanel.Controls.Add(this.inativoCheckBox);
            this.dataPanel.Controls.Add(this.label12);
            this.dataPanel.Controls.Add(this.historicoTextBox);
            this.dataPanel.Controls.Add(this.tipoMarcacaoHorarioComboBox);
            this.dataPanel.Controls.Add(this.turnosTabControl);
            this.dataPanel.Controls.Add(this.totalHorasTextBox);
            this.dataPanel.Controls.Add(this.diaBaseApuracaoComboBox);
            this.dataPanel.Controls.Add(this.label10);
            this.dataPanel.Controls.Add(this.label7);
            this.dataPanel.Controls.Add(this.descricaoTextBox);
            this.dataPanel.Controls.Add(this.codigoTextBox);
            this.dataPanel.Controls.Add(this.acaoLabel);
            this.dataPanel.Controls.Add(this.cancelarButton);
            this.dataPanel.Controls.Add(this.okButton);
            this.dataPanel.Controls.Add(this.label2);
            this.dataPanel.Controls.Add(this.label1);
            this.dataPanel.Controls.Add(this.label5);
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Location = new System.Drawing.Point(0, 158);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(602, 575);
            this.dataPanel.TabIndex = 0;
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
            this.codigoNumericValidator,
            this.descricaoRequiredFieldValidator,
            this.diaBaseApuracaoCompareValidator,
            this.tipoMarcacaoHorarioCompareValidator,
            this.turnoCustomValidator});
            // 
            // codigoRequiredFieldValidator
            // 
            this.codigoRequiredFieldValidator.ControlToValidate = this.codigoTextBox;
            this.codigoRequiredFieldValidator.CustomMessage = false;
            this.codigoRequiredFieldValidator.Enabled = true;
            this.codigoRequiredFieldValidator.ErrorMessage = "Campo \"Código\" deve ser informado.";
            // 
            // descricaoRequiredFieldValidator
            // 
            this.descricaoRequiredFieldValidator.ControlToValidate = this.descricaoTextBox;
            this.descricaoRequiredFieldValidator.CustomMessage = false;
            this.descricaoRequiredFieldValidator.Enabled = true;
            this.descricaoRequiredFieldValidator.ErrorMessage = "Campo \"Descrição\" deve ser informado.";
            // 
            // tipoMarcacaoHorarioCompareValidator
            // 
            this.tipoMarcacaoHorarioCompareValidator.ControlToValidate = this.tipoMarcacaoHorarioComboBox;
            this.tipoMarcacaoHorarioCompareValidator.CustomMessage = false;
            this.tipoMarcacaoHorarioCompareValidator.Enabled = true;
            this.tipoMarcacaoHorarioCompareValidator.ErrorMessage = "Campo \"Tipo\" deve ser informado.";
            this.tipoMarcacaoHorarioCompareValidator.ValorComparacao = "(Nenhum)";
            // 
            // turnoCustomValidator
            // 
            this.turnoCustomValidator.ControlToValidate = this.turnoUserControl;
            this.turnoCustomValidator.CustomMessage = false;
            this.turnoCustomValidator.Enabled = true;
            this.turnoCustomValidator.ErrorMessage = null;
            this.turnoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.turnoCustomValidator_CustomValidation);
            // 
            // menuItem1
            // 
            this.radarCommandList.SetCommand(this.menuItem1, null);
            this.menuItem1.Index = 7;
            this.menuItem1.Text = "-";
            // 
            // exibirEventoseSocialMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirEventoseSocialMenuItem, null);
            this.exibirEventoseSocialMenuItem.Index = 8;
            this.exibirEventoseSocialMenuItem.Text = "&Eventos eSocial...";
            // 
            // MainForm
            // 
            this.AcceptButton = this.okButton;
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this, null);
            this.CancelButton = this.cancelarButton;
            this.ClientSize = new System.Drawing.Size(602, 755);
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
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            this.turnosTabControl.ResumeLayout(false);
            this.marcacoesTabPage.ResumeLayout(false);
            this.toleranciasTabPage.ResumeLayout(false);
            this.toleranciasTabPage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.entradaSaidaMovelGroupBox.ResumeLayout(false);
            this.entradaSaidaMovelGroupBox.PerformLayout();
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Both stay false until a company is opened; they gate the dia base, tipo, tolerance and
        /// eSocial code controls and the matching validators.
        /// </summary>
        private bool TemRadarPonto { get; set; }
        private bool TemRadarFolha { get; set; }

        /// <summary>
        /// Reloads the grid and puts the editor into inclusion, then, when a company is open, reads
        /// its modules and enables controls and validators to match before loading employees and
        /// building the comparer.
        /// </summary>
        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            this.wkGrid.Reload();
            Editor.OnInclusao();

            //Botões e campos de tempo
            if (RadarInstance.TemEmpresaAberta)
            {
                TemRadarPonto = RadarInstance.EmpresaAtual.PossuiModulo(Modulo.RadarPonto);
                TemRadarFolha = RadarInstance.EmpresaAtual.PossuiModulo(Modulo.RadarFolha);

                SetDataSourceFiltro();

                // The marking type applies with either module; its validator is switched with the
                // combo so a disabled combo never blocks saving.
                this.tipoMarcacaoHorarioComboBox.Enabled = (TemRadarPonto || TemRadarFolha);
                this.tipoMarcacaoHorarioCompareValidator.Enabled = this.tipoMarcacaoHorarioComboBox.Enabled;

                this.turnoUserControl.Disable(TemRadarPonto);
                this.turnoUserControl.HabilitarItensEditors(PodeIncluirRegistros());

                // Dia base and its validator follow the Ponto module alone; MostraRegistro narrows
                // this further to the initial history entry.
                this.diaBaseApuracaoComboBox.Enabled = this.TemRadarPonto;
                this.diaBaseApuracaoCompareValidator.Enabled = this.TemRadarPonto;

                // The tolerances tab is usable only with the Ponto module.
                this.turnosTabControl.EnableTab(toleranciasTabPage, this.TemRadarPonto);

                // The eSocial code box is enabled only with the Folha module, and MostraRegistro
                // fills it only when it is enabled.
                this.codigoeSocialTextBox.Enabled = TemRadarFolha;
            }

            Editor.CarregaEmpregados();

            // The comparer is rebuilt for each opened company, from the company in the event, and
            // is used both to detect edited entries and to decide the S1050 operation.
            this.horarioComparer = new HorarioComparer(e.Empresa, HorarioComparer.CampoComparacao.HistoricosAtivacaoIncluindoAtivosInativos);
        }

        /// <summary>
        /// Bound to both the Cancelar button and the Sair menu item, so either closes the whole
        /// application.
        /// </summary>
        private void OnSair(object sender, System.EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Builds, but does not store, the edited history entry. The baseline is the entry
        /// effective at the date in historicoTextBox, or the Horario itself when none is found; the
        /// edited copy takes its identity fields from HistoricoEdicao and its other values from the
        /// bound controls and the turn control.
        /// </summary>
        private HistoricoHorario RecuperaRegistro()
        {
            Horario horarioSelecionado = (Horario)Editor.Selecionados[0].Editado;
            // GetHistorico can return null (for a schedule with no history), in which case the
            // Horario's own values serve as the baseline.
            HistoricoHorario historicoOriginal = new HistoricoHorario(horarioSelecionado.GetHistorico(this.historicoTextBox.Data) ?? horarioSelecionado);
            // IdHistorico, Inicio and Observacao come from the entry on screen, not from the one
            // found by date, so the result replaces the entry that MostraRegistro showed.
            HistoricoHorario historicoEmEdicao = new HistoricoHorario(historicoOriginal)
            {
                IdHistorico = HistoricoEdicao.IdHistorico,
                Inicio = HistoricoEdicao.Inicio,
                Observacao = HistoricoEdicao.Observacao,
            };


            // The binder overwrites every bound field of the copy; the turn control then receives
            // the pair (baseline, edited) so it can write the turns into the edited copy.
            this.formDataBinder.Recupera(historicoEmEdicao);
            turnoUserControl.OnRecuperaRegistros(CriaRegistroEventArgs(historicoOriginal, historicoEmEdicao));

            //caso seja horario original na inclusão manda alteração, caso contrario alteração será enviada
            //somente alguma alteração ocorra
            if(historicoEmEdicao.OperacaoeSocial == WK.Radar.eSocial.TipoOperacaoEvento.Inclusao)
            {
                // An entry still marked as Inclusao becomes Alteracao when the comparer reports a
                // change that requires an S1050 change event, or when the schedule has no history
                // yet; for example, a new schedule with zero history entries always ends as
                // Alteracao here.
                if (this.horarioComparer.GeraAlteracaoS1050(historicoEmEdicao, historicoOriginal) || horarioSelecionado.Historicos.Count == 0)
                {
                    historicoEmEdicao.OperacaoeSocial = WK.Radar.eSocial.TipoOperacaoEvento.Alteracao;
                }
            }

            //Se não tem nenhum histórico grava a data como início
            if (!horarioSelecionado.Historicos.Any())
            {
                historicoEmEdicao.Inicio = this.historicoTextBox.Data;
            }

            return historicoEmEdicao;
        }

        /// <summary>
        /// Merges the edited entry into the record being saved, then copies the marking type of the
        /// entry at InicioHistorico onto every later entry and applies the latest entry to the
        /// Horario's own fields.
        /// </summary>
        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            Horario horario = (Horario)e.Registros[0].Editado;
            // The list of removed entries is captured before the merge and written back after it,
            // so it ends the same as before these calls.
            List<HistoricoHorario> excluidos = horario.Excluidos;
            horario.AdicionaHistorico(RecuperaRegistro());
            TipoMarcacaoHorario tipo = ((Horario)horario.GetHistorico(horario.InicioHistorico)).TipoMarcacao;
            // Every entry after the first one returned by GetHistoricos inherits the initial
            // entry's type; this is why MostraRegistro lets the type be changed only on the
            // initial entry.
            foreach (var historico in horario.GetHistoricos().Skip(1))
                ((Horario)historico).TipoMarcacao = tipo;
            // DateTime.MaxValue selects the entry effective last, so the grid shows the newest
            // values of the schedule.
            horario.AplicaHistorico(horario.GetHistorico(DateTime.MaxValue));
            horario.Excluidos = excluidos;
        }

        /// <summary>
        /// After a save the histories of the stored record are adjusted and a fresh code is put in
        /// the code box, ready for the next inclusion that okButton_Click starts.
        /// </summary>
        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            var horario = (Horario)e.Registros[0].Editado;
            horario.AjustaHistoricos();
            SugereCodigo();
        }

        /// <summary>
        /// When the editor shows a record, the entry effective last (DateTime.MaxValue) is the one
        /// displayed.
        /// </summary>
        void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            Horario horario = (Horario)e.Registros[0].Editado;
            MostraRegistro(horario, horario.GetHistorico(DateTime.MaxValue));
        }

        /// <summary>
        /// Fills every control from one history entry and then sets which fields and validators are
        /// active for it; called by the editor event, the history dialog and the undo path in
        /// historicoButton_Click.
        /// </summary>
        public void MostraRegistro(Horario horario, HistoricoHorario historico)
        {
            // Set first, because RecuperaRegistro and the checkbox branch of
            // HabilitaControleTolerancia read it.
            this.HistoricoEdicao = historico;

            this.historicoTextBox.Data = historico.Inicio;
            // The start date can be typed only while the schedule has no history; RecuperaRegistro
            // then uses the typed date as the entry's Inicio.
            this.historicoTextBox.ReadOnly = horario.Historicos.Count > 0;

            this.formDataBinder.Mostra(historico);
            this.turnoUserControl.OnMostraRegistros(CriaRegistroEventArgs(historico));
            TrataTurnos(historico);
            // Runs after the binder, so tolerance boxes that the type does not use are zeroed and
            // checkboxes unchecked even if the stored entry held other values.
            OnTipoMarcacaoAlterado(historico.TipoMarcacao);

            // For a new record the grid selection is cleared, a code is suggested when the box
            // holds "0" or nothing, and the eSocial code is blanked, since a new schedule has
            // none.
            if (Editor.EmInclusao)
            {
                this.wkGrid.Selections.Clear();

                if (this.codigoTextBox.Text == "0" || this.codigoTextBox.Text == "")
                    SugereCodigo();

                SetFocusInPrimeiroControle();

                this.codigoeSocialTextBox.Text = "";
            }
            else if (this.codigoeSocialTextBox.Enabled)
            {
                this.codigoeSocialTextBox.Text = historico.CodigoeSocial(-1);
            }

            // Dia base and tipo can change only on the initial entry; later entries take the type
            // of the initial one in OnRecuperaRegistros.
            var inicial = HistoricoEdicao.EhHistoricoInicial;
            this.diaBaseApuracaoComboBox.Enabled = TemRadarPonto && inicial;
            this.tipoMarcacaoHorarioComboBox.Enabled = (TemRadarPonto || TemRadarFolha) && inicial;
            this.turnoUserControl.HabilitaHistoricoInicial(inicial);

            // Validators follow the same gates, plus the Inativo box, so an inactive schedule
            // skips them.
            HabilitaValidadores(TemRadarPonto, inicial, inativoCheckBox.Checked);
        }

        /// <summary>
        /// With two entries the Registro pairs (original, edited); with any other count only the
        /// first entry is used, so callers pass one or two.
        /// </summary>
        private static RegistroEventArgs CriaRegistroEventArgs(params HistoricoHorario[] historico)
        {
            RegistroCollection registros = new RegistroCollection();
            if (historico.Length == 2)
            {
                registros.Add(new Registro(historico[0], historico[1]));
            }
            else
            {
                registros.Add(new Registro(historico[0]));
            }
            return new RegistroEventArgs(registros);
        }

        /// <summary>
        /// Busca um código que ainda não existe no sistema
        /// </summary>
        private void SugereCodigo()
        {
            // The business object returns the suggested code; this form only writes it into the
            // code box.
            this.codigoTextBox.Text = ((HorarioRegistroEditor)Editor).HorarioBiz.SugereCodigo().ToString();
        }

        /// <summary>
        /// Fills the two grid columns that have no MappingName in the designer: total hours from
        /// the row's formatted total, and Inativo as "Sim" or "Não".
        /// </summary>
        private void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            Horario linha = (Horario)e.DataSource;
            if (e.Column == totalHorasGridColumn)
            {
                e.Style.Text = GetTotalHorasFormatado(linha);
            }
            else if(e.Column == inativoGridColumn)
            {
                e.Style.Text = linha.Inativo ? "Sim" : "Não";
            }
        }

        /// <summary>
        /// Saving starts only if the form validators pass and the history check allows it; the
        /// &amp;&amp; order means the history dialogs appear only for a valid form.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            if (this.formValidator.IsValid && VerificaHistoricosHorarios() )
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    // Recupera raises RecuperaRegistros (OnRecuperaRegistros), Grava raises
                    // RegistrosGravados (OnRegistrosGravados), and OnInclusao clears the panel for
                    // the next record.
                    Editor.Recupera();
                    Editor.Grava();
                    Editor.OnInclusao();
                }
                finally
                {
                    // The cursor is restored in finally so a failing save does not leave the wait
                    // cursor on.
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Returns whether saving may proceed. When the edited date is the original's last history
        /// date and the entry changed, the user chooses: Yes saves into that entry, No picks or
        /// creates an entry in the history list, Cancel stops.
        /// </summary>
        private bool VerificaHistoricosHorarios()
        {
            // When the base form's eSocial import object reports eSocial enabled, no question is
            // asked and saving proceeds.
            if((ImportacaoeSocial != null) && (ImportacaoeSocial.ESocialHabilitado))
            {
                return true;
            }

            Horario horarioOriginal = (Horario)Editor.Selecionados[0].Inicial;
            Horario horarioEmEdicao = (Horario)Editor.Selecionados[0].Editado;

            // A schedule without history has nothing to split, so it saves directly.
            if (horarioEmEdicao.Historicos.Count == 0)
            {
                return true;
            }

            // Example: last history 01/03 and the date box shows 01/03 with changed values, so the
            // question appears; with any other date in the box it does not.
            if (horarioOriginal.UltimoHistorico == this.historicoTextBox.Data &&
                HistoricoHorarioModificado(horarioEmEdicao))
            {
                DialogResult result = MessageBox("Deseja efetuar a gravação das alterações efetuadas sem a gravação de um novo histórico?",
                            FindForm().Text, MessageBoxIcon.Question, MessageBoxButtons.YesNoCancel);

                if (result == DialogResult.Cancel)
                {
                    return false;
                }
                else if (result == DialogResult.No)
                {
                    // IncluirAlterar mode lets the user choose an existing entry or create one for
                    // the changes.
                    using (ListaHistoricoHorarioForm listaHistorico = new ListaHistoricoHorarioForm(ModoListaHistorico.IncluirAlterar, horarioEmEdicao, new LimitesCalculosFuncionario()))
                    {
                        if (listaHistorico.ShowDialog(this) == DialogResult.OK)
                        {
                            // The date box and HistoricoEdicao are set before RecuperaRegistro
                            // because it reads both to place the changes in the chosen entry.
                            this.historicoTextBox.Data = listaHistorico.Selecionado.Inicio;
                            this.HistoricoEdicao = listaHistorico.Selecionado;

                            horarioEmEdicao.AdicionaHistorico(RecuperaRegistro());
                        }
                        else
                        {
                            // Closing the list without OK cancels the save.
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The submenu is cleared, including the designer placeholder, and rebuilt from the grid
        /// each time it opens, then its items are bound to grid commands.
        /// </summary>
        private void exibirConfigurarListaMenuItem_Select(object sender, System.EventArgs e)
        {
            this.exibirConfigurarListaMenuItem.MenuItems.Clear();
            this.wkGrid.AdicionaMenuConfiguracao(this.exibirConfigurarListaMenuItem);

            radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
        }

        /// <summary>
        /// Refreshes the total hours box whenever the turn control reports a change to its
        /// schedule.
        /// </summary>
        private void OnAlterouTurnos(object sender, EventArgs e)
        {
            TrataTurnos(turnoUserControl.HorarioEmEdicao);
        }

        private string GetTotalHorasFormatado(Horario horario)
        {
            return horario.TotalHorasFormatado;
        }

        /// <summary>
        /// Shows the schedule's formatted total in the read-only box under the tabs.
        /// </summary>
        private void TrataTurnos(Horario horario)
        {
            this.totalHorasTextBox.Text = GetTotalHorasFormatado(horario);
        }

        /// <summary>
        /// Disabling a tolerance box also sets it to Hora.Zero, so an entry saved with an unrelated
        /// marking type carries zero tolerances there; enabling keeps whatever value the box holds.
        /// </summary>
        private void HabilitaControleTolerancia(HoraTextBox textBox, bool enable)
        {
            textBox.Enabled = enable;

            if (!enable)
            {
                textBox.HoraValue = Hora.Zero;
            }
        }

        /// <summary>
        /// Disabling unchecks the box; enabling a box that was disabled reloads its value through
        /// propriedade from the entry on screen.
        /// </summary>
        private void HabilitaControleTolerancia(CheckBox textBox, bool enable, Func<Horario, bool> propriedade)
        {
            bool estavaHabilitado = textBox.Enabled;
            textBox.Enabled = enable;
            if (!enable)
            {
                textBox.Checked = false;
                return;
            }

            // When newly enabled, the checkbox is reloaded from the history entry being edited.
            // If it was already enabled, the state shown is kept.
            if (estavaHabilitado)
            {
                return;
            }
            // Before any entry has been shown HistoricoEdicao is null and the editor's selected
            // schedule is read instead.
            Horario horario = HistoricoEdicao ?? (Horario)Editor.Selecionados[0].Editado;
            textBox.Checked = propriedade(horario);
        }

        /// <summary>
        /// Opens a record at start-up: first by the id from the "I" argument, otherwise by a
        /// schedule code taken from the selection parameter.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            if (ItemSelecionado != 0)
            {
                SelecionaRegistro(ItemSelecionado);
                ItemSelecionado = 0;
            }
            else
            {
                string codigo = this.ParametroSelecionarRegistro;
                if (!string.IsNullOrEmpty(codigo))
                {
                    // The parameter is expected to have at least two '|'-separated parts, the
                    // second holding the code; for "x|12" the schedule with code 12 is read.
                    var partesCodigo = codigo.Split('|');
                    ushort codigoHorario = WK.Conversao.ParaUshort(partesCodigo[1]);

                    Horario horario = Editor.HorarioBiz.Le(codigoHorario);
                    // An unknown code leaves the form in its current state.
                    if (horario != null)
                    {
                        Editor.EditaRegistros(new object[] { horario }, true);
                    }
                }
            }
        }

        /// <summary>
        /// Typing the code of an existing user schedule opens it for editing; a code of a system
        /// schedule is refused and replaced by a suggested one; when not in inclusion mode the form
        /// switches to inclusion keeping the code.
        /// </summary>
        private void codigoTextBox_Validating(object sender, CancelEventArgs e)
        {
            //Código não pode ser 0
            ushort codigo = WK.Conversao.ParaUshort(this.codigoTextBox.Text);
            // Zero or text that does not convert is left to codigoNumericValidator, whose minimum
            // is 1.
            if (codigo > 0)
            {
                Horario horario = Editor.HorarioBiz.Existe(codigo);
                if (horario != null)
                {
                    // Only schedules whose system type is Nenhum may be opened by code.
                    if (horario.TipoHorarioSistema == TipoHorarioSistema.Nenhum)
                    {
                        Editor.EditaRegistros(new object[] { horario }, true);
                        return;
                    }

                    MessageBox("Os códigos (251, 252, 254, 255) são reservados pelo sistema");
                    SugereCodigo();
                    // The suggested code replaces the typed one so the inclusion below uses it.
                    codigo = WK.Conversao.ParaUshort(this.codigoTextBox.Text);
                }

                if (!Editor.EmInclusao)
                {
                    this.wkGrid.Selections.Clear();
                    Editor.OnInclusao();
                    // The code is written back after OnInclusao so the typed or suggested value is
                    // kept for the new record, then focus moves to the description.
                    this.codigoTextBox.Text = codigo.ToString();
                    this.descricaoTextBox.Focus();
                }
            }
        }

        /// <summary>
        /// Fixo enables only the fixed maximum, Flexivel only the flexible maximum, and Movel or
        /// MovelIntervalo the four movable tolerances and both checkboxes; for example, switching
        /// from Movel to Fixo zeroes the four movable boxes and unchecks both checkboxes.
        /// </summary>
        private void OnTipoMarcacaoAlterado(TipoMarcacaoHorario tipo)
        {
            HabilitaControleTolerancia(this.toleranciaMaxExtrasFaltasFixoTextBox, tipo == TipoMarcacaoHorario.Fixo);
            HabilitaControleTolerancia(this.toleranciaMaxExtrasFaltasFlexTextBox, tipo == TipoMarcacaoHorario.Flexivel);
            HabilitaControleTolerancia(this.toleranciaExtrasESMovTextBox, tipo == TipoMarcacaoHorario.Movel || tipo == TipoMarcacaoHorario.MovelIntervalo);
            HabilitaControleTolerancia(this.toleranciaFaltasESMovTextBox, tipo == TipoMarcacaoHorario.Movel || tipo == TipoMarcacaoHorario.MovelIntervalo);
            HabilitaControleTolerancia(this.toleranciaExtrasAliMovTextBox, tipo == TipoMarcacaoHorario.Movel || tipo == TipoMarcacaoHorario.MovelIntervalo);
            HabilitaControleTolerancia(this.toleranciaFaltasAliMovTextBox, tipo == TipoMarcacaoHorario.Movel || tipo == TipoMarcacaoHorario.MovelIntervalo);
            HabilitaControleTolerancia(this.moverEntradaSomenteAposToleranciaCheckBox, tipo == TipoMarcacaoHorario.Movel || tipo == TipoMarcacaoHorario.MovelIntervalo, x => x.MoverEntradaSaidaSomenteAposTolerancia);
            HabilitaControleTolerancia(this.moverAlimentacaoSomenteAposToleranciaCheckBox, tipo == TipoMarcacaoHorario.Movel || tipo == TipoMarcacaoHorario.MovelIntervalo, x => x.MoverAlimentacaoSomenteAposTolerancia);

            // The turn control receives the same type so its own fields follow it.
            this.turnoUserControl.OnTipoMarcacaoAlterado(tipo);
        }

        private void tipoMarcacaoHorarioComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also called directly from MostraRegistro, so showing a record and changing the combo
            // apply the same rules.
            OnTipoMarcacaoAlterado(this.tipoMarcacaoHorarioComboBox.TipoMarcacaoSelecionado);
        }

        /// <summary>
        /// Opens the import dialog modally and, when it imported anything, refreshes the
        /// application so the grid shows the new schedules.
        /// </summary>
        void importacaoCommand_CommandExecute(object sender, EventArgs e)
        {
            using (var form = new RadarImportacaoForm())
            {
                form.Funcao = "HorarioImp";
                form.Modulo = Modulo.Geral;
                form.ImportacaoType = typeof(WK.Radar.Windows.Importacao.ImportacaoHorario);
                form.Controle = this;
                form.Text = "Importação de Horários";

                form.ShowDialog(this.FindForm());

                if (form.ImportouRegistros)
                {
                    RadarWinApp.Current.Atualiza();
                }
            }
        }

        /// <summary>
        /// Opens the export dialog with a filter limited to the codes that pass the grid's current
        /// filter fields.
        /// </summary>
        void exportacaoCommand_CommandExecute(object sender, EventArgs e)
        {
            using (var form = new RadarExportacaoForm())
            {
                form.Funcao = "HorarioExp";
                form.Modulo = Modulo.Geral;
                form.ExportacaoType = typeof(WK.Radar.Windows.Importacao.ExportacaoHorario);
                form.Controle = this;
                form.Text = "Exportação de Horários";

                HorarioFiltro horarioFiltro = new HorarioFiltro();
                // FiltrarCampos yields the schedules that pass the active filter; only their codes
                // go to the export.
                horarioFiltro.AdicionaHorario(filtroHelper.FiltrarCampos().Select(x => x.Codigo).ToArray());
                form.Filtro = horarioFiltro;

                form.ShowDialog(this.FindForm());
            }
        }

        /// <summary>
        /// Searches the editor's data source for the schedule with the given id; nothing happens
        /// when the data source is not an ArrayList.
        /// </summary>
        private void SelecionaRegistro(int ItemSelecionado)
        {
            var dataSource = (this.Editor.DataSource as ArrayList);
            if (dataSource == null) return;

            foreach (Horario horario in dataSource)
            {
                // The loop does not stop at the first match, so each matching schedule is passed
                // to EditaRegistros.
                if (horario.Id == ItemSelecionado)
                {
                    this.Editor.EditaRegistros(new object[] { horario }, true);
                }
            }
        }

        /// <summary>
        /// Checks the turns in a fixed order and reports the first rule broken: at least one turn,
        /// no pre-marked first entry or last exit, a span of at most one day, and pre-marked starts
        /// matching pre-marked ends in number.
        /// </summary>
        private void turnoCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            // A turn control without a schedule is treated the same as a schedule with no turns.
            TurnoHorario[] turnos = this.turnoUserControl.HorarioEmEdicao == null ? null : this.turnoUserControl.HorarioEmEdicao.GetTurnosHorario();

            if (turnos == null || turnos.Length == 0)
            {
                e.ErrorMessage = "Ao menos 1 (um) turno deve ser informado.";
                e.IsValid = false;
            } 
            else if (turnos[0].PreAssinalarInicio)
            {
                e.ErrorMessage = "A primeira marcação prevista de entrada não pode ser pré-assinalada, conforme Portaria 1.510, do MTE.";
                e.IsValid = false;
            }
            else if (turnos[turnos.Length - 1].PreAssinalarFim)
            {
                e.ErrorMessage = "A última marcação prevista de saída não pode ser pré-assinalada, conforme Portaria 1.510, do MTE.";
                e.IsValid = false;
            }
            else if (turnos[turnos.Length - 1].HoraFim - turnos[0].HoraInicio > Hora.UM_DIA)
            {
                e.ErrorMessage = "O horário não pode abranger mais de 24 horas.";
                e.IsValid = false;
            }
            else if (turnos.Count(tur => tur.PreAssinalarInicio) != turnos.Count(tur => tur.PreAssinalarFim))
            {
                e.ErrorMessage = "A pré-assinalação de marcação do intervalo, deverá ter inicio e fim, conforme Portaria 1.510, do MTE.";
                e.IsValid = false;
            }
        }

        /// <summary>
        /// Registers the grid filter fields; each links a property of the schedule to a caption, a
        /// filter mode and a named control, and hour values are filtered through their text form.
        /// </summary>
        public override void AdicionaCamposFiltro()
        {
            filtroHelper.AdicionaCampo(x => x.Codigo)
                .ComDescricao("Código: ").ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.Intervalo).ComControl("hor_cod").NumericTextBox<ushort>();

            filtroHelper.AdicionaCampo(x => x.TotalHoras.ToString())
                .ComDescricao("Total horas: ").ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.Intervalo)
                .ComControl("hor_tolHr").HoraTextBox();

            filtroHelper.AdicionaCampo(x => x.Descricao)
                .ComDescricao("Descrição: ").ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.QuantidadeCaracteres)
                .ComControl("hr_desc").WKTextBox();

            filtroHelper.AdicionaCampo(x => x.TipoDiaBaseApuracao)
                .ComDescricao("Dia base: ").ComControl("hr_dBase").CheckableTextBox<TipoDiaBaseApuracao>();

            filtroHelper.AdicionaCampo(x => x.TipoMarcacao)
                .ComDescricao("Tipo: ").ComControl("hr_tipo").CheckableTextBox<TipoMarcacaoHorario>();

            filtroHelper.AdicionaCampo(x => x.HoraInicio.ToString())
                .ComDescricao("Marc. Prev. Entrada: ").ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.Intervalo)
                .ComControl("hr_marEntr").HoraTextBox();
            filtroHelper.AdicionaCampo(x => x.HoraTermino.ToString())
                .ComDescricao("Marc. Prev. Saída: ").ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.Intervalo)
                .ComControl("hr_marSai").HoraTextBox();

            filtroHelper.AdicionaCampo(x => x.ToleranciaMaxExtrasFaltasFixo.ToString())
                .ComDescricao("Tol. Máxima (fixo): ").ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.Intervalo)
                .ComControl("hr_tolFixo").HoraTextBox();
            filtroHelper.AdicionaCampo(x => x.ToleranciaMaxExtrasFaltasFlexivel.ToString())
                .ComDescricao("Tol. Máxima (flex.): ").ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.Intervalo)
                .ComControl("hr_tolFle").HoraTextBox();

            filtroHelper.AdicionaCampo(x => x.ToleranciaExtrasEntradaSaidaMov.ToString())
                .ComDescricao("Tol. Extras E/S: ").ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.Intervalo)
                .ComControl("hr_tolExES").HoraTextBox();
            filtroHelper.AdicionaCampo(x => x.ToleranciaFaltasEntradaSaidaMov.ToString())
                .ComDescricao("Tol. Faltas E/S: ").ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.Intervalo)
                .ComControl("hr_tolFaES").HoraTextBox();

            filtroHelper.AdicionaCampo(x => x.ToleranciaExtrasAliMov.ToString())
                .ComDescricao("Tol. Extras Ali.: ").ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.Intervalo)
                .ComControl("hr_tolExAli").HoraTextBox();
            filtroHelper.AdicionaCampo(x => x.ToleranciaFaltasAliMov.ToString())
                .ComDescricao("Tol. Faltas Ali.: ").ParaFiltragem(WK.Windows.Filtro.Enums.TipoFiltro.Intervalo)
                .ComControl("hr_tolFaAli").HoraTextBox();
            // The "Somente Ativos" box filters on the negation of Inativo.
            filtroHelper.AdicionaCampo(x => !x.Inativo)
                .ComControl("somente_ativos").CheckBox("Somente Ativos");
        }

        /// <summary>
        /// Opens the full history list of a saved schedule. Pending changes on the shown entry are
        /// first either discarded (Yes), kept by adding them to the schedule (No) or the action is
        /// cancelled; after OK the schedule's history is replaced by the dialog's list and the
        /// chosen or latest entry is shown.
        /// </summary>
        private void historicoButton_Click(object sender, EventArgs e)
        {
            // A schedule being included, or one with no history, has nothing to list.
            if (Editor.EmInclusao)
            {
                return;
            }

            Horario horario = (Horario)Editor.Selecionados[0].Editado;
            if (!horario.Historicos.Any())
            {
                return;
            }

            HistoricoHorario historicoAtual = horario.GetHistorico(this.historicoTextBox.Data);
            HistoricoHorario historicoEditado = RecuperaRegistro();
            if (HistoricoHorarioModificado(historicoAtual, historicoEditado))
            {
                DialogResult result = MessageBox("Deseja desfazer as alterações efetuadas no histórico selecionado?",
                            FindForm().Text, MessageBoxIcon.Question, MessageBoxButtons.YesNoCancel);

                if (result == DialogResult.Cancel)
                {
                    return;
                }
                else if (result == DialogResult.Yes)
                {
                    // Redisplaying the stored entry discards the edits on screen.
                    MostraRegistro(horario, historicoAtual);
                }
                else if (result == DialogResult.No)
                {
                    horario.AdicionaHistorico(historicoEditado);
                }
            }

            using (ListaHistoricoHorarioForm listaHistorico = new ListaHistoricoHorarioForm(ModoListaHistorico.Todos, horario, new LimitesCalculosFuncionario()))
            {
                if (listaHistorico.ShowDialog(this) == DialogResult.OK)
                {
                    // The dialog's list is authoritative: histories are cleared and re-added from
                    // it.
                    horario.LimpaHistoricos();
                    foreach (HistoricoHorario historico in listaHistorico.GetHistoricos())
                    {
                        horario.AdicionaHistorico(historico);
                    }

                    if (listaHistorico.Selecionado != null)
                    {
                        MostraRegistro(horario, listaHistorico.Selecionado);
                    }
                    else
                    {
                        MostraRegistro(horario, horario.GetHistorico(DateTime.MaxValue));
                    }

                    // With an empty history the start date of the shown entry, just written into
                    // the date box by MostraRegistro, becomes HistoricoInicial.
                    if (horario.Historicos.Count == 0)
                    {
                        horario.HistoricoInicial = this.historicoTextBox.Data;
                    }
                }
            }
        }

        /// <summary>
        /// Compares the entry stored at the date in the box with the one rebuilt from the screen.
        /// </summary>
        private bool HistoricoHorarioModificado(Horario horario)
        {
            HistoricoHorario historicoAtual = horario.GetHistorico(this.historicoTextBox.Data);
            HistoricoHorario historicoEditado = RecuperaRegistro();
            return HistoricoHorarioModificado(historicoAtual, historicoEditado);
        }

        /// <summary>
        /// Relies on horarioComparer, which exists only after a company has been opened.
        /// </summary>
        private bool HistoricoHorarioModificado(HistoricoHorario historico1, HistoricoHorario historico2)
        {
            return !this.horarioComparer.Equals(historico1, historico2);
        }

        /// <summary>
        /// Toggling Inativo recomputes the validators; HistoricoEdicao may still be null here, so
        /// it counts as a non-initial entry.
        /// </summary>
        private void inativoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool inicial = HistoricoEdicao != null && HistoricoEdicao.EhHistoricoInicial;
            HabilitaValidadores(TemRadarPonto, inicial, inativoCheckBox.Checked);
        }

        /// <summary>
        /// An inactive schedule turns off dia base, tipo and turn validators; otherwise dia base
        /// needs Ponto and the initial entry, tipo needs Ponto or Folha and the initial entry.
        /// Example: Ponto, later entry, active leaves only the turn validator on.
        /// </summary>
        private void HabilitaValidadores(bool temPonto, bool ehHistoricoInicial, bool ehInativo)
        {
            this.diaBaseApuracaoCompareValidator.Enabled = temPonto && ehHistoricoInicial && !ehInativo;
            this.tipoMarcacaoHorarioCompareValidator.Enabled = (temPonto || TemRadarFolha) && ehHistoricoInicial && !ehInativo;
            this.turnoCustomValidator.Enabled = !ehInativo;
        }

        /// <summary>
        /// Shows eSocial events only for a schedule already saved; for a null selection or one that
        /// is not a Horario, the null-conditional comparison is false and nothing opens.
        /// </summary>
        public override void VisualizaEventoseSocial()
        {
            Horario horario = Editor.Selecionados[0].Editado as Horario;
            if (horario?.Id > 0)
            {
                using (var form = new EventoseSocialForm(string.Format("{0} - {1}", horario.Codigo, horario.Descricao)))
                {
                    form.MostrarEventos(Horario.GetCodigoeSocial((uint)horario.Id));
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Exposiçao das variáveis privadas
        /// </summary>
        public override WKGrid WKGrid { get { return wkGrid; } }
        private WK.Radar.Windows.RadarStatusBar radarStatusBar;
        private WK.Radar.Windows.RadarCommandList radarCommandList;
        private WK.Radar.Windows.RadarToolBar radarToolBar;
        private System.Windows.Forms.ToolBarButton finalSeparatorToolBarButton;
        /// <summary>
        /// Grid of schedules; WKInitializeForm gives it the editor and the command list.
        /// </summary>
        private WK.Radar.Windows.HistoricoAtivacaoExGrid wkGrid;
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
        private System.Windows.Forms.MenuItem arquivoImprimirMenuItem;
        private System.Windows.Forms.MenuItem arquivoSairMenuItem;
        private System.Windows.Forms.MenuItem editarMenuItem;
        private System.Windows.Forms.MenuItem editarIncluirMenuItem;
        private System.Windows.Forms.MenuItem exibirMenuItem;
        private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
        private System.Windows.Forms.MenuItem exibirFiltroMenuItem;
        private System.Windows.Forms.MenuItem separator1MenuItem;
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
        private WK.Windows.Forms.WKGridColumn inativoGridColumn;
        /// <summary>
        /// Built in OnInicializouEmpresa for the opened company and null before that.
        /// </summary>
        private HorarioComparer horarioComparer;
        private WK.Windows.Forms.WKGridColumn descricaoGridColumn;
        private WK.Windows.Forms.WKGridColumn diaBaseGridColumn;
        private WK.Windows.Forms.WKGridColumn tipoMarcacaoGridColumn;
        private WK.Windows.Forms.WKGridColumn totalHorasGridColumn;
        private WK.Windows.Forms.WKTextBox codigoTextBox;
        private WK.Windows.Forms.WKTextBox descricaoTextBox;
        private Label label1;
        private Label label2;
        private Label label5;
        private TurnoUserControl turnoUserControl;
        /// <summary>
        /// Owns the two commands and the main menu and command list created in InitializeComponent;
        /// disposed in Dispose.
        /// </summary>
        private Container components;
    }
}
