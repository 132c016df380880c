/*
 * A WinForms control for maintaining ContribuicaoSindical records, each keyed by year and
 * IdSindicato and holding a list of per-employee authorization entries.
 * ContribuicoesRegistroEditor drives the record cycle through three events: OnMostraRegistros
 * copies a record into the header fields and the employee grid, OnRecuperaRegistros copies them
 * back, and OnRegistrosGravados merges saved records into the editor's data source. The employee
 * entries are edited through an ItensEditor and kept in the shared Contribuicoes list, which both
 * sides of that cycle read and write. A FiltroHelper is built once, when a company is initialized,
 * and each filter result replaces the editor's data source. Saving runs a custom validator first;
 * it checks the required fields, the movement and block periods, and duplicate year/union pairs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using WK;
using WK.Radar;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Filtro;
using WK.Windows.Filtro.Campos;
using WK.Windows.Filtro.Enums;
using WK.Windows.Filtro.Objetos;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace FPConSin
{
    public class ContribuicoesUserControl : DataUserControl
    {
        private Panel contribuicaoPanel;
        private ContribuicoesRegistroEditor editor;
        private FormValidator formValidatorContribuicaoSindical;
        private Label acaoLabel;
        private WKSplitter wkSplitter;
        /// <summary>
        /// Null until CriaFiltro runs on the first company initialization; every member that uses
        /// it except FiltraDataSource and GetIdsFiltrados checks for null first.
        /// </summary>
        private FiltroHelper<ContribuicaoSindical> filtroHelper;
        /// <summary>
        /// Built together with filtroHelper in CriaFiltro and returned as is by GetFiltroForm, so
        /// it is null before a company has been initialized.
        /// </summary>
        private Form filtroForm;
        public WKGrid wkGrid;
        private CustomValidator contribuicaoCustomValidator;
        private WKGridColumn anoGridColumn;
        private WKGridColumn sindicatoGridColumn;
        private Panel panelPrincipal;
        private IContainer components;
        private WKToolTipLabel funcionarioDescricaoLabel;
        private Label filialLabel;
        private FuncionarioTextBoxSelecaoMultipla funcionarioTextBox;
        private GroupBox contribuicaoGroupBox;
        private Button cancelarButton;
        private Button okButton;
        private Label label7;
        private TextBox anoTextBox;
        private Label label4;
        private SindicatoTextBox sindicatoTextBox;
        private WKGridColumn codigoGridColumn;
        private Label label1;
        private RadioButton naoRadioButton;
        private RadioButton simRadioButton;
        private WKGrid funcionariosGrid;
        private WKGridColumn codFuncionarioGridColumn;
        private WKGridColumn nomeFuncionarioGridColumn;
        private WKGridColumn descontoGridColumn;
        private ItensEditor contribuicaoItensEditor;
        private Button alterarButton;
        private Button removerButton;
        private Button adicionarButton;
        private WKToolTipLabel sindicatoDescricaoLabel;
        /// <summary>
        /// Cached block and movement periods. A BloquearAte equal to MesAno.MinValue marks the
        /// cache as stale, and the Periodos getter then reloads it.
        /// </summary>
        private PeriodoMovimentacaoBloqueio periodos;
        // ================================================================================================
        public ContribuicoesUserControl()
        {
            // Must run first, because the wiring below uses wkGrid and contribuicaoItensEditor,
            // which are created in InitializeComponent.
            InitializeComponent();

            // Editor creation and event wiring happen only at run time, so in design mode editor
            // stays null and no business objects are touched.
            if (DesignModeHelper.Nao)
            {
                editor = new ContribuicoesRegistroEditor();
                // The editor raises these three events to push a record into the controls, pull
                // the control values back into the record, and report records after saving.
                Editor.RegistrosGravados += OnRegistrosGravados;
                Editor.MostraRegistros += OnMostraRegistros;
                Editor.RecuperaRegistros += OnRecuperaRegistros;
                wkGrid.Editor = Editor;
                // The grid is bound to the editor's current data source here, and rebound whenever
                // a company is initialized or a filter result replaces that source.
                wkGrid.DataSource = Editor.DataSource;
                wkGrid.Reload();

                // This one list instance is kept for the control's lifetime; OnMostraRegistros
                // clears and refills it rather than replacing it.
                Contribuicoes = new List<ContribuicaoSindical.ContribuicaoSindicalEmpregado>();
                // The filter needs an AbreEmpresaResult, so it is created in the handler for this
                // event rather than in the constructor.
                RadarInstance.InicializouEmpresa += OnInicializouEmpresa;

                // Set here because InitializeComponent assigns null to TipoDadoEdicao; ItensEditor
                // needs the item type to create entries.
                contribuicaoItensEditor.TipoDadoEdicao = typeof(ContribuicaoSindical.ContribuicaoSindicalEmpregado);
            }

            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
        }

        public void SetFocusInPrimeiroControle()
        {
            anoTextBox.Focus();
        }

        // ---------------------------------------------------------------------------
        void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // CriaFiltro returns early after its first run, so a later company initialization
            // reuses the existing helper and only refreshes the data.
            CriaFiltro(e.Empresa);
            FiltraDataSource();
            // Marks the cached periods as stale so the next read of Periodos reloads them from
            // ContribuicaoBiz for the newly opened company.
            periodos.BloquearAte = MesAno.MinValue;
            // Rebinds the grid because filtering may have replaced Editor.DataSource with a new
            // list.
            wkGrid.DataSource = Editor.DataSource;
            wkGrid.Reload();
        }

        // -------------------------------------------------------------------------
        private void FiltraDataSource()
        {
            // Assumes filtroHelper exists; it is called only right after CriaFiltro. OfType drops
            // any item that is not a ContribuicaoSindical.
            filtroHelper.SetDataSource((Editor.DataSource as IEnumerable).OfType<ContribuicaoSindical>());
            filtroHelper.FiltrarCampos();
        }

        // -------------------------------------------------------------------------
        public void SetDataSourceFiltro()
        {
            // Public variant of FiltraDataSource that may be called before any company is
            // initialized, hence the null check.
            if (filtroHelper != null)
            {
                IEnumerable<ContribuicaoSindical> registros = (Editor.DataSource as IEnumerable).OfType<ContribuicaoSindical>();
                filtroHelper.SetDataSource(registros);
                filtroHelper.FiltrarCampos();
            }
        }


        // ------------------------------------------------------------------------
        public ContribuicoesRegistroEditor Editor
        {
            get { return editor; }
        }

        // -------------------------------------------------------------------------
        private List<ContribuicaoSindical.ContribuicaoSindicalEmpregado> Contribuicoes { get; set; }

        public WKGrid Grid
        {
            get { return wkGrid; }
        }

        // -------------------------------------------------------------------------
        public Label AcaoLabel
        {
            get { return acaoLabel; }
        }
        //---------------------------------------------------------------
        protected PeriodoMovimentacaoBloqueio Periodos
        {
            get
            {
                // Lazy reload: the first read after a reset fetches the periods, and later reads
                // reuse the cached value until BloquearAte is reset again.
                if (periodos.BloquearAte == MesAno.MinValue)
                {
                    periodos = Editor.ContribuicaoBiz.LePeriodoMovimentacaoBloqueio();
                }
                return periodos;
            }
        }

        #region Windows Form Designer generated code

        // -------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new Container();
            this.contribuicaoPanel = new Panel();
            this.sindicatoDescricaoLabel = new WKToolTipLabel(this.components);
            this.label7 = new Label();
            this.anoTextBox = new TextBox();
            this.label4 = new Label();
            this.cancelarButton = new Button();
            this.okButton = new Button();
            this.acaoLabel = new Label();
            this.sindicatoTextBox = new SindicatoTextBox();
            this.contribuicaoGroupBox = new GroupBox();
            this.alterarButton = new Button();
            this.removerButton = new Button();
            this.adicionarButton = new Button();
            this.label1 = new Label();
            this.naoRadioButton = new RadioButton();
            this.simRadioButton = new RadioButton();
            this.funcionariosGrid = new WKGrid();
            this.codFuncionarioGridColumn = new WKGridColumn();
            this.nomeFuncionarioGridColumn = new WKGridColumn();
            this.descontoGridColumn = new WKGridColumn();
            this.funcionarioDescricaoLabel = new WKToolTipLabel(this.components);
            this.funcionarioTextBox = new FuncionarioTextBoxSelecaoMultipla();
            this.filialLabel = new Label();
            this.formValidatorContribuicaoSindical = new FormValidator();
            this.contribuicaoCustomValidator = new CustomValidator();
            this.wkSplitter = new WKSplitter();
            this.wkGrid = new WKGrid();
            this.anoGridColumn = new WKGridColumn();
            this.codigoGridColumn = new WKGridColumn();
            this.sindicatoGridColumn = new WKGridColumn();
            this.panelPrincipal = new Panel();
            this.contribuicaoItensEditor = new ItensEditor();
            this.contribuicaoPanel.SuspendLayout();
            this.contribuicaoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.funcionariosGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            this.panelPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // contribuicaoPanel
            // 
            this.contribuicaoPanel.AutoScroll = true;
            this.contribuicaoPanel.AutoScrollMinSize = new System.Drawing.Size(0, 470);
            this.contribuicaoPanel.Controls.Add(this.sindicatoDescricaoLabel);
            this.contribuicaoPanel.Controls.Add(this.label7);
            this.contribuicaoPanel.Controls.Add(this.anoTextBox);
            this.contribuicaoPanel.Controls.Add(this.label4);
            this.contribuicaoPanel.Controls.Add(this.cancelarButton);
            this.contribuicaoPanel.Controls.Add(this.okButton);
            this.contribuicaoPanel.Controls.Add(this.acaoLabel);
            this.contribuicaoPanel.Controls.Add(this.sindicatoTextBox);
            this.contribuicaoPanel.Controls.Add(this.contribuicaoGroupBox);
            this.contribuicaoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contribuicaoPanel.Location = new System.Drawing.Point(0, 0);
            this.contribuicaoPanel.Name = "contribuicaoPanel";
            this.contribuicaoPanel.Size = new System.Drawing.Size(875, 568);
            this.contribuicaoPanel.TabIndex = 0;
            // 
            // sindicatoDescricaoLabel
            // 
            this.sindicatoDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sindicatoDescricaoLabel.Location = new System.Drawing.Point(186, 76);
            this.sindicatoDescricaoLabel.Name = "sindicatoDescricaoLabel";
            this.sindicatoDescricaoLabel.Size = new System.Drawing.Size(681, 13);
            this.sindicatoDescricaoLabel.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 76);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Sindicato:";
            // 
            // anoTextBox
            // 
            this.anoTextBox.Location = new System.Drawing.Point(99, 43);
            this.anoTextBox.MaxLength = 4;
            this.anoTextBox.Name = "anoTextBox";
            this.anoTextBox.Size = new System.Drawing.Size(60, 20);
            this.anoTextBox.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Ano:";
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelarButton.CausesValidation = false;
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(793, 538);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 8;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(712, 538);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 7;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // acaoLabel
            // 
            this.acaoLabel.Location = new System.Drawing.Point(16, 15);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(248, 16);
            this.acaoLabel.TabIndex = 0;
            this.acaoLabel.Text = "Inclusão";
            // 
            // sindicatoTextBox
            // 
            this.sindicatoTextBox.DescricaoLabel = this.sindicatoDescricaoLabel;
            this.sindicatoTextBox.GeneroMasculino = true;
            this.sindicatoTextBox.Location = new System.Drawing.Point(99, 69);
            this.sindicatoTextBox.Name = "sindicatoTextBox";
            this.sindicatoTextBox.Size = new System.Drawing.Size(76, 20);
            this.sindicatoTextBox.TabIndex = 4;
            this.sindicatoTextBox.RegistroChanged += new System.EventHandler(this.sindicatoTextBox_RegistroChanged);
            // 
            // contribuicaoGroupBox
            // 
            this.contribuicaoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.contribuicaoGroupBox.Controls.Add(this.alterarButton);
            this.contribuicaoGroupBox.Controls.Add(this.removerButton);
            this.contribuicaoGroupBox.Controls.Add(this.adicionarButton);
            this.contribuicaoGroupBox.Controls.Add(this.label1);
            this.contribuicaoGroupBox.Controls.Add(this.naoRadioButton);
            this.contribuicaoGroupBox.Controls.Add(this.simRadioButton);
            this.contribuicaoGroupBox.Controls.Add(this.funcionariosGrid);
            this.contribuicaoGroupBox.Controls.Add(this.funcionarioDescricaoLabel);
            this.contribuicaoGroupBox.Controls.Add(this.funcionarioTextBox);
            this.contribuicaoGroupBox.Controls.Add(this.filialLabel);
            this.contribuicaoGroupBox.Location = new System.Drawing.Point(7, 101);
            this.contribuicaoGroupBox.Name = "contribuicaoGroupBox";
            this.contribuicaoGroupBox.Size = new System.Drawing.Size(860, 431);
            this.contribuicaoGroupBox.TabIndex = 6;
            this.contribuicaoGroupBox.TabStop = false;
            this.contribuicaoGroupBox.Text = "Contribuições";
            // 
            // alterarButton
            // 
            this.alterarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.alterarButton.Location = new System.Drawing.Point(700, 401);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.TabIndex = 7;
            this.alterarButton.Text = "A&lterar";
            // 
            // removerButton
            // 
            this.removerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.removerButton.Location = new System.Drawing.Point(780, 401);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.TabIndex = 8;
            this.removerButton.Text = "&Remover";
            // 
            // adicionarButton
            // 
            this.adicionarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.adicionarButton.Location = new System.Drawing.Point(620, 401);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.TabIndex = 6;
            this.adicionarButton.Text = "Adicionar";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 369);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Autorizou o desconto:";
            // 
            // naoRadioButton
            // 
            this.naoRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.naoRadioButton.AutoSize = true;
            this.naoRadioButton.Location = new System.Drawing.Point(173, 367);
            this.naoRadioButton.Name = "naoRadioButton";
            this.naoRadioButton.Size = new System.Drawing.Size(45, 17);
            this.naoRadioButton.TabIndex = 5;
            this.naoRadioButton.Text = "Não";
            this.naoRadioButton.UseVisualStyleBackColor = true;
            // 
            // simRadioButton
            // 
            this.simRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simRadioButton.AutoSize = true;
            this.simRadioButton.Checked = true;
            this.simRadioButton.Location = new System.Drawing.Point(125, 367);
            this.simRadioButton.Name = "simRadioButton";
            this.simRadioButton.Size = new System.Drawing.Size(42, 17);
            this.simRadioButton.TabIndex = 4;
            this.simRadioButton.TabStop = true;
            this.simRadioButton.Text = "Sim";
            this.simRadioButton.UseVisualStyleBackColor = true;
            // 
            // funcionariosGrid
            // 
            this.funcionariosGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.funcionariosGrid.Columns.AddRange(new WKGridColumn[] {
            this.codFuncionarioGridColumn,
            this.nomeFuncionarioGridColumn,
            this.descontoGridColumn});
            this.funcionariosGrid.Location = new System.Drawing.Point(6, 19);
            this.funcionariosGrid.Name = "funcionariosGrid";
            this.funcionariosGrid.Size = new System.Drawing.Size(848, 308);
            this.funcionariosGrid.TabIndex = 0;
            this.funcionariosGrid.TabStop = false;
            this.funcionariosGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.funcionariosGrid_LoadCellStyle);
            // 
            // codFuncionarioGridColumn
            // 
            this.codFuncionarioGridColumn.MappingName = null;
            this.codFuncionarioGridColumn.Text = "Código";
            // 
            // nomeFuncionarioGridColumn
            // 
            this.nomeFuncionarioGridColumn.DefaultWidth = 300;
            this.nomeFuncionarioGridColumn.MappingName = null;
            this.nomeFuncionarioGridColumn.Text = "Funcionário";
            // 
            // descontoGridColumn
            // 
            this.descontoGridColumn.DefaultWidth = 80;
            this.descontoGridColumn.HorizontalAlignment = GridHorizontalAlignment.Center;
            this.descontoGridColumn.MappingName = null;
            this.descontoGridColumn.Text = "Desconto";
            // 
            // funcionarioDescricaoLabel
            // 
            this.funcionarioDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.funcionarioDescricaoLabel.Location = new System.Drawing.Point(185, 343);
            this.funcionarioDescricaoLabel.Name = "funcionarioDescricaoLabel";
            this.funcionarioDescricaoLabel.Size = new System.Drawing.Size(460, 13);
            this.funcionarioDescricaoLabel.TabIndex = 2;
            // 
            // funcionarioTextBox
            // 
            this.funcionarioTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.funcionarioTextBox.DescricaoLabel = this.funcionarioDescricaoLabel;
            this.funcionarioTextBox.Enabled = false;
            this.funcionarioTextBox.FilialTextBox = null;
            this.funcionarioTextBox.Filtro = null;
            this.funcionarioTextBox.GeneroMasculino = true;
            this.funcionarioTextBox.Location = new System.Drawing.Point(92, 336);
            this.funcionarioTextBox.Name = "funcionarioTextBox";
            this.funcionarioTextBox.Size = new System.Drawing.Size(81, 20);
            this.funcionarioTextBox.TabIndex = 1;
            this.funcionarioTextBox.TemBotaoF4 = true;
            this.funcionarioTextBox.ZeroComoTodos = false;
            // 
            // filialLabel
            // 
            this.filialLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.filialLabel.AutoSize = true;
            this.filialLabel.Location = new System.Drawing.Point(9, 343);
            this.filialLabel.Name = "filialLabel";
            this.filialLabel.Size = new System.Drawing.Size(64, 13);
            this.filialLabel.TabIndex = 0;
            this.filialLabel.Text = "Empregado:";
            // 
            // formValidatorContribuicaoSindical
            // 
            this.formValidatorContribuicaoSindical.Validators.AddRange(new BaseValidator[] {
            this.contribuicaoCustomValidator});
            // 
            // contribuicaoCustomValidator
            // 
            this.contribuicaoCustomValidator.ControlToValidate = null;
            this.contribuicaoCustomValidator.CustomMessage = false;
            this.contribuicaoCustomValidator.Enabled = true;
            this.contribuicaoCustomValidator.ErrorMessage = null;
            this.contribuicaoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.contribuicaoCustomValidator_CustomValidation);
            // 
            // wkSplitter
            // 
            this.wkSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkSplitter.Location = new System.Drawing.Point(0, 96);
            this.wkSplitter.Name = "wkSplitter";
            this.wkSplitter.Size = new System.Drawing.Size(879, 3);
            this.wkSplitter.TabIndex = 1;
            this.wkSplitter.TabStop = false;
            // 
            // wkGrid
            // 
            this.wkGrid.Columns.AddRange(new WKGridColumn[] {
            this.anoGridColumn,
            this.codigoGridColumn,
            this.sindicatoGridColumn});
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkGrid.Location = new System.Drawing.Point(0, 0);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(879, 96);
            this.wkGrid.TabIndex = 1;
            this.wkGrid.TabStop = false;
            this.wkGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
            // 
            // anoGridColumn
            // 
            this.anoGridColumn.DefaultWidth = 80;
            this.anoGridColumn.MappingName = null;
            this.anoGridColumn.Text = "Ano";
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.DefaultWidth = 80;
            this.codigoGridColumn.MappingName = null;
            this.codigoGridColumn.Text = "Código";
            // 
            // sindicatoGridColumn
            // 
            this.sindicatoGridColumn.DefaultWidth = 300;
            this.sindicatoGridColumn.MappingName = null;
            this.sindicatoGridColumn.Text = "Sindicato";
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.BorderStyle = BorderStyle.Fixed3D;
            this.panelPrincipal.Controls.Add(this.contribuicaoPanel);
            this.panelPrincipal.Dock = DockStyle.Fill;
            this.panelPrincipal.Location = new Point(0, 99);
            this.panelPrincipal.Name = "panelPrincipal";
            this.panelPrincipal.Size = new Size(879, 572);
            this.panelPrincipal.TabIndex = 1;
            // 
            // contribuicaoItensEditor
            // 
            this.contribuicaoItensEditor.AdicionarButton = this.adicionarButton;
            this.contribuicaoItensEditor.AlterarButton = this.alterarButton;
            this.contribuicaoItensEditor.Grid = this.funcionariosGrid;
            this.contribuicaoItensEditor.RemoverButton = this.removerButton;
            this.contribuicaoItensEditor.TipoDadoEdicao = null;
            contribuicaoItensEditor.Acao += contribuicaoItensEditor_Acao;
            // 
            // ContribuicoesUserControl
            // 
            this.Controls.Add(this.panelPrincipal);
            this.Controls.Add(this.wkSplitter);
            this.Controls.Add(this.wkGrid);
            this.MinimumSize = new System.Drawing.Size(802, 575);
            this.Name = "ContribuicoesUserControl";
            this.Size = new System.Drawing.Size(879, 671);
            this.contribuicaoPanel.ResumeLayout(false);
            this.contribuicaoPanel.PerformLayout();
            this.contribuicaoGroupBox.ResumeLayout(false);
            this.contribuicaoGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.funcionariosGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            this.panelPrincipal.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Eventos

        // ---------------------------------------------------------------------------
        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            // Only the first record in e.Registros is filled; the year text is converted with
            // Conversao.ParaUshort, and the validator treats a resulting 0 as "not informed".
            ContribuicaoSindical contribuicaoSindical = e.Registros[0].Editado as ContribuicaoSindical;
            contribuicaoSindical.Ano = Conversao.ParaUshort(anoTextBox.Text);
            contribuicaoSindical.IdSindicato = sindicatoTextBox.IdSindicato;
            // Hands the current employee entries, including any edits made through the item
            // editor, to the record being saved.
            contribuicaoSindical.SetAutorizacoes(Contribuicoes);
        }

        //----------------------------------------------------------------------------
        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            // Loads the first record into the header and the employee grid. Clearing and refilling
            // Contribuicoes keeps the list the item editor handlers modify.
            ContribuicaoSindical contribuicaoSindical = e.Registros[0].Editado as ContribuicaoSindical;
            anoTextBox.Text = contribuicaoSindical.Ano.ToString();
            sindicatoTextBox.IdSindicato = contribuicaoSindical.IdSindicato;
            Contribuicoes.Clear();
            Contribuicoes.AddRange(contribuicaoSindical.GetContribuicoes());
            AtualizaValores(Contribuicoes);
            // The union can only be changed while including; for an existing record the year/union
            // pair stays fixed.
            sindicatoTextBox.ReadOnly = !Editor.EmInclusao;
            if (Editor.EmInclusao)
            {
                // For a new record the year is cleared and the employee box stays disabled until
                // sindicatoTextBox_RegistroChanged sees a union.
                anoTextBox.Clear();
                funcionarioTextBox.Enabled = false;
                contribuicaoItensEditor.OnInclusao();
                anoTextBox.Focus();
            }
            else
            {
                funcionariosGrid.Focus();
            }
        }

        //---------------------------------------------------------------------
        private void okButton_Click(object sender, EventArgs e)
        {
            // Recupera must come before IsValid, because the validator reads
            // Editor.Selecionados[0].Editado, which only holds the typed values after
            // OnRecuperaRegistros.
            Editor.Recupera();
            if (formValidatorContribuicaoSindical.IsValid)
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    // After a successful save the editor returns to a blank inclusion; the finally
                    // block restores the cursor even if Grava throws.
                    Editor.Grava();
                    Editor.OnInclusao();
                }
                finally
                {
                    Cursor = System.Windows.Forms.Cursors.Arrow;
                }
            }
        }

        // -------------------------------------------------------------------------
        private void AtualizaRegistroFiltro(ContribuicaoSindical editado)
        {
            if (filtroHelper != null)
            {
                // Updates the filter's own copy of the record, matched by Id, so later filtering
                // does not bring back stale data.
                filtroHelper.AtualizaRegistros(x => x.Id, editado);
            }   
        }

        // -------------------------------------------------------------------------
        void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            // The data source is handled as an IList. IndexOf relies on ContribuicaoSindical
            // equality: a record that is not found is appended, and one that is found is replaced
            // in place.
            IList novoDataSource = editor.DataSource as IList;

            foreach (Registro registro in e.Registros)
            {
                ContribuicaoSindical contribuicaoSindical = registro.Editado as ContribuicaoSindical;
                if (contribuicaoSindical != null)
                {
                    int index = novoDataSource.IndexOf(contribuicaoSindical);

                    if (index == -1)
                    {
                        novoDataSource.Add(contribuicaoSindical);
                    }
                    else
                    {
                        novoDataSource[index] = contribuicaoSindical;
                    }
                    AtualizaRegistroFiltro(contribuicaoSindical);
                }
            }
            Focus();
        }

        //---------------------------------------------------------------
        private void cancelarButton_Click(object sender, EventArgs e)
        {
            // Cancel ends the whole application through Application.Exit, not just this control.
            System.Windows.Forms.Application.Exit();
        }
        #endregion

        #region FILTRO

        // ------------------------------------------------------------------------
        public Form GetFiltroForm()
        {
            return filtroForm;
        }

        //------------------------------------------------------------------------------------------------
        private void CriaFiltro(AbreEmpresaResult empresa)
        {
            // Guards against building a second helper and form when a later company is
            // initialized.
            if (filtroHelper != null)
            {
                return;
            }
            //-------------------------------------------------------------------------------
            filtroHelper = new FiltroHelper<ContribuicaoSindical>("FiltroContribuicaoSindical", empresa);
            // The filter result reaches the grid only through this handler, which swaps the
            // editor's data source.
            filtroHelper.OnFiltrar += FiltroHelperPeriodoeSocialOnFiltrar;
            //-------------------------------------------------------------------------------
            filtroHelper.AdicionaCampo(x => x.Ano)
                .ParaFiltragem(TipoFiltro.Pesquisa).ComPrioridade(PrioridadeFiltro.Nenhuma)
                .ComDescricao("Ano:").ComControl("cs_ano")
                .WKTextBoxPadrao();
            //--------------------------------------------------------------------------------
           filtroHelper.AdicionaCampo(x => x.IdSindicato)
                .ComDescricao("Sindicato:").ComControl("cs_sind")
                .F4TextBoxSelecaoMultipla<Sindicato, SindicatoTextBoxSelecaoMultipla>(x => x.Id, null);
            //--------------------------------------------------------------------------------
            filtroHelper.AdicionaCampo(x => x.IdSindicato)
                .ComDescricao("Empregado:")
                .FiltroCustom(OnFiltrEmpregados)
                .ComControl("cs_emp")
                .F4TextBoxSelecaoMultipla<FuncionarioSimplificado, FuncionarioTextBoxSelecaoMultipla>(x => x.Id, null);

            //-------------------------------------------------------------------------------
            filtroForm = filtroHelper.MontarForm("Filtro de Contribuições Sindicais", RadarInstalacao.DiretorioAjuda,
                RadarInstance.Modulo + ".ContextHelp", TamanhoTelaFiltro.Grande);

        }

        //------------------------------------------------------------------------------------------------------
        private static IEnumerable<ContribuicaoSindical> OnFiltrEmpregados(object sender, OnFiltrarCustomEventArgs<ContribuicaoSindical> args)
        {
            // Collects the Ids of the FuncionarioSimplificado values selected in the field and
            // keeps the records for which TemFuncionarios returns true for those Ids.
            uint[] ids = args.CampoFiltro.Valores.OfType<FuncionarioSimplificado>().Select(x => x.Id).ToArray();
            return args.ListaFiltrada.Where(x => x.TemFuncionarios(ids));
        }
        //-------------------------------------------------
        private void FiltroHelperPeriodoeSocialOnFiltrar(object sender, OnFiltrarEventArgs<ContribuicaoSindical> args)
        {
            // BeginUpdate and EndUpdate keep the grid from repainting while the data source is
            // swapped and reloaded.
            wkGrid.GridControl.BeginUpdate();
            // The result is copied into a new ArrayList so the editor owns a mutable IList, which
            // OnRegistrosGravados later adds to.
            ArrayList lista = new ArrayList(args.ListaFiltrada.ToArray());
            Editor.SetDataSource(lista);
            wkGrid.Reload();
            wkGrid.GridControl.EndUpdate();
            // Resets the editor to a new record, because the record shown before may not be in the
            // filtered list.
            Editor.OnInclusao();
        }

        //-------------------------------------------------
        public uint[] GetIdsFiltrados()
        {
            // Runs the filter again and returns the Ids of the matching records; it requires
            // CriaFiltro to have run.
            return filtroHelper.FiltrarCampos().Select(x => x.Id).ToArray();
        }

        private void contribuicaoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Validates the first selected record. Inicial is its state before editing, and
            // Editado holds the values copied from the controls.
            ContribuicaoSindical inicial = Editor.Selecionados[0].Inicial as ContribuicaoSindical;
            ContribuicaoSindical editado = Editor.Selecionados[0].Editado as ContribuicaoSindical;
           

            if (editado == null)
            {
                return;
            }
            // The checks run in order and stop at the first failure, which sets the message and
            // the control that the error is attached to.
            if (editado.Ano == 0)
            {
                e.IsValid = false;
                contribuicaoCustomValidator.ControlToValidate = anoTextBox;
                e.ErrorMessage = "Campo 'Ano' deve ser informado.";
                return;
            }
            if (editado.IdSindicato == 0)
            {
                e.IsValid = false;
                contribuicaoCustomValidator.ControlToValidate = sindicatoTextBox;
                e.ErrorMessage = "Campo 'Sindicato' deve ser informado.";
                return;
            }
            // At least one employee entry is required.
            if (editado.IdsFuncionarios.Length == 0)
            {
                e.IsValid = false;
                contribuicaoCustomValidator.ControlToValidate = funcionarioTextBox;
                e.ErrorMessage = "As autorizaçoes devem ser informadas.";
                return;
            }
            //-------------------
            VerificarPeriodosBloqueio(inicial, editado);
            ContribuicaoSindicalFiltro registrosFiltro = new ContribuicaoSindicalFiltro
            {
                Ano = editado.Ano,
                IdSindicato = editado.IdSindicato
            };
            // Any stored record with the same Ano and IdSindicato but a different Id is a
            // duplicate. Example: when record 5 is edited for 2022 and union 3 and Busca returns
            // only record 5, it passes; if it also returns record 8, validation fails.
            var existente = Editor.ContribuicaoBiz.Busca(registrosFiltro);
            foreach (var contribuicao in existente)
            {
                if (contribuicao.Id != editado.Id)
                {
                    e.IsValid = false;
                    contribuicaoCustomValidator.ControlToValidate = anoTextBox;
                    e.ErrorMessage = "Contribuição já existente para o sindicato e ano informados.";
                    return;
                }
            }
        }

        // --------------------------------------------------------------------
        private void VerificarPeriodosBloqueio(ContribuicaoSindical inicial, ContribuicaoSindical editado)
        {
            // Only the year parts of the periods are compared. For a record whose initial Id is
            // positive, the original year must also lie within the movement period and after the
            // block year before any change is allowed.
            if (inicial.Id > 0)
            {
                if (inicial.Ano > Periodos.TerminoMovimentacao.Ano || inicial.Ano > Periodos.TerminoMovimentacao.Ano)
                {
                    throw new WKConsistenciaException(
                        $"Não é permitido alterar contribuições com período maior que o campo 'Mês Final' do período de movimentação do Radar Empresarial ({Periodos.TerminoMovimentacao}).");
                }
                if ((inicial.Ano < Periodos.InicioMovimentacao.Ano) || (inicial.Ano < Periodos.InicioMovimentacao.Ano))
                {
                    throw new WKConsistenciaException(
                        $"Não é permitido alterar contribuições com período menor que o campo 'Mês Inicial' do período de movimentação do Radar Empresarial ({Periodos.InicioMovimentacao}).");
                }
                if (inicial.Ano <= Periodos.BloquearAte.Ano || inicial.Ano <= Periodos.BloquearAte.Ano)
                {
                    throw new WKConsistenciaException(
                        $"Não é permitido alterar contribuições com período igual ou menor que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({Periodos.BloquearAte}).");
                }
            }
            // The new year must lie between InicioMovimentacao.Ano and TerminoMovimentacao.Ano and
            // be above BloquearAte.Ano. Example: with a range of 2020 to 2023 and a block month in
            // 2021, 2021 fails because 2021 <= 2021, and 2022 passes.
            if ((editado.Ano > Periodos.TerminoMovimentacao.Ano) || (editado.Ano > Periodos.TerminoMovimentacao.Ano))
            {
                throw new WKConsistenciaException((String.Format(
                    "Período da contribuição deve ser menor ou igual ao campo 'Mês Final' do período de movimentação do Radar Empresarial ({0}).",
                    Periodos.TerminoMovimentacao)));
            }
            if (editado.Ano < Periodos.InicioMovimentacao.Ano || editado.Ano < Periodos.InicioMovimentacao.Ano)
            {
                throw new WKConsistenciaException((String.Format(
                    "Período da contribuição deve ser maior ou igual ao campo 'Mês Inicial' do período de movimentação do Radar Empresarial ({0}).",
                    Periodos.InicioMovimentacao)));
            }
            if (editado.Ano <= Periodos.BloquearAte.Ano || editado.Ano <= Periodos.BloquearAte.Ano)
            {
                throw new WKConsistenciaException((String.Format(
                    "Período da contribuição deve ser maior que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).",
                    Periodos.BloquearAte)));
            }
        }

        // --------------------------------------------------------------
        private void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            // Fills the three main grid columns per cell; rows whose data item is not a
            // ContribuicaoSindical keep their default style.
            ContribuicaoSindical contribuicaoSindical = e.DataSource as ContribuicaoSindical;
            if (contribuicaoSindical == null)
            {
                return;
            }
            //----------------------
            SindicatoEmpregados sindicato =
                Editor.SindicatoBiz.Le(contribuicaoSindical.IdSindicato) as SindicatoEmpregados;
            if (e.Column == codigoGridColumn)
            {
                // The union is read through SindicatoBiz for every cell. When Le returns nothing,
                // or an object that is not SindicatoEmpregados, the code and name cells show an
                // empty string.
                e.Style.Text = sindicato?.Codigo.ToString() ?? String.Empty;
                return;
            }
            if (e.Column == sindicatoGridColumn)
            {
                e.Style.Text = sindicato?.Nome ?? String.Empty;
                return;
            }
            if (e.Column == anoGridColumn)
            {
                e.Style.Text = contribuicaoSindical.Ano.ToString();
                return;
            }
        }

        #endregion

        #region ITENSEDITOR

        //------------------------------------------------------------------------
        private void AtualizaValores(List<ContribuicaoSindical.ContribuicaoSindicalEmpregado> contribuicoes)
        {
            // Binds a new ArrayList copy, so the grid never holds Contribuicoes itself and has to
            // be reloaded after each change.
            funcionariosGrid.DataSource = new ArrayList(contribuicoes);
            funcionariosGrid.Reload();
            // Resets the item editor to inclusion and refreshes its buttons to match the new row
            // set.
            contribuicaoItensEditor.OnInclusao();
            contribuicaoItensEditor.AtualizaBotoes();
        }

        // -----------------------------------------------------
        private void contribuicaoItensEditor_Acao(object source, ItensEditorEventArgs e)
        {
            // The item editor supplies the entry being worked on; for a new row this appears to be
            // an entry whose IdFuncionario is 0.
            ContribuicaoSindical.ContribuicaoSindicalEmpregado contribuicaoSindicalEmpregado = (ContribuicaoSindical.ContribuicaoSindicalEmpregado)e.ObjetoEmEdicao;

            try
            {
                switch (e.Acao)
                {
                    case TipoAcaoItensEditor.Editando:
                        // An entry with an employee loads that employee and its authorization into
                        // the fields; an entry without one clears the selection and defaults to
                        // Sim.
                        if (contribuicaoSindicalEmpregado.IdFuncionario != 0)
                        {
                            funcionarioTextBox.SetIdsSelecionados(
                                new uint[] { contribuicaoSindicalEmpregado.IdFuncionario });
                            if (contribuicaoSindicalEmpregado.Autorizado)
                            {
                                simRadioButton.Checked = true;
                            }
                            else
                            {
                                naoRadioButton.Checked = true;
                            }
                        }
                        else
                        {
                            funcionarioTextBox.SetIdsSelecionados(new uint[0]);
                            simRadioButton.Checked = true;
                        }
                        // Focus moves to the employee box only when a new, empty entry is being
                        // included.
                        if (contribuicaoItensEditor.EmInclusao && contribuicaoSindicalEmpregado.IdFuncionario == 0)
                        {
                            ((DataForm)FindForm()).SetFocusIn(funcionarioTextBox);
                        }
                        break;

                    case TipoAcaoItensEditor.Incluindo:
                    case TipoAcaoItensEditor.Alterando:
                            OcorrenciaCollection ocorrencias = new OcorrenciaCollection();
                            // Handles the selected employees in Codigo order. When including, an
                            // employee already present in Contribuicoes is reported as an
                            // ocorrencia and not added again.
                            foreach (FuncionarioSimplificado funcionario in funcionarioTextBox.ItensSelecionados.OrderBy(x => x.Codigo))
                            {
                                if (e.Acao == TipoAcaoItensEditor.Incluindo && Contribuicoes.Any(x => x.IdFuncionario == funcionario.Id))
                                {
                                    ocorrencias.Add(new OcorrenciaFuncionarioSimplificadoException(funcionario, Funcionario.DescricaoTelaUpper + " já possui autorização cadastrada."));
                                }
                                else
                                {
                                    ContribuicaoSindical.ContribuicaoSindicalEmpregado autorizado = new ContribuicaoSindical.ContribuicaoSindicalEmpregado(funcionario.Id,
                                        simRadioButton.Checked);
                                    if (e.Acao == TipoAcaoItensEditor.Incluindo)
                                    {
                                        Contribuicoes.Add(autorizado);
                                    }
                                    else
                                    {
                                        // When altering, every selected employee overwrites the
                                        // same position e.ItemIndex, so with several selected the
                                        // last one in Codigo order is the one kept.
                                        Contribuicoes[e.ItemIndex] = autorizado;
                                    }
                                }
                            }
                            // Shows the collected duplicate reports before the grid is refreshed
                            // with the employees that were accepted.
                            OcorrenciaForm.MostraOcorrencias(ocorrencias, this);

                        AtualizaValores(Contribuicoes);
                        // Scrolls to the last row so a newly appended entry is visible.
                        funcionariosGrid.GridControl.ScrollCellInView(funcionariosGrid.RowCount, 1);
                        break;

                    case TipoAcaoItensEditor.Removendo:
                        // Removal uses List.Remove, which deletes the first entry equal to the one
                        // in the item editor.
                        Contribuicoes.Remove(contribuicaoSindicalEmpregado);
                        AtualizaValores(Contribuicoes);
                        break;
                }
            }
            catch (WKConsistenciaException ex)
            {
               ((DataForm)FindForm()).MessageBox(ex.Message);
               ((DataForm)FindForm()).SetFocusIn(funcionarioTextBox);
            }
        }

        // ---------------------------------------------
        void funcionariosGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            // Each employee row is colored per cell: black for authorized and red for not
            // authorized, with code and name read from FuncionarioBiz.
            ContribuicaoSindical.ContribuicaoSindicalEmpregado contribuicaoSindicalEmpregado =
                e.DataSource as ContribuicaoSindical.ContribuicaoSindicalEmpregado;

            if (contribuicaoSindicalEmpregado == null)
            {
                return;
            }

            if (contribuicaoSindicalEmpregado.Autorizado)
            {
                e.Style.TextColor = System.Drawing.Color.Black;
            }
            else
            {
                e.Style.TextColor = System.Drawing.Color.Red;
            }

            // The employee is looked up for every cell drawn; when none is found, the code and
            // name show an empty string.
            Funcionario funcionario =
                Editor.FuncionarioBiz.Le(contribuicaoSindicalEmpregado.IdFuncionario) as Funcionario;

            if (e.Column == codFuncionarioGridColumn)
            {
                e.Style.Text = funcionario?.Codigo.ToString() ?? String.Empty;
                return;
            }
            if (e.Column == nomeFuncionarioGridColumn)
            {
                e.Style.Text = funcionario?.Nome ?? String.Empty;
                return;
            }
            if (e.Column == descontoGridColumn)
            {
                e.Style.Text = contribuicaoSindicalEmpregado.Autorizado ? "Sim" : "Não";
                return;
            }
        }

        #endregion

        #region Cabeçalho
        // -----------------------------------------------------------------------
        private void sindicatoTextBox_RegistroChanged(object sender, EventArgs e)
        {
            // Nothing is done until the year converts to a non-zero value, because both the
            // existence lookup and the employee filter depend on the year.
            ushort ano = Conversao.ParaUshort(anoTextBox.Text);
            if (ano == 0)
            {
                return;
            }
            // The lookup runs only while including, with a union chosen, and not while
            // Editor.EstaMostrandoRegistro is set, so filling IdSindicato from OnMostraRegistros
            // does not trigger it.
            if (Editor.EmInclusao && sindicatoTextBox.IdSindicato != 0 && !Editor.EstaMostrandoRegistro)
            {
                // When a record already exists for this union and year, the editor switches to
                // that record instead of creating a duplicate.
                ContribuicaoSindical encontrado = Editor.ContribuicaoBiz.Existe(sindicatoTextBox.IdSindicato, ano);
                if (encontrado != null)
                {
                    Editor.EditaRegistros(encontrado);
                }   
            }
            // Limits the selectable employees to those linked to the union for this year; the box
            // is enabled only when a union is set.
            funcionarioTextBox.Filtro = GetFuncionarios(ano, sindicatoTextBox.IdSindicato);
            funcionarioTextBox.Enabled = sindicatoTextBox.IdSindicato != 0;
        }
        #endregion

        //--------------------------------------------------------
        private FuncionarioFiltro GetFuncionarios(ushort ano, ushort idSindicato)
        {
            // Returns null when no union is chosen.
            if (idSindicato == 0)
            {
                return null;
            }
            List<uint> funcionarios = new List<uint>();
            // Reference MesAno built from 3 and the year. Employees admitted up to its DataFinal
            // qualify when their union at that date matches. Employees admitted later qualify when
            // any union they have from the following MesAno's DataInicial up to DataFinalAno
            // matches.
            MesAno datacalulo = new MesAno(3, ano);
            foreach (Funcionario funcionario in Editor.FuncionarioBiz.Busca(false))
            {
                if (funcionario.DataAdmissao <= datacalulo.DataFinal)
                {
                    if (funcionario.GetSindicato(datacalulo.DataFinal) == idSindicato)
                    {
                        funcionarios.Add((uint) funcionario.Id);
                    }
                }
                else if (funcionario.GetSindicatosNoPeriodo(datacalulo.Adiciona(1).DataInicial, datacalulo.DataFinalAno).Any(x => x.Id == idSindicato))
                {
                    funcionarios.Add((uint) funcionario.Id);
                }
            }
            // When no employee qualifies, a single 0 is added, so FuncionarioFiltro is never built
            // from an empty array.
            if (funcionarios.Count == 0)
            {
                funcionarios.Add(0);
            }
            return new FuncionarioFiltro(funcionarios.ToArray());
        }
    }
}
