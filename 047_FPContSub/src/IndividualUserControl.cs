/*
 * A WinForms user control that lists ContribuicaoSubstituida records in a grid and edits one at a
 * time in the panel below it, with values moved in both directions by formDataBinderIndividual. At
 * run time the constructor creates an IndividualRegistroEditor and connects the editor's show and
 * recover events to the binder. It also builds a filter form for the open company, and builds it
 * again whenever another company opens. On OK the form validators run, then the panel values are
 * copied into the edited record, the record is saved and the editor returns to inclusion mode.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Folha.Configurations;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Windows.Filtro;
using WK.Windows.Filtro.Enums;
using WK.Windows.Forms.Validators;
using WK.Windows.Forms;
using WK.Radar.Folha.Windows;

namespace FPContSub
{
    public class IndividualUserControl : CotnribuicoesBaseUserControl
    {
        WKSplitter splitterHorz;
        Label labelFuncionario;
        Label acaoLabel;
        FormDataBinder formDataBinderIndividual;
        FormValidator formValidatorIndividual;
        RequiredFieldValidator requiredFuncionarioValidator;
        Button okButton;
        Button cancelarButton;
        Panel panelIndividual;
        WK.Radar.Windows.FuncionarioTextBox funcionarioTextBox;
        WKGrid grid;
        Label labelDescricaoNome;
        WKGridColumn inicioPeriodoGridColumn;
        WKGridColumn finalPeriodoGridColumn;
        WKGridColumn tipoGridColumn;
        TipoContribuicaoSubstituidaComboBox tipoContribuicaoComboBox;
        Label label1;
        DataTextBox inicioPeriodoTextBox;
        Label periodoLabel;
        DataTextBox finalPeriodoTextBox;
        WKGridColumn codigoGridColumn;
        WKGridColumn funcionarioGridColumn;
        CustomValidator contribuicoesCustomValidator;
        Label aLabel;

        /// <summary>
        /// The single editor instance, which is returned by the Editor override and shared with the
        /// grid. It stays null in design mode because it is created only when DesignModeHelper.Nao
        /// is true.
        /// </summary>
        private readonly IndividualRegistroEditor editor;

        /// <summary>
        /// The filter helper is stored on the editor rather than on the control. It is null until
        /// AdicionaCamposFiltro first runs, and callers below check for that null.
        /// </summary>
        private FiltroHelper<ContribuicaoSubstituida> FiltroHelper
        {
            get { return editor.FiltroHelper; }
            set { editor.FiltroHelper = value; }
        }

        public IndividualUserControl()
        {
            InitializeComponent();

            // Everything in this block needs the running application; in the designer the
            // overridden properties that depend on editor return null.
            if (DesignModeHelper.Nao)
            {
                editor = new IndividualRegistroEditor();

                this.labelFuncionario.Text = Funcionario.DescricaoTela;
                // These handlers are attached before Editor.OnInclusao() runs at the end of the
                // constructor, so they are already in place for that call.
                this.Editor.MostraRegistros += this.OnMostraRegistros;
                this.Editor.RecuperaRegistros += this.OnRecuperaRegistros;
                this.grid.Editor = editor;
                this.grid.GridControl.ForcarLoadCellStyle = true;
                // The event covers companies opened later and is detached in Dispose; a company
                // that is already open is handled right away by the check that follows.
                RadarInstance.InicializouEmpresa += this.OnInicializouEmpresa;
                if (RadarInstance.TemEmpresaAberta) 
                    AdicionaCamposFiltro(RadarInstance.EmpresaAtual);

                this.labelFuncionario.Text = Funcionario.DescricaoTela.FirstCharToUpper() + ":";
                this.Editor.OnInclusao();
            }
        }

        /// <summary>
        /// Does nothing when no company is open. BuscaTodos reloads the editor's records between
        /// BeginUpdate and EndUpdate, so the grid redraws once. After that the filter is pointed at
        /// the new data if a filter exists.
        /// </summary>
        public void AtualizaGrid()
        {
            if (RadarInstance.TemEmpresaAberta)
            {
                this.Cursor = Cursors.WaitCursor;
                this.grid.GridControl.BeginUpdate();

                editor.BuscaTodos();
                grid.Reload();

                this.grid.GridControl.EndUpdate();

                if (FiltroHelper != null)
                {
                    SetDataSourceFiltro();
                }
                this.Cursor = Cursors.Arrow;
            }
        }

        public override ContribuicaoRegistroEditor Editor
        {
            get { return editor; }
        }

        public override Label AcaoLabel
        {
            get { return acaoLabel; }
        }

        public override Button AcceptButton
        {
            get { return okButton; }
        }

        public override Button CancelButton
        {
            get { return cancelarButton; }
        }

        public override Control DataParentControl
        {
            get { return panelIndividual; }
        }

        public override WKGrid Grid
        {
            get { return grid; }
        }

        /// <summary>
        /// Removes the handler added in the constructor, so opening a company no longer calls into
        /// a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grid = new WK.Windows.Forms.WKGrid();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.funcionarioGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.inicioPeriodoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.finalPeriodoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.splitterHorz = new WK.Windows.Forms.WKSplitter();
            this.labelFuncionario = new System.Windows.Forms.Label();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.formDataBinderIndividual = new WK.Windows.Forms.FormDataBinder();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.funcionarioTextBox = new WK.Radar.Windows.FuncionarioTextBox();
            this.labelDescricaoNome = new System.Windows.Forms.Label();
            this.tipoContribuicaoComboBox = new WK.Radar.Folha.Windows.TipoContribuicaoSubstituidaComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.inicioPeriodoTextBox = new WK.Windows.Forms.DataTextBox();
            this.periodoLabel = new System.Windows.Forms.Label();
            this.finalPeriodoTextBox = new WK.Windows.Forms.DataTextBox();
            this.aLabel = new System.Windows.Forms.Label();
            this.formValidatorIndividual = new WK.Windows.Forms.Validators.FormValidator();
            this.requiredFuncionarioValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.contribuicoesCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.panelIndividual = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panelIndividual.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.formDataBinderIndividual.SetBindActions(this.grid, WK.Windows.Forms.DataBindActions.AfterMostra);
            this.formDataBinderIndividual.SetBindFormat(this.grid, WK.Windows.Forms.DataBindFormat.Nao);
            this.formDataBinderIndividual.SetBindProperty(this.grid, null);
            this.grid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.funcionarioGridColumn,
            this.inicioPeriodoGridColumn,
            this.finalPeriodoGridColumn,
            this.tipoGridColumn});
            this.grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(952, 88);
            this.grid.TabIndex = 1;
            this.grid.TabStop = false;
            this.grid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.DefaultWidth = 80;
            this.codigoGridColumn.MappingName = null;
            this.codigoGridColumn.Text = "Código";
            // 
            // funcionarioGridColumn
            // 
            this.funcionarioGridColumn.DefaultWidth = 200;
            this.funcionarioGridColumn.MappingName = null;
            this.funcionarioGridColumn.Text = "Nome";
            // 
            // inicioPeriodoGridColumn
            // 
            this.inicioPeriodoGridColumn.DefaultWidth = 80;
            this.inicioPeriodoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.inicioPeriodoGridColumn.MappingName = "InicioPeriodo";
            this.inicioPeriodoGridColumn.Text = "Início";
            // 
            // finalPeriodoGridColumn
            // 
            this.finalPeriodoGridColumn.DefaultWidth = 80;
            this.finalPeriodoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.finalPeriodoGridColumn.MappingName = "FinalPeriodo";
            this.finalPeriodoGridColumn.Text = "Término";
            // 
            // tipoGridColumn
            // 
            this.tipoGridColumn.DefaultWidth = 300;
            this.tipoGridColumn.MappingName = "TipoContribuicao";
            this.tipoGridColumn.Text = "Tipo";
            // 
            // splitterHorz
            // 
            this.splitterHorz.Dock = System.Windows.Forms.DockStyle.Top;
            this.formDataBinderIndividual.SetBindActions(this.splitterHorz, WK.Windows.Forms.DataBindActions.AfterMostra);
            this.formDataBinderIndividual.SetBindFormat(this.splitterHorz, WK.Windows.Forms.DataBindFormat.Nao);
            this.formDataBinderIndividual.SetBindProperty(this.splitterHorz, null);
            this.splitterHorz.Location = new System.Drawing.Point(0, 88);
            this.splitterHorz.Name = "splitterHorz";
            this.splitterHorz.Size = new System.Drawing.Size(952, 3);
            this.splitterHorz.TabIndex = 3;
            this.splitterHorz.TabStop = false;
            // 
            // labelFuncionario
            // 
            this.labelFuncionario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.labelFuncionario.AutoSize = true;
            this.formDataBinderIndividual.SetBindActions(this.labelFuncionario, WK.Windows.Forms.DataBindActions.AfterMostra);
            this.formDataBinderIndividual.SetBindFormat(this.labelFuncionario, WK.Windows.Forms.DataBindFormat.Nao);
            this.formDataBinderIndividual.SetBindProperty(this.labelFuncionario, null);
            this.labelFuncionario.Location = new System.Drawing.Point(8, 37);
            this.labelFuncionario.Name = "labelFuncionario";
            this.labelFuncionario.Size = new System.Drawing.Size(0, 13);
            this.labelFuncionario.TabIndex = 1;
            // 
            // acaoLabel
            // 
            this.acaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.acaoLabel.AutoSize = true;
            this.formDataBinderIndividual.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.AfterMostra);
            this.formDataBinderIndividual.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.Nao);
            this.formDataBinderIndividual.SetBindProperty(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(8, 8);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(47, 13);
            this.acaoLabel.TabIndex = 0;
            this.acaoLabel.Text = "Inclusão";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinderIndividual.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.AfterMostra);
            this.formDataBinderIndividual.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.Nao);
            this.formDataBinderIndividual.SetBindProperty(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(790, 145);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 11;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinderIndividual.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.AfterMostra);
            this.formDataBinderIndividual.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.Nao);
            this.formDataBinderIndividual.SetBindProperty(this.cancelarButton, null);
            this.cancelarButton.Location = new System.Drawing.Point(870, 145);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 12;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // funcionarioTextBox
            // 
            this.funcionarioTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.funcionarioTextBox.FilialTextBox = null;
            this.funcionarioTextBox.DescricaoLabel = this.labelDescricaoNome;
            this.funcionarioTextBox.ExibirDemitidos = true;
            this.funcionarioTextBox.GeneroMasculino = true;
            this.formDataBinderIndividual.SetBindActions(this.funcionarioTextBox, WK.Windows.Forms.DataBindActions.AfterMostra | WK.Windows.Forms.DataBindActions.AfterRecupera | WK.Windows.Forms.DataBindActions.AfterInclusao);
            this.formDataBinderIndividual.SetBindFormat(this.funcionarioTextBox, WK.Windows.Forms.DataBindFormat.Nao);
            this.formDataBinderIndividual.SetBindProperty(this.funcionarioTextBox, "Codigo.IdFuncionario");
            this.funcionarioTextBox.Location = new System.Drawing.Point(104, 30);
            this.funcionarioTextBox.Name = "funcionarioTextBox";
            this.funcionarioTextBox.Size = new System.Drawing.Size(72, 20);
            this.funcionarioTextBox.TabIndex = 0;
            // 
            // labelDescricaoNome
            // 
            this.labelDescricaoNome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescricaoNome.ForeColor = System.Drawing.SystemColors.ControlText;
            this.formDataBinderIndividual.SetBindActions(this.labelDescricaoNome, WK.Windows.Forms.DataBindActions.AfterMostra);
            this.formDataBinderIndividual.SetBindFormat(this.labelDescricaoNome, WK.Windows.Forms.DataBindFormat.Nao);
            this.formDataBinderIndividual.SetBindProperty(this.labelDescricaoNome, null);
            this.labelDescricaoNome.Location = new System.Drawing.Point(182, 37);
            this.labelDescricaoNome.Name = "labelDescricaoNome";
            this.labelDescricaoNome.Size = new System.Drawing.Size(756, 13);
            this.labelDescricaoNome.TabIndex = 3;
            // 
            // tipoContribuicaoComboBox
            // 
            this.tipoContribuicaoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoContribuicaoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.tipoContribuicaoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoContribuicaoComboBox.Filtro = new string[0];
            this.tipoContribuicaoComboBox.FormattingEnabled = true;
            this.formDataBinderIndividual.SetBindActions(this.tipoContribuicaoComboBox, WK.Windows.Forms.DataBindActions.AfterMostra);
            this.formDataBinderIndividual.SetBindFormat(this.tipoContribuicaoComboBox, WK.Windows.Forms.DataBindFormat.Nao);
            this.formDataBinderIndividual.SetBindProperty(this.tipoContribuicaoComboBox, "TipoContribuicao");
            this.tipoContribuicaoComboBox.Location = new System.Drawing.Point(104, 83);
            this.tipoContribuicaoComboBox.Name = "tipoContribuicaoComboBox";
            this.tipoContribuicaoComboBox.Size = new System.Drawing.Size(380, 21);
            this.tipoContribuicaoComboBox.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.formDataBinderIndividual.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.AfterMostra);
            this.formDataBinderIndividual.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.Nao);
            this.formDataBinderIndividual.SetBindProperty(this.label1, null);
            this.label1.Location = new System.Drawing.Point(8, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Tipo:";
            // 
            // inicioPeriodoTextBox
            // 
            this.formDataBinderIndividual.SetBindActions(this.inicioPeriodoTextBox, WK.Windows.Forms.DataBindActions.AfterMostra);
            this.formDataBinderIndividual.SetBindFormat(this.inicioPeriodoTextBox, WK.Windows.Forms.DataBindFormat.Nao);
            this.formDataBinderIndividual.SetBindProperty(this.inicioPeriodoTextBox, "InicioPeriodo");
            this.inicioPeriodoTextBox.Location = new System.Drawing.Point(104, 56);
            this.inicioPeriodoTextBox.Name = "inicioPeriodoTextBox";
            this.inicioPeriodoTextBox.Size = new System.Drawing.Size(72, 20);
            this.inicioPeriodoTextBox.TabIndex = 6;
            this.inicioPeriodoTextBox.Text = "00/0000";
            this.inicioPeriodoTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
            // 
            // periodoLabel
            // 
            this.periodoLabel.AutoSize = true;
            this.formDataBinderIndividual.SetBindActions(this.periodoLabel, WK.Windows.Forms.DataBindActions.AfterMostra);
            this.formDataBinderIndividual.SetBindFormat(this.periodoLabel, WK.Windows.Forms.DataBindFormat.Nao);
            this.formDataBinderIndividual.SetBindProperty(this.periodoLabel, null);
            this.periodoLabel.Location = new System.Drawing.Point(8, 63);
            this.periodoLabel.Name = "periodoLabel";
            this.periodoLabel.Size = new System.Drawing.Size(72, 13);
            this.periodoLabel.TabIndex = 5;
            this.periodoLabel.Text = "Competência:";
            // 
            // finalPeriodoTextBox
            // 
            this.formDataBinderIndividual.SetBindActions(this.finalPeriodoTextBox, WK.Windows.Forms.DataBindActions.AfterMostra);
            this.formDataBinderIndividual.SetBindFormat(this.finalPeriodoTextBox, WK.Windows.Forms.DataBindFormat.Nao);
            this.formDataBinderIndividual.SetBindProperty(this.finalPeriodoTextBox, "FinalPeriodo");
            this.finalPeriodoTextBox.Location = new System.Drawing.Point(202, 56);
            this.finalPeriodoTextBox.Name = "finalPeriodoTextBox";
            this.finalPeriodoTextBox.Size = new System.Drawing.Size(72, 20);
            this.finalPeriodoTextBox.TabIndex = 7;
            this.finalPeriodoTextBox.Text = "00/0000";
            this.finalPeriodoTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
            // 
            // aLabel
            // 
            this.aLabel.AutoSize = true;
            this.formDataBinderIndividual.SetBindActions(this.aLabel, WK.Windows.Forms.DataBindActions.AfterMostra);
            this.formDataBinderIndividual.SetBindFormat(this.aLabel, WK.Windows.Forms.DataBindFormat.Nao);
            this.formDataBinderIndividual.SetBindProperty(this.aLabel, null);
            this.aLabel.Location = new System.Drawing.Point(183, 60);
            this.aLabel.Name = "aLabel";
            this.aLabel.Size = new System.Drawing.Size(13, 13);
            this.aLabel.TabIndex = 9;
            this.aLabel.Text = "a";
            // 
            // formValidatorIndividual
            // 
            this.formValidatorIndividual.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.requiredFuncionarioValidator,
            this.contribuicoesCustomValidator});
            // 
            // requiredFuncionarioValidator
            // 
            this.requiredFuncionarioValidator.ControlToValidate = this.funcionarioTextBox;
            this.requiredFuncionarioValidator.CustomMessage = false;
            this.requiredFuncionarioValidator.Enabled = true;
            this.requiredFuncionarioValidator.ErrorMessage = "O empregado deve ser informado.";
            // 
            // contribuicoesCustomValidator
            // 
            this.contribuicoesCustomValidator.ControlToValidate = null;
            this.contribuicoesCustomValidator.CustomMessage = false;
            this.contribuicoesCustomValidator.Enabled = true;
            this.contribuicoesCustomValidator.ErrorMessage = null;
            this.contribuicoesCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(contribuicoesCustomValidator_CustomValidation);
            // 
            // panelIndividual
            // 
            this.panelIndividual.AutoScroll = true;
            this.panelIndividual.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelIndividual.Controls.Add(this.tipoContribuicaoComboBox);
            this.panelIndividual.Controls.Add(this.label1);
            this.panelIndividual.Controls.Add(this.aLabel);
            this.panelIndividual.Controls.Add(this.labelDescricaoNome);
            this.panelIndividual.Controls.Add(this.labelFuncionario);
            this.panelIndividual.Controls.Add(this.acaoLabel);
            this.panelIndividual.Controls.Add(this.funcionarioTextBox);
            this.panelIndividual.Controls.Add(this.cancelarButton);
            this.panelIndividual.Controls.Add(this.okButton);
            this.panelIndividual.Controls.Add(this.inicioPeriodoTextBox);
            this.panelIndividual.Controls.Add(this.periodoLabel);
            this.panelIndividual.Controls.Add(this.finalPeriodoTextBox);
            this.panelIndividual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIndividual.Location = new System.Drawing.Point(0, 91);
            this.panelIndividual.MinimumSize = new System.Drawing.Size(790, 175);
            this.panelIndividual.Name = "panelIndividual";
            this.panelIndividual.Size = new System.Drawing.Size(952, 175);
            this.panelIndividual.TabIndex = 0;
            // 
            // IndividualUserControl
            // 
            this.formDataBinderIndividual.SetBindActions(this, WK.Windows.Forms.DataBindActions.AfterMostra);
            this.formDataBinderIndividual.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.Nao);
            this.formDataBinderIndividual.SetBindProperty(this, null);
            this.Controls.Add(this.panelIndividual);
            this.Controls.Add(this.splitterHorz);
            this.Controls.Add(this.grid);
            this.Name = "IndividualUserControl";
            this.Size = new System.Drawing.Size(952, 266);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panelIndividual.ResumeLayout(false);
            this.panelIndividual.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The filter is rebuilt first, and AdicionaCamposFiltro skips this for the same company.
        /// The grid reload then applies the filter data source.
        /// </summary>
        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            AdicionaCamposFiltro(e.Empresa);
            AtualizaGrid();
        }

        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            // Only the first record is used, so this handler expects e.Registros to hold at least
            // one entry.
            var contribuicaoSubstituida = e.Registros[0].Editado as ContribuicaoSubstituida;
            this.formDataBinderIndividual.Recupera(contribuicaoSubstituida);
        }

        /// <summary>
        /// After the binder fills the panel, inclusion mode puts focus on the employee box, but
        /// only when the host form is a DataForm.
        /// </summary>
        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            this.formDataBinderIndividual.Mostra(e.Registros);
            if (Editor.EmInclusao)
            {
                var form = FindForm() as DataForm;
                if (form != null)
                    form.SetFocusIn(this.funcionarioTextBox);
            }
        }

        /// <summary>
        /// When validation fails, nothing happens. Recupera raises the recover event that copies
        /// panel values into the record, Grava saves it, and OnInclusao resets for the next entry.
        /// The finally block restores the cursor even when saving throws.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (this.formValidatorIndividual.IsValid)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    this.Editor.Recupera();
                    Editor.Grava();
                    Editor.OnInclusao();
                }
                finally
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        private void cancelarButton_Click(object sender, EventArgs e)
        {
            // Cancel closes the whole application, not just this control.
            Application.Exit();
        }

        /// <summary>
        /// The code and name columns have no MappingName, so their text is written here from an
        /// employee lookup on sub.IdFuncionario. A failed lookup leaves the text empty. Records
        /// with a nonzero IdColetivo are drawn in green in every column.
        /// </summary>
        private void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            var sub = e.DataSource as ContribuicaoSubstituida;
            if (sub == null)
                return;
                
            if (sub.IdColetivo != 0)
                e.Style.TextColor = Color.Green;

            // The lookup runs for every cell of the row, including the mapped columns that do not
            // use it.
            var funcionario = Editor.FuncionarioBiz.LeSimplificado(sub.IdFuncionario);
            if (e.Column == codigoGridColumn)
                e.Style.Text = funcionario?.Codigo.ToString() ?? string.Empty;
            else if (e.Column == funcionarioGridColumn)
                e.Style.Text = funcionario?.Nome ?? string.Empty;
        }

        /// <summary>
        /// Returns early when the current helper already belongs to the same company, so reopening
        /// that company keeps the existing filter. Otherwise a new helper is created with three
        /// fields: start and end month/year as ranges and TipoContribuicao as a checkable list.
        /// FiltroForm is then replaced with the form built from them.
        /// </summary>
        public override void AdicionaCamposFiltro(AbreEmpresaResult empresa)
        {
            if (FiltroHelper != null && FiltroHelper.EmpresaAtual.Empresa == empresa.Empresa)
                return;

            FiltroHelper = new FiltroHelper<ContribuicaoSubstituida>("FiltroContribuicaoSubstituida", empresa);
            FiltroHelper.OnFiltrar += OnFiltrar;

            FiltroHelper.AdicionaCampo(x => x.InicioPeriodo).ComDescricao("Início Período: ").ParaFiltragem(TipoFiltro.Intervalo)
                .ComControl("csi_ini").DataTextBox(TipoDataTextBox.MesAno);

            FiltroHelper.AdicionaCampo(x => x.FinalPeriodo).ComDescricao("Final Período: ").ParaFiltragem(TipoFiltro.Intervalo)
                .ComControl("csi_fim").DataTextBox(TipoDataTextBox.MesAno);

            FiltroHelper.AdicionaCampo(x => x.TipoContribuicao).ComDescricao("Tipo:")
                .ComControl("csi_tp").CheckableTextBox<TipoContribuicaoSubstituida>();

            FiltroForm = FiltroHelper.MontarForm("Filtro de Contribuições Substituídas Individuais",
                RadarInstalacao.DiretorioAjuda, RadarInstance.Modulo + ".ContextHelp");
        }

        /// <summary>
        /// Passes the editor's current records to the filter, keeping only ContribuicaoSubstituida
        /// items, and then applies the filter fields again.
        /// </summary>
        public override void SetDataSourceFiltro()
        {
            if (FiltroHelper != null)
            {
                var filtro = (Editor.DataSource as System.Collections.IEnumerable).OfType<ContribuicaoSubstituida>();
                FiltroHelper.SetDataSource(filtro);
                FiltroHelper.FiltrarCampos();
            }
        }

        /// <summary>
        /// Starts as valid and checks nothing unless CriticarPeriodoLancamentos is set. The order
        /// check is skipped when the end box holds MesAno.MinValue. For example, a start month
        /// later than the end month fails, and the error is attached to the end box.
        /// </summary>
        private void contribuicoesCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.IsValid = true;

            if (RadarFolhaAppSettings.CriticarPeriodoLancamentos)
            {
                if (finalPeriodoTextBox.MesAno != MesAno.MinValue &&
                    inicioPeriodoTextBox.MesAno > finalPeriodoTextBox.MesAno)
                {
                    e.IsValid = false;
                    // ControlToValidate is reassigned on each failure so the message points at the
                    // offending box. Nothing resets it afterwards.
                    this.contribuicoesCustomValidator.ControlToValidate = finalPeriodoTextBox;
                    e.ErrorMessage = string.Format("O final do período informado deve ser maior ou igual ao início do período.");
                    return;
                }
                // Each pair holds a field and the phrase used in its messages. The start field is
                // checked before the end field, and the break reports only the first failure.
                var competencias =
                    new[]
                    {
                        new Tuple<DataTextBox, string>(inicioPeriodoTextBox, "início do período"),
                        new Tuple<DataTextBox, string>(finalPeriodoTextBox, "final do período")
                    };

                foreach (var competencia in competencias)
                {
                    if (competencia.Item1.MesAno != MesAno.MinValue)
                    {
                        // A new record must fall between InicioMovimentacao and
                        // TerminoMovimentacao, both inclusive. It must also be strictly later than
                        // BloquearAte, so a value equal to BloquearAte fails.
                        if (Editor.EmInclusao)
                        {
                            if (competencia.Item1.MesAno < Editor.InicioMovimentacao)
                            {
                                e.IsValid = false;
                                this.contribuicoesCustomValidator.ControlToValidate = competencia.Item1;

                                e.ErrorMessage = string.Format(
                                    "O {0} deve ser maior ou igual ao campo \"Mês Inicial\" do período de movimentação do Radar Empresarial ({1}).",
                                    competencia.Item2, Editor.InicioMovimentacao);
                                break;
                            }

                            if (competencia.Item1.MesAno > Editor.TerminoMovimentacao)
                            {
                                e.IsValid = false;
                                this.contribuicoesCustomValidator.ControlToValidate = competencia.Item1;

                                e.ErrorMessage = string.Format(
                                    "O {0} deve ser menor ou igual ao campo \"Mês Final\" do período de movimentação do Radar Empresarial ({1}).",
                                    competencia.Item2, Editor.TerminoMovimentacao);
                                break;
                            }

                            if (competencia.Item1.MesAno <= Editor.BloquearAte)
                            {
                                e.IsValid = false;
                                this.contribuicoesCustomValidator.ControlToValidate = competencia.Item1;

                                e.ErrorMessage = string.Format(
                                    "O {0} deve ser maior que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({1}).",
                                    competencia.Item2, Editor.BloquearAte);
                                break;
                            }
                        }
                        else if (competencia.Item1.MesAno <= Editor.BloquearAte)
                        {
                            // When an existing record is being edited, only the lock month applies
                            // and the movement range is not checked.
                            e.IsValid = false;
                            this.contribuicoesCustomValidator.ControlToValidate = competencia.Item1;

                            e.ErrorMessage = string.Format("Não é permitido alterar substituições " +
                                "com competência menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).",
                                Editor.BloquearAte);
                            break;
                        }
                    }
                }
            }
        }
    }
}
