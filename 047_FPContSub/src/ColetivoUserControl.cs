/*
 * Lets the user record one substituted contribution for many employees at once: a grid of saved
 * records sits above a panel with the code, a period range, a type and an employee picker. Outside
 * design mode the constructor creates the editor, attaches the show and recover handlers,
 * subscribes to company initialization and builds the filter fields. OnMostraRegistros moves the
 * first edited record into the panel and picker, and OnRecuperaRegistros copies them back into
 * that record. The OK button then validates, recovers, saves and returns to inclusion. The filter
 * helper lives on the editor and is rebuilt only when the company changes.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Folha.Configurations;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Filtro;
using WK.Windows.Filtro.Enums;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

#endregion

namespace FPContSub
{
    /// <summary>
    /// Supplies the editor, action label, buttons, data panel and grid that the base class reaches
    /// through the overridden properties below.
    /// </summary>
    public class ColetivoUserControl : CotnribuicoesBaseUserControl

    {
        #region Campos

        private WKGridColumn codigoGridColumn;
        private WKGridColumn finalGridColumn;
        private FormDataBinder formDataBinderColetivo;
        private FormValidator formValidatorColetivo;
        private RequiredFieldValidator requiredFuncionarioValidator;
        private WKGrid grid;
        private WKSplitter splitterHorz;
        private RequiredFieldValidator inicioPeriodoRequiredFieldValidator;
        private CustomValidator contribuicoesCustomValidator;
        private WKGridColumn tipoGridColumn;
        private WKGridColumn inicioGridColumn;
        private SelecaoFuncionariosControl selecaoFuncionariosControl;
        private DataTextBox inicioPeriodoTextBox;
        private MascaraTextBox codigoTextBox;
        private GroupBox selecaoGroupBox;
        private Button okButton;
        private Button cancelarButton;
        private Label acaoLabel;
        private Label labelCodigo;
        private Label aLabel;
        private DataTextBox finalPeriodoTextBox;
        private Label periodoLabel;
        private Label label1;
        private TipoContribuicaoSubstituidaComboBox tipoContribuicaoComboBox;
        private Panel panelColetivo;
        /// <summary>
        /// This one instance is returned by Editor, given to the grid and holds the FiltroHelper,
        /// so all of them work on the same records.
        /// </summary>
        private ColetivoRegistroEditor editor;

        #endregion

        #region Construtores

        public ColetivoUserControl()
        {
            InitializeComponent();
            // Skipped in design mode, so the designer neither creates an editor nor subscribes to
            // the company event.
            if (DesignModeHelper.Nao)
            {
                editor = new ColetivoRegistroEditor();
                this.Editor.MostraRegistros += OnMostraRegistros;
                this.Editor.RecuperaRegistros += OnRecuperaRegistros;
                this.grid.Editor = this.editor;

                // This subscription is removed in Dispose so the control is not kept reachable
                // after it is disposed.
                RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
                // If a company is already open when the control is built, the filter is built here
                // as well as in OnInicializouEmpresa.
                if (RadarInstance.TemEmpresaAberta)
                {
                    AdicionaCamposFiltro(RadarInstance.EmpresaAtual);
                }
                // Runs after the handlers and grid wiring are attached, so any MostraRegistros
                // this raises fills the panel.
                this.Editor.OnInclusao();
            }
        }

        /// <summary>
        /// Forwards to the editor. It stays null until AdicionaCamposFiltro first runs, which is
        /// why callers check it for null.
        /// </summary>
        private FiltroHelper<ContribuicaoSubstituidaColetiva> FiltroHelper
        {
            get { return editor.FiltroHelper; }
            set { editor.FiltroHelper = value; }
        }
        #endregion

        #region Propriedades

        public override ContribuicaoRegistroEditor Editor
        {
            get { return this.editor; }
        }

        public override Label AcaoLabel
        {
            get { return this.acaoLabel; }
        }

        public override Button AcceptButton
        {
            get { return this.okButton; }
        }

        public override Button CancelButton
        {
            get { return this.cancelarButton; }
        }

        public override Control DataParentControl
        {
            get { return this.panelColetivo; }
        }

        public override WKGrid Grid
        {
            get { return this.grid; }
        } 

        #endregion

        #region Eventos

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.finalGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.formDataBinderColetivo = new WK.Windows.Forms.FormDataBinder();
            this.grid = new WK.Windows.Forms.WKGrid();
            this.tipoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.inicioGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.splitterHorz = new WK.Windows.Forms.WKSplitter();
            this.codigoTextBox = new WK.Radar.Windows.MascaraTextBox();
            this.selecaoGroupBox = new System.Windows.Forms.GroupBox();
            this.selecaoFuncionariosControl = new WK.Radar.Windows.SelecaoFuncionariosControl();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.labelCodigo = new System.Windows.Forms.Label();
            this.aLabel = new System.Windows.Forms.Label();
            this.finalPeriodoTextBox = new WK.Windows.Forms.DataTextBox();
            this.periodoLabel = new System.Windows.Forms.Label();
            this.inicioPeriodoTextBox = new WK.Windows.Forms.DataTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tipoContribuicaoComboBox = new WK.Radar.Folha.Windows.TipoContribuicaoSubstituidaComboBox();
            this.formValidatorColetivo = new WK.Windows.Forms.Validators.FormValidator();
            this.requiredFuncionarioValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.inicioPeriodoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.contribuicoesCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.panelColetivo = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.selecaoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selecaoFuncionariosControl)).BeginInit();
            this.panelColetivo.SuspendLayout();
            this.SuspendLayout();
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.MappingName = "Codigo";
            this.codigoGridColumn.Text = "Código";
            // 
            // finalGridColumn
            // 
            this.finalGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.finalGridColumn.MappingName = "FinalPeriodo";
            this.finalGridColumn.Text = "Período Final";
            // 
            // grid
            // 
            this.formDataBinderColetivo.SetBindActions(this.grid, WK.Windows.Forms.DataBindActions.Load | WK.Windows.Forms.DataBindActions.Recover);
            this.formDataBinderColetivo.SetBindFormat(this.grid, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderColetivo.SetBindProperty(this.grid, null);
            this.grid.CausesValidation = false;
            this.grid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.tipoGridColumn,
            this.inicioGridColumn,
            this.finalGridColumn});
            this.grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(995, 88);
            this.grid.TabIndex = 3;
            this.grid.TabStop = false;
            // 
            // tipoGridColumn
            // 
            this.tipoGridColumn.DefaultWidth = 300;
            this.tipoGridColumn.MappingName = "TipoContribuicao";
            this.tipoGridColumn.Text = "Tipo";
            // 
            // inicioGridColumn
            // 
            this.inicioGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.inicioGridColumn.MappingName = "InicioPeriodo";
            this.inicioGridColumn.Text = "Período Inicial";
            // 
            // splitterHorz
            // 
            this.formDataBinderColetivo.SetBindActions(this.splitterHorz, WK.Windows.Forms.DataBindActions.Load | WK.Windows.Forms.DataBindActions.Recover);
            this.formDataBinderColetivo.SetBindFormat(this.splitterHorz, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderColetivo.SetBindProperty(this.splitterHorz, null);
            this.splitterHorz.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterHorz.Location = new System.Drawing.Point(0, 88);
            this.splitterHorz.Name = "splitterHorz";
            this.splitterHorz.Size = new System.Drawing.Size(995, 3);
            this.splitterHorz.TabIndex = 1;
            this.splitterHorz.TabStop = false;
            // 
            // codigoTextBox
            // 
            this.formDataBinderColetivo.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.Store | WK.Windows.Forms.DataBindActions.Load);
            this.formDataBinderColetivo.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderColetivo.SetBindProperty(this.codigoTextBox, "");
            this.codigoTextBox.Location = new System.Drawing.Point(92, 26);
            this.codigoTextBox.Mascara = "####-##########";
            this.codigoTextBox.MensagemErro = null;
            this.codigoTextBox.MostrarMascaraSempre = false;
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.ReadOnly = true;
            this.codigoTextBox.Size = new System.Drawing.Size(95, 20);
            this.codigoTextBox.TabIndex = 2;
            this.codigoTextBox.TabStop = false;
            this.codigoTextBox.Text = "0000-000000000";
            this.codigoTextBox.TextoNaoFormatado = "0000000000000";
            this.codigoTextBox.ValidaZero = true;
            // 
            // selecaoGroupBox
            // 
            this.selecaoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinderColetivo.SetBindActions(this.selecaoGroupBox, WK.Windows.Forms.DataBindActions.Load | WK.Windows.Forms.DataBindActions.Recover);
            this.formDataBinderColetivo.SetBindFormat(this.selecaoGroupBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderColetivo.SetBindProperty(this.selecaoGroupBox, null);
            this.selecaoGroupBox.Controls.Add(this.selecaoFuncionariosControl);
            this.selecaoGroupBox.Location = new System.Drawing.Point(4, 117);
            this.selecaoGroupBox.Name = "selecaoGroupBox";
            this.selecaoGroupBox.Size = new System.Drawing.Size(974, 312);
            this.selecaoGroupBox.TabIndex = 9;
            this.selecaoGroupBox.TabStop = false;
            this.selecaoGroupBox.Text = "Seleção";
            // 
            // selecaoFuncionariosControl
            // 
            this.selecaoFuncionariosControl.AutoScroll = true;
            this.selecaoFuncionariosControl.AutoScrollMinSize = new System.Drawing.Size(0, 130);
            this.formDataBinderColetivo.SetBindActions(this.selecaoFuncionariosControl, WK.Windows.Forms.DataBindActions.Load | WK.Windows.Forms.DataBindActions.Recover);
            this.formDataBinderColetivo.SetBindFormat(this.selecaoFuncionariosControl, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderColetivo.SetBindProperty(this.selecaoFuncionariosControl, null);
            this.selecaoFuncionariosControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selecaoFuncionariosControl.ExibirContextMenuDemitidos = false;
            this.selecaoFuncionariosControl.GrupoEmpresas = false;
            this.selecaoFuncionariosControl.IniciarSelecionados = false;
            this.selecaoFuncionariosControl.Location = new System.Drawing.Point(3, 16);
            this.selecaoFuncionariosControl.MultiEmpresa = false;
            this.selecaoFuncionariosControl.Name = "selecaoFuncionariosControl";
            this.selecaoFuncionariosControl.Size = new System.Drawing.Size(968, 293);
            this.selecaoFuncionariosControl.TabIndex = 0;
            this.selecaoFuncionariosControl.TabStop = false;
            this.selecaoFuncionariosControl.UtilizaFiltroHistorico = false;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinderColetivo.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.Load | WK.Windows.Forms.DataBindActions.Recover);
            this.formDataBinderColetivo.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderColetivo.SetBindProperty(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(819, 439);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 10;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinderColetivo.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.Load | WK.Windows.Forms.DataBindActions.Recover);
            this.formDataBinderColetivo.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderColetivo.SetBindProperty(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(899, 439);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 11;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // acaoLabel
            // 
            this.acaoLabel.AutoSize = true;
            this.formDataBinderColetivo.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.Load | WK.Windows.Forms.DataBindActions.Recover);
            this.formDataBinderColetivo.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderColetivo.SetBindProperty(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(9, 8);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(47, 13);
            this.acaoLabel.TabIndex = 0;
            this.acaoLabel.Text = "Inclusão";
            // 
            // labelCodigo
            // 
            this.labelCodigo.AutoSize = true;
            this.formDataBinderColetivo.SetBindActions(this.labelCodigo, WK.Windows.Forms.DataBindActions.Load | WK.Windows.Forms.DataBindActions.Recover);
            this.formDataBinderColetivo.SetBindFormat(this.labelCodigo, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderColetivo.SetBindProperty(this.labelCodigo, null);
            this.labelCodigo.Location = new System.Drawing.Point(10, 33);
            this.labelCodigo.Name = "labelCodigo";
            this.labelCodigo.Size = new System.Drawing.Size(43, 13);
            this.labelCodigo.TabIndex = 1;
            this.labelCodigo.Text = "Código:";
            // 
            // aLabel
            // 
            this.aLabel.AutoSize = true;
            this.formDataBinderColetivo.SetBindActions(this.aLabel, WK.Windows.Forms.DataBindActions.Load | WK.Windows.Forms.DataBindActions.Recover);
            this.formDataBinderColetivo.SetBindFormat(this.aLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderColetivo.SetBindProperty(this.aLabel, null);
            this.aLabel.Location = new System.Drawing.Point(167, 56);
            this.aLabel.Name = "aLabel";
            this.aLabel.Size = new System.Drawing.Size(13, 13);
            this.aLabel.TabIndex = 5;
            this.aLabel.Text = "a";
            // 
            // finalPeriodoTextBox
            // 
            this.formDataBinderColetivo.SetBindActions(this.finalPeriodoTextBox, WK.Windows.Forms.DataBindActions.Load | WK.Windows.Forms.DataBindActions.Recover);
            this.formDataBinderColetivo.SetBindFormat(this.finalPeriodoTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderColetivo.SetBindProperty(this.finalPeriodoTextBox, "FinalPeriodo");
            this.finalPeriodoTextBox.Location = new System.Drawing.Point(186, 52);
            this.finalPeriodoTextBox.Name = "finalPeriodoTextBox";
            this.finalPeriodoTextBox.Size = new System.Drawing.Size(70, 20);
            this.finalPeriodoTextBox.TabIndex = 6;
            this.finalPeriodoTextBox.Text = "00/0000";
            this.finalPeriodoTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
            // 
            // periodoLabel
            // 
            this.periodoLabel.AutoSize = true;
            this.formDataBinderColetivo.SetBindActions(this.periodoLabel, WK.Windows.Forms.DataBindActions.Load | WK.Windows.Forms.DataBindActions.Recover);
            this.formDataBinderColetivo.SetBindFormat(this.periodoLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderColetivo.SetBindProperty(this.periodoLabel, null);
            this.periodoLabel.Location = new System.Drawing.Point(10, 59);
            this.periodoLabel.Name = "periodoLabel";
            this.periodoLabel.Size = new System.Drawing.Size(72, 13);
            this.periodoLabel.TabIndex = 3;
            this.periodoLabel.Text = "Competência:";
            // 
            // inicioPeriodoTextBox
            // 
            this.formDataBinderColetivo.SetBindActions(this.inicioPeriodoTextBox, WK.Windows.Forms.DataBindActions.Load | WK.Windows.Forms.DataBindActions.Recover);
            this.formDataBinderColetivo.SetBindFormat(this.inicioPeriodoTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderColetivo.SetBindProperty(this.inicioPeriodoTextBox, "InicioPeriodo");
            this.inicioPeriodoTextBox.Location = new System.Drawing.Point(92, 52);
            this.inicioPeriodoTextBox.Name = "inicioPeriodoTextBox";
            this.inicioPeriodoTextBox.Size = new System.Drawing.Size(70, 20);
            this.inicioPeriodoTextBox.TabIndex = 4;
            this.inicioPeriodoTextBox.Text = "00/0000";
            this.inicioPeriodoTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.formDataBinderColetivo.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.Load | WK.Windows.Forms.DataBindActions.Recover);
            this.formDataBinderColetivo.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderColetivo.SetBindProperty(this.label1, null);
            this.label1.Location = new System.Drawing.Point(10, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Tipo:";
            // 
            // tipoContribuicaoComboBox
            // 
            this.tipoContribuicaoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoContribuicaoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinderColetivo.SetBindActions(this.tipoContribuicaoComboBox, WK.Windows.Forms.DataBindActions.Load | WK.Windows.Forms.DataBindActions.Recover);
            this.formDataBinderColetivo.SetBindFormat(this.tipoContribuicaoComboBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderColetivo.SetBindProperty(this.tipoContribuicaoComboBox, "TipoContribuicao");
            this.tipoContribuicaoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoContribuicaoComboBox.Filtro = new string[0];
            this.tipoContribuicaoComboBox.FormattingEnabled = true;
            this.tipoContribuicaoComboBox.Location = new System.Drawing.Point(92, 79);
            this.tipoContribuicaoComboBox.Name = "tipoContribuicaoComboBox";
            this.tipoContribuicaoComboBox.Size = new System.Drawing.Size(380, 21);
            this.tipoContribuicaoComboBox.TabIndex = 8;
            // 
            // formValidatorColetivo
            // 
            this.formValidatorColetivo.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.requiredFuncionarioValidator,
            this.inicioPeriodoRequiredFieldValidator,
            this.contribuicoesCustomValidator});
            // 
            // requiredFuncionarioValidator
            // 
            this.requiredFuncionarioValidator.ControlToValidate = this.selecaoFuncionariosControl;
            this.requiredFuncionarioValidator.CustomMessage = false;
            this.requiredFuncionarioValidator.Enabled = true;
            this.requiredFuncionarioValidator.ErrorMessage = "É necessário selecionar ao menos um empregado para gravação da contribuição.";
            // 
            // inicioPeriodoRequiredFieldValidator
            // 
            this.inicioPeriodoRequiredFieldValidator.ControlToValidate = this.inicioPeriodoTextBox;
            this.inicioPeriodoRequiredFieldValidator.CustomMessage = false;
            this.inicioPeriodoRequiredFieldValidator.Enabled = true;
            this.inicioPeriodoRequiredFieldValidator.ErrorMessage = "O campo \'Início Período\' deve ser informado";
            // 
            // contribuicoesCustomValidator
            // 
            this.contribuicoesCustomValidator.ControlToValidate = null;
            this.contribuicoesCustomValidator.CustomMessage = false;
            this.contribuicoesCustomValidator.Enabled = true;
            this.contribuicoesCustomValidator.ErrorMessage = null;
            this.contribuicoesCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.contribuicoesCustomValidator_CustomValidation);
            // 
            // panelColetivo
            // 
            this.panelColetivo.AutoScroll = true;
            this.panelColetivo.AutoScrollMinSize = new System.Drawing.Size(609, 425);
            this.panelColetivo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelColetivo.Controls.Add(this.tipoContribuicaoComboBox);
            this.panelColetivo.Controls.Add(this.label1);
            this.panelColetivo.Controls.Add(this.inicioPeriodoTextBox);
            this.panelColetivo.Controls.Add(this.periodoLabel);
            this.panelColetivo.Controls.Add(this.finalPeriodoTextBox);
            this.panelColetivo.Controls.Add(this.aLabel);
            this.panelColetivo.Controls.Add(this.labelCodigo);
            this.panelColetivo.Controls.Add(this.acaoLabel);
            this.panelColetivo.Controls.Add(this.cancelarButton);
            this.panelColetivo.Controls.Add(this.okButton);
            this.panelColetivo.Controls.Add(this.selecaoGroupBox);
            this.panelColetivo.Controls.Add(this.codigoTextBox);
            this.panelColetivo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelColetivo.Location = new System.Drawing.Point(0, 91);
            this.panelColetivo.Name = "panelColetivo";
            this.panelColetivo.Size = new System.Drawing.Size(995, 473);
            this.panelColetivo.TabIndex = 0;
            // 
            // ColetivoUserControl
            // 
            this.formDataBinderColetivo.SetBindActions(this, WK.Windows.Forms.DataBindActions.Load | WK.Windows.Forms.DataBindActions.Recover);
            this.formDataBinderColetivo.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderColetivo.SetBindProperty(this, null);
            this.Controls.Add(this.panelColetivo);
            this.Controls.Add(this.splitterHorz);
            this.Controls.Add(this.grid);
            this.Name = "ColetivoUserControl";
            this.Size = new System.Drawing.Size(995, 564);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.selecaoGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selecaoFuncionariosControl)).EndInit();
            this.panelColetivo.ResumeLayout(false);
            this.panelColetivo.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Whenever a company is initialized, the filter is rebuilt if needed and the grid is
        /// reloaded from that company's data.
        /// </summary>
        void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            AdicionaCamposFiltro(e.Empresa);
            AtualizaGrid();
        }

        /// <summary>
        /// Only the first record is used. The binder copies the bound panel fields into it first,
        /// and then the picker's selected ids replace its employee list.
        /// </summary>
        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            var contrib = (ContribuicaoSubstituidaColetiva)e.Registros[0].Editado;
            formDataBinderColetivo.Recupera(contrib);
            contrib.SetFuncionarios(selecaoFuncionariosControl.Selecionados);
        }

        /// <summary>
        /// In inclusion the fields are cleared before the binder shows the record, so values from
        /// the previously shown record do not remain. When editing, the code is written by hand
        /// because codigoTextBox has an empty bind property.
        /// </summary>
        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            var contrib = (ContribuicaoSubstituidaColetiva)e.Registros[0].Editado;
            if (Editor.EmInclusao)
            {
                ZeraCamposColetivo();
                formDataBinderColetivo.Mostra(e.Registros);
                MostraFuncionarios(contrib);
            }
            else
            {
                formDataBinderColetivo.Mostra(e.Registros);
                codigoTextBox.Text = contrib.Codigo.ToString();
                MostraFuncionarios(contrib);
            }
        }

        private void MostraFuncionarios(ContribuicaoSubstituidaColetiva contribuicao)
        {
            MostraFuncionarios(contribuicao.InicioPeriodo, contribuicao.FinalPeriodo, contribuicao.GetIdsFuncionarios());
        }

        /// <summary>
        /// The list includes dismissed employees, so ids of dismissed employees stored in a record
        /// can still appear selected. The two period parameters are not used here.
        /// </summary>
        private void MostraFuncionarios(MesAno inicioPeriodo, MesAno finalPeriodo, uint[] idsFuncionarios)
        {
            var filtro = new FuncionarioFiltro
            {
                IncluirDemitidos = true
            };
            
            // BeginUpdate and EndUpdate batch the list reload and the selection into one refresh.
            selecaoFuncionariosControl.BeginUpdate();
            selecaoFuncionariosControl.Mostra(filtro);
            selecaoFuncionariosControl.Selecionados = idsFuncionarios;
            selecaoFuncionariosControl.EndUpdate();
        }

        /// <summary>
        /// Runs only when the required-employee, required-start and custom period validators all
        /// pass. Recupera triggers OnRecuperaRegistros, Grava saves, and OnInclusao starts a new
        /// record. The finally block restores the cursor even if saving throws.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (this.formValidatorColetivo.IsValid)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    this.Editor.Recupera();
                    this.Editor.Grava();
                    this.Editor.OnInclusao();

                    // Clears the employee selection left over from the saved record.
                    selecaoFuncionariosControl.Seleciona(new FuncionarioFiltro(), false);
                }
                finally
                {
                    this.Cursor = System.Windows.Forms.Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Ends the whole application rather than only discarding the edit.
        /// </summary>
        private void cancelarButton_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// MesAno.MinValue is what the custom validator treats as an empty period, so both periods
        /// count as unfilled after this.
        /// </summary>
        private void ZeraCamposColetivo()
        {
            codigoTextBox.Text = "0000-000000";
            inicioPeriodoTextBox.MesAno = MesAno.MinValue;
            finalPeriodoTextBox.MesAno = MesAno.MinValue;

            selecaoFuncionariosControl.Seleciona(new FuncionarioFiltro(), false);
        }

        public void LimpaCampos()
        {
            ZeraCamposColetivo();
        }

        /// <summary>
        /// Does nothing while no company is open. Busca loads the editor's data and the grid
        /// reloads it inside one update; afterwards the filter is pointed at the new data and
        /// reapplied.
        /// </summary>
        public void AtualizaGrid()
        {
            if (RadarInstance.TemEmpresaAberta)
            {
                this.Cursor = Cursors.WaitCursor;
                this.grid.GridControl.BeginUpdate();
                this.editor.Busca();
                this.grid.Reload();
                this.grid.GridControl.EndUpdate();

                if (FiltroHelper != null)
                {
                    // OfType keeps only ContribuicaoSubstituidaColetiva items from the editor's
                    // data source.
                    var filtro =
                        (Editor.DataSource as IEnumerable).OfType<ContribuicaoSubstituidaColetiva>();

                    FiltroHelper.SetDataSource(filtro);
                    FiltroHelper.FiltrarCampos();
                }
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Passes by default and checks anything only when CriticarPeriodoLancamentos is on. On
        /// each failure it points ControlToValidate at the failing box, so the message is tied to
        /// that field.
        /// </summary>
        private void contribuicoesCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.IsValid = true;

            if (RadarFolhaAppSettings.CriticarPeriodoLancamentos)
            {
                // An empty final period (MinValue) skips the order check. For example, a start of
                // month 5 with a final of month 3 of the same year fails here.
                if (finalPeriodoTextBox.MesAno != MesAno.MinValue && inicioPeriodoTextBox.MesAno > finalPeriodoTextBox.MesAno)
                {
                    e.IsValid = false;
                    contribuicoesCustomValidator.ControlToValidate = finalPeriodoTextBox;
                    e.ErrorMessage = String.Format("O final do período informado deve ser maior ou igual ao início do período.");
                }
                else
                {
                    // The start is checked before the final. An empty box is skipped, and the
                    // first failure breaks the loop, so only one message is reported.
                    var dataTextBoxes = new Tuple<DataTextBox, string>[]
                      {
                          new Tuple<DataTextBox, string>(inicioPeriodoTextBox, "início do período"),
                          new Tuple<DataTextBox, string>(finalPeriodoTextBox, "final do período")
                      };

                    foreach (var pair in dataTextBoxes)
                    {
                        if(pair.Item1.MesAno == MesAno.MinValue)
                            continue;

                        // A new record must lie within InicioMovimentacao..TerminoMovimentacao
                        // inclusive and be strictly after BloquearAte; a month equal to
                        // BloquearAte fails. An edited record is checked only against BloquearAte.
                        if (Editor.EmInclusao)
                        {
                            if (pair.Item1.MesAno < Editor.InicioMovimentacao)
                            {
                                e.IsValid = false;
                                contribuicoesCustomValidator.ControlToValidate = pair.Item1;
                                e.ErrorMessage =
                                    String.Format("O {0} deve ser maior ou igual ao campo \"Mês Inicial\" do período de movimentação do Radar Empresarial ({1}).",
                                                  pair.Item2,
                                                  Editor.InicioMovimentacao);

                                break;
                            }

                            if (pair.Item1.MesAno > Editor.TerminoMovimentacao)
                            {
                                e.IsValid = false;
                                contribuicoesCustomValidator.ControlToValidate = pair.Item1;
                                e.ErrorMessage =
                                    String.Format(
                                        "O {0} deve ser menor ou igual ao campo \"Mês Final\" do período de movimentação do Radar Empresarial ({1}).",
                                        pair.Item2, 
                                        Editor.TerminoMovimentacao);

                                break;
                            }

                            if (pair.Item1.MesAno <= Editor.BloquearAte)
                            {
                                e.IsValid = false;
                                contribuicoesCustomValidator.ControlToValidate = pair.Item1;
                                e.ErrorMessage =
                                    String.Format(
                                        "O {0} deve ser maior que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({1}).",
                                        pair.Item2,
                                        Editor.BloquearAte);

                                break;
                            }
                        }
                        else if (pair.Item1.MesAno <= Editor.BloquearAte)
                        {
                            e.IsValid = false;
                            contribuicoesCustomValidator.ControlToValidate = pair.Item1;
                            e.ErrorMessage =
                                String.Format(
                                    "Não é permitido alterar substituições com competência menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).",
                                    Editor.BloquearAte);

                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds only when there is no helper yet or the new result holds a different Empresa,
        /// so repeated calls for the same company keep the existing filter and form. The two period
        /// fields restrict by month/year; the type field gets a checkable box of
        /// TipoContribuicaoSubstituida values.
        /// </summary>
        public override void AdicionaCamposFiltro(AbreEmpresaResult empresa)
        {
            if ((FiltroHelper == null) ||
                (((AbreEmpresaResult)FiltroHelper.EmpresaAtual).Empresa != empresa.Empresa))
            {
                FiltroHelper = new FiltroHelper<ContribuicaoSubstituidaColetiva>("FiltroContribuicaoSubstituida", empresa);
                FiltroHelper.OnFiltrar += OnFiltrar<ContribuicaoSubstituidaColetiva>;

                FiltroHelper
                    .AdicionaCampo(x => x.InicioPeriodo).ComDescricao("Início Período: ").ParaFiltragem(TipoFiltro.Restringir).ComControl("csc_ini")
                    .DataTextBox(TipoDataTextBox.MesAno);

                FiltroHelper
                    .AdicionaCampo(x => x.FinalPeriodo).ComDescricao("Final Período: ").ParaFiltragem(TipoFiltro.Restringir).ComControl("csc_fim")
                    .DataTextBox(TipoDataTextBox.MesAno);

                FiltroHelper
                    .AdicionaCampo(x => x.TipoContribuicao).ComDescricao("Tipo:").ComControl("csc_tp")
                    .CheckableTextBox<TipoContribuicaoSubstituida>();

                FiltroForm = FiltroHelper.MontarForm("Filtro de Contribuições Substituídas Coletivas", RadarInstalacao.DiretorioAjuda, RadarInstance.Modulo + ".ContextHelp");
            }
        }

        /// <summary>
        /// Performs the same filter refresh as the end of AtualizaGrid but without reloading the
        /// grid. It does nothing until the filter has been built.
        /// </summary>
        public override void SetDataSourceFiltro()
        {
            if (FiltroHelper != null)
            {
                var filtro =
                    (Editor.DataSource as IEnumerable).OfType<ContribuicaoSubstituidaColetiva>();

                FiltroHelper.SetDataSource(filtro);
                FiltroHelper.FiltrarCampos();
            }
        }

        #endregion
    }
}
