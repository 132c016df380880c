/*
 * Edits either Atestado or Exame records in one control, chosen by the Type given to the
 * constructor: a grid on top lists the records and the panel below edits one of them. The
 * constructor builds an AtestadoRegistroEditor, shows or hides the exam-only fields and switches
 * their data bindings to match, and binds the grid to the editor's DataSource. The editor's events
 * move data between the form and the record: MostraRegistros fills the controls, RecuperaRegistros
 * reads them back, and RegistrosGravados puts the saved record into the grid list and the filter.
 * A FiltroHelper for the chosen type is built once a company is open, and each filter run replaces
 * the editor's DataSource with the filtered records.
 */
namespace FPAtestados
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using WK;
    using WK.Radar;
    using WK.Radar.Folha.Windows;
    using WK.Radar.Objetos;
    using WK.Windows.Filtro;
    using Syncfusion.Windows.Forms.Grid;
    using WK.Windows.Filtro.Campos;
    using WK.Windows.Filtro.Enums;
    using WK.Windows.Filtro.Objetos;
    using WK.Windows.Forms;
    using WK.Windows.Forms.Validators;

    /// <summary>
    /// User control para o cadastro de atestados e exames cartas/atestados.
    /// </summary>
    public class AtestadoUserControl : DataUserControl
    {
        private Panel panelAtestado;
        /// <summary>
        /// Created only outside design mode, so it stays null in the designer; Dispose relies on
        /// that to skip the runtime cleanup.
        /// </summary>
        private AtestadoRegistroEditor editor;
        private FormValidator formValidatorAtestado;
        /// <summary>
        /// Copies values between controls and the record properties named through SetBindProperty;
        /// a null property name leaves the control out of both showing and reading.
        /// </summary>
        private FormDataBinder formDataBinderAtestados;
        /// <summary>
        /// Container de objetos.
        /// </summary>
        private Container components = null;
        private WKTextBox codigoTextBox;
        private Label label1;
        private Label acaoLabel;
        private Button cancelarButton;
        private WKGridColumn codigoGridColumn;
        private WKGridColumn tipoGridColumn;
        private WKGridColumn cargosGridColumn;
        private WKGridColumn validadeGridColumn;
        private Panel panel1;
        /// <summary>
        /// Grid dos atestados.
        /// </summary>
        public WKGrid wkGrid;
        private WKSplitter wkSplitter;
        /// <summary>
        /// Checks several controls in turn, moving ControlToValidate to whichever control the
        /// current check is about.
        /// </summary>
        private CustomValidator atestadosCustomValidator;
        private Panel atestadoPanel;
        /// <summary>
        /// Together with anosTextBox this holds the validity split into years and months;
        /// OnRecuperaRegistros stores the total in months.
        /// </summary>
        private WKValorTextBox mesesTextBox;
        private WKValorTextBox anosTextBox;
        private Label descricaoCargoLabel;
        private TipoAtestadoComboBox tipoAtestadoComboBox;
        private Label label6;
        private Label label2;
        private Label label5;
        private Label label4;
        private Label label3;
        private WK.Radar.Windows.CargoTextBoxSelecaoMultipla cargosTextBox;
        private WKTextBox descricaoTextBox;
        private Label descricaoLabel;
        private WKGridColumn obrigatorioGridColumn;
        private WKGridColumn toxicologicoGridColumn;
        private WKGridColumn descricaoGridColumn;
        private NumericValidator mesesNumericValidator;
        private WKTextBox finalidadeTextBox;
        private Label finalidadeLabel;
        private Button okButton;
        /// <summary>
        /// Only the helper matching Editor.RegistroType is ever created; the other stays null,
        /// which AtualizaRegistroFiltro checks for.
        /// </summary>
        private FiltroHelper<Atestado> filtroHelperAtestado;
        private FiltroHelper<Exame> filtroHelperExame;
        private Label anosLabel;
        private WKValorTextBox idadeTextBox;
        private CheckBox obrigatorioCheckBox;
        private CheckBox toxicologicoCheckBox;
        /// <summary>
        /// Set by CriaFiltro and returned by GetFiltroForm; null until a company is open.
        /// </summary>
        private Form filtroForm;

        /// <summary>
        /// Inicializa uma instância da classe AtestadoUserControl.
        /// </summary>
		/// <param name="tipo">Tipo do user control.</param>
        public AtestadoUserControl(Type tipo)
        {
            // Must run first, because the rest of the constructor changes controls that
            // InitializeComponent creates.
            this.InitializeComponent();

            // Runtime setup happens only when DesignModeHelper.Nao is true, so the designer never
            // builds an editor or subscribes to RadarInstance.
            if (DesignModeHelper.Nao)
            {
                this.editor = new AtestadoRegistroEditor(tipo);
                this.Editor.RegistrosGravados += this.OnRegistrosGravados;
                this.Editor.MostraRegistros += this.OnMostraRegistros;
                this.Editor.RecuperaRegistros += this.OnRecuperaRegistros;

                // For atestados the exam-only fields are hidden and unbound, so the binder neither
                // fills nor reads them, and their grid columns are hidden.
                if (tipo == typeof(Atestado))
                {
                    // Moves the shared panel up to y=64, over the hidden description (y=67) and
                    // purpose (y=91) fields.
                    this.atestadoPanel.Location = new Point(0, 64);

                    this.descricaoTextBox.Hide();
                    this.descricaoLabel.Hide();
                    this.formDataBinderAtestados.SetBindProperty(this.descricaoTextBox, null);

                    this.finalidadeTextBox.Hide();
                    this.finalidadeLabel.Hide();
                    this.formDataBinderAtestados.SetBindProperty(this.finalidadeTextBox, null);

                    this.obrigatorioCheckBox.Hide();
                    this.toxicologicoCheckBox.Hide();
                    this.idadeTextBox.Hide();
                    this.anosLabel.Hide();

                    this.formDataBinderAtestados.SetBindProperty(this.obrigatorioCheckBox, null);
                    this.formDataBinderAtestados.SetBindProperty(this.idadeTextBox, null);
                    this.formDataBinderAtestados.SetBindProperty(this.toxicologicoCheckBox, null);

                    this.wkGrid.GridControl.MostraColuna(this.descricaoGridColumn, false);
                    this.wkGrid.GridControl.MostraColuna(this.obrigatorioGridColumn, false);
                    this.wkGrid.GridControl.MostraColuna(this.toxicologicoGridColumn, false);
                }
                else
                {
                    // For exams the panel sits at y=117, below the purpose box, which ends at
                    // 91+20=111.
                    this.atestadoPanel.Location = new Point(0, 117);

                    this.descricaoLabel.Show();
                    this.descricaoTextBox.Show();
                    this.wkGrid.GridControl.MostraColuna(this.descricaoGridColumn, true);
                    // Binds the exam-only controls to the properties they edit, replacing the null
                    // bindings set by InitializeComponent.
                    this.formDataBinderAtestados.SetBindProperty(this.descricaoTextBox, "Descricao");

                    this.finalidadeLabel.Show();
                    this.finalidadeTextBox.Show();
                    this.formDataBinderAtestados.SetBindProperty(this.finalidadeTextBox, "Finalidade");

                    this.obrigatorioCheckBox.Show();
                    this.toxicologicoCheckBox.Show();
                    this.wkGrid.GridControl.MostraColuna(this.obrigatorioGridColumn, true);
                    this.wkGrid.GridControl.MostraColuna(this.toxicologicoGridColumn, true);
                    this.idadeTextBox.Show();
                    this.anosLabel.Show();

                    this.formDataBinderAtestados.SetBindProperty(this.obrigatorioCheckBox, "Obrigatorio");
                    this.formDataBinderAtestados.SetBindProperty(this.idadeTextBox, "IdadeObrigatorio");
                    this.formDataBinderAtestados.SetBindProperty(this.toxicologicoCheckBox, "Toxicologico");
                }

                // The grid is given both the editor and its current DataSource before the first
                // Reload.
                this.wkGrid.Editor = this.Editor;
                this.wkGrid.DataSource = this.Editor.DataSource;
                this.wkGrid.Reload();

                // Se a empresa estiver aberta, deve ser chamado o evento OnInicializaEmpresa
                if (RadarInstance.EmpresaAtual != null)
                {
                    this.CriaFiltro(RadarInstance.EmpresaAtual);
                    this.FiltraDataSource();
                }

                // This subscription to a static event is removed in Dispose, under the same
                // editor-not-null check.
                RadarInstance.InicializouEmpresa += this.OnInicializouEmpresa;
            }
        }

        /// <summary>
        /// Evento chamado quando a empresa foi inicializada com sucesso.
        /// </summary>
        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // Runs whenever a company finishes opening: it builds the filter if needed, reapplies
            // it, then rebinds the grid to the DataSource the editor now holds.
            this.CriaFiltro(e.Empresa);
            this.FiltraDataSource();

            this.wkGrid.DataSource = this.Editor.DataSource;
            this.wkGrid.Reload();
        }

        /// <summary>
        /// Loads the editor's current records into the helper for the active type and reapplies the
        /// filter fields; OfType drops any item that is not of that type. CriaFiltro must have run
        /// first, or the helper is null.
        /// </summary>
        private void FiltraDataSource()
        {
            if (this.Editor.RegistroType == typeof(Exame))
            {
                this.filtroHelperExame.SetDataSource((this.Editor.DataSource as System.Collections.IEnumerable).OfType<Exame>());
                this.filtroHelperExame.FiltrarCampos();
            }
            else
            {
                this.filtroHelperAtestado.SetDataSource((this.Editor.DataSource as System.Collections.IEnumerable).OfType<Atestado>());
                this.filtroHelperAtestado.FiltrarCampos();
            }
        }

        /// <summary>
        /// Obtém os códigos de atestados filtrados.
        /// </summary>
		/// <returns>Códigos de atestados.</returns>
        public ushort[] GetCodigosFiltrados()
        {
            // Reapplies the current filter and projects the codes of the records that pass, for
            // example [3, 7] when only codes 3 and 7 match.
            var atestados = this.Editor.RegistroType == typeof(Exame) ? this.filtroHelperExame.FiltrarCampos() : this.filtroHelperAtestado.FiltrarCampos();

            return atestados.Select(x => x.Codigo).ToArray();
        }

        /// <summary>
        /// Obtém o editor de registro dos atestados.
        /// </summary>
        public AtestadoRegistroEditor Editor
        {
            get
            {
                return this.editor;
            }
        }

        /// <summary>
        /// Obtém o acao label dos atestados.
        /// </summary>
        public Label AcaoLabel
        {
            get
            {
                return this.acaoLabel;
            }
        }

        /// <summary>
        /// Obtém o botão de ok dos atestados.
        /// </summary>
        public Button AcceptButton
        {
            get
            {
                return this.okButton;
            }
        }

        /// <summary>
        /// Obtém o botão de cancelar dos atestados.
        /// </summary>
        public Button CancelButton
        {
            get
            {
                return this.cancelarButton;
            }
        }

        /// <summary>
        /// Obtém o painel de dados dos atestados.
        /// </summary>
        public Panel DataPanel
        {
            get
            {
                return this.panelAtestado;
            }
        }

        /// <summary>
        /// Limpa os recursos que estão sendo usados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The handler is detached from the static RadarInstance event before the editor is
            // disposed, so the event no longer calls into a disposed control.
            if (disposing && this.editor != null)
            {
                RadarInstance.InicializouEmpresa -= this.OnInicializouEmpresa;
                this.editor.Dispose();
            }

            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer
        /// <summary>
        /// Método necessário para suporte do designer - não use o editor de código para modificar 
        /// os conteúdos deste método.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelAtestado = new System.Windows.Forms.Panel();
            this.finalidadeTextBox = new WK.Windows.Forms.WKTextBox();
            this.finalidadeLabel = new System.Windows.Forms.Label();
            this.descricaoTextBox = new WK.Windows.Forms.WKTextBox();
            this.descricaoLabel = new System.Windows.Forms.Label();
            this.atestadoPanel = new System.Windows.Forms.Panel();
            this.toxicologicoCheckBox = new System.Windows.Forms.CheckBox();
            this.anosLabel = new System.Windows.Forms.Label();
            this.idadeTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.obrigatorioCheckBox = new System.Windows.Forms.CheckBox();
            this.anosTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.mesesTextBox = new WK.Windows.Forms.WKValorTextBox();
            this.descricaoCargoLabel = new System.Windows.Forms.Label();
            this.tipoAtestadoComboBox = new WK.Radar.Folha.Windows.TipoAtestadoComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cargosTextBox = new WK.Radar.Windows.CargoTextBoxSelecaoMultipla();
            this.codigoTextBox = new WK.Windows.Forms.WKTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.cargosGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.validadeGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.formValidatorAtestado = new WK.Windows.Forms.Validators.FormValidator();
            this.atestadosCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.mesesNumericValidator = new WK.Windows.Forms.Validators.NumericValidator();
            this.formDataBinderAtestados = new WK.Windows.Forms.FormDataBinder();
            this.wkGrid = new WK.Windows.Forms.WKGrid();
            this.descricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.obrigatorioGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.toxicologicoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.wkSplitter = new WK.Windows.Forms.WKSplitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelAtestado.SuspendLayout();
            this.atestadoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAtestado
            // 
            this.panelAtestado.AutoScroll = true;
            this.panelAtestado.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelAtestado.Controls.Add(this.finalidadeTextBox);
            this.panelAtestado.Controls.Add(this.finalidadeLabel);
            this.panelAtestado.Controls.Add(this.descricaoTextBox);
            this.panelAtestado.Controls.Add(this.descricaoLabel);
            this.panelAtestado.Controls.Add(this.atestadoPanel);
            this.panelAtestado.Controls.Add(this.codigoTextBox);
            this.panelAtestado.Controls.Add(this.label1);
            this.panelAtestado.Controls.Add(this.acaoLabel);
            this.panelAtestado.Controls.Add(this.cancelarButton);
            this.panelAtestado.Controls.Add(this.okButton);
            this.panelAtestado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAtestado.Location = new System.Drawing.Point(0, 99);
            this.panelAtestado.Name = "panelAtestado";
            this.panelAtestado.Size = new System.Drawing.Size(588, 301);
            this.panelAtestado.TabIndex = 0;
            // 
            // finalidadeTextBox
            // 
            this.finalidadeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinderAtestados.SetBindActions(this.finalidadeTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.finalidadeTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.finalidadeTextBox, null);
            this.finalidadeTextBox.Location = new System.Drawing.Point(97, 91);
            this.finalidadeTextBox.MaxLength = 800;
            this.finalidadeTextBox.Name = "finalidadeTextBox";
            this.finalidadeTextBox.Size = new System.Drawing.Size(477, 20);
            this.finalidadeTextBox.TabIndex = 7;
            // 
            // finalidadeLabel
            // 
            this.finalidadeLabel.AutoSize = true;
            this.formDataBinderAtestados.SetBindActions(this.finalidadeLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.finalidadeLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.finalidadeLabel, null);
            this.finalidadeLabel.Location = new System.Drawing.Point(7, 99);
            this.finalidadeLabel.Name = "finalidadeLabel";
            this.finalidadeLabel.Size = new System.Drawing.Size(58, 13);
            this.finalidadeLabel.TabIndex = 6;
            this.finalidadeLabel.Text = "Finalidade:";
            // 
            // descricaoTextBox
            // 
            this.descricaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinderAtestados.SetBindActions(this.descricaoTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.descricaoTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.descricaoTextBox, null);
            this.descricaoTextBox.Location = new System.Drawing.Point(97, 67);
            this.descricaoTextBox.MaxLength = 255;
            this.descricaoTextBox.Name = "descricaoTextBox";
            this.descricaoTextBox.Size = new System.Drawing.Size(477, 20);
            this.descricaoTextBox.TabIndex = 5;
            // 
            // descricaoLabel
            // 
            this.descricaoLabel.AutoSize = true;
            this.formDataBinderAtestados.SetBindActions(this.descricaoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.descricaoLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.descricaoLabel, null);
            this.descricaoLabel.Location = new System.Drawing.Point(7, 73);
            this.descricaoLabel.Name = "descricaoLabel";
            this.descricaoLabel.Size = new System.Drawing.Size(58, 13);
            this.descricaoLabel.TabIndex = 4;
            this.descricaoLabel.Text = "Descrição:";
            // 
            // atestadoPanel
            // 
            this.atestadoPanel.Controls.Add(this.toxicologicoCheckBox);
            this.atestadoPanel.Controls.Add(this.anosLabel);
            this.atestadoPanel.Controls.Add(this.idadeTextBox);
            this.atestadoPanel.Controls.Add(this.obrigatorioCheckBox);
            this.atestadoPanel.Controls.Add(this.anosTextBox);
            this.atestadoPanel.Controls.Add(this.mesesTextBox);
            this.atestadoPanel.Controls.Add(this.descricaoCargoLabel);
            this.atestadoPanel.Controls.Add(this.tipoAtestadoComboBox);
            this.atestadoPanel.Controls.Add(this.label6);
            this.atestadoPanel.Controls.Add(this.label2);
            this.atestadoPanel.Controls.Add(this.label5);
            this.atestadoPanel.Controls.Add(this.label4);
            this.atestadoPanel.Controls.Add(this.label3);
            this.atestadoPanel.Controls.Add(this.cargosTextBox);
            this.atestadoPanel.Location = new System.Drawing.Point(1, 117);
            this.atestadoPanel.Name = "atestadoPanel";
            this.atestadoPanel.Size = new System.Drawing.Size(570, 135);
            this.atestadoPanel.TabIndex = 8;
            // 
            // toxicologicoCheckBox
            // 
            this.toxicologicoCheckBox.AutoSize = true;
            this.formDataBinderAtestados.SetBindActions(this.toxicologicoCheckBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.toxicologicoCheckBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.toxicologicoCheckBox, null);
            this.toxicologicoCheckBox.Location = new System.Drawing.Point(8, 85);
            this.toxicologicoCheckBox.Name = "toxicologicoCheckBox";
            this.toxicologicoCheckBox.Size = new System.Drawing.Size(117, 17);
            this.toxicologicoCheckBox.TabIndex = 19;
            this.toxicologicoCheckBox.Text = "Exame toxicológico";
            this.toxicologicoCheckBox.UseVisualStyleBackColor = true;
            // 
            // anosLabel
            // 
            this.anosLabel.AutoSize = true;
            this.formDataBinderAtestados.SetBindActions(this.anosLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.anosLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.anosLabel, null);
            this.anosLabel.Location = new System.Drawing.Point(252, 110);
            this.anosLabel.Name = "anosLabel";
            this.anosLabel.Size = new System.Drawing.Size(30, 13);
            this.anosLabel.TabIndex = 22;
            this.anosLabel.Text = "anos";
            // 
            // idadeTextBox
            // 
            this.formDataBinderAtestados.SetBindActions(this.idadeTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.idadeTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.idadeTextBox, null);
            this.idadeTextBox.CasasDecimais = ((byte)(0));
            this.idadeTextBox.Enabled = false;
            this.idadeTextBox.Location = new System.Drawing.Point(218, 106);
            this.idadeTextBox.MaximoInteiros = 2;
            this.idadeTextBox.Name = "idadeTextBox";
            this.idadeTextBox.Size = new System.Drawing.Size(28, 20);
            this.idadeTextBox.TabIndex = 21;
            this.idadeTextBox.Text = "0";
            this.idadeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // obrigatorioCheckBox
            // 
            this.obrigatorioCheckBox.AutoSize = true;
            this.formDataBinderAtestados.SetBindActions(this.obrigatorioCheckBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.obrigatorioCheckBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.obrigatorioCheckBox, null);
            this.obrigatorioCheckBox.Location = new System.Drawing.Point(8, 109);
            this.obrigatorioCheckBox.Name = "obrigatorioCheckBox";
            this.obrigatorioCheckBox.Size = new System.Drawing.Size(204, 17);
            this.obrigatorioCheckBox.TabIndex = 20;
            this.obrigatorioCheckBox.Text = "Exame obrigatório a partir da idade de";
            this.obrigatorioCheckBox.UseVisualStyleBackColor = true;
            this.obrigatorioCheckBox.CheckedChanged += new System.EventHandler(this.obrigatorioCheckBox_CheckedChanged);
            // 
            // anosTextBox
            // 
            this.formDataBinderAtestados.SetBindActions(this.anosTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.anosTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.anosTextBox, null);
            this.anosTextBox.CasasDecimais = ((byte)(0));
            this.anosTextBox.Location = new System.Drawing.Point(97, 57);
            this.anosTextBox.MaximoInteiros = 2;
            this.anosTextBox.Name = "anosTextBox";
            this.anosTextBox.Size = new System.Drawing.Size(28, 20);
            this.anosTextBox.TabIndex = 15;
            this.anosTextBox.Text = "0";
            this.anosTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mesesTextBox
            // 
            this.formDataBinderAtestados.SetBindActions(this.mesesTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.mesesTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.mesesTextBox, "");
            this.mesesTextBox.CasasDecimais = ((byte)(0));
            this.mesesTextBox.Location = new System.Drawing.Point(178, 57);
            this.mesesTextBox.MaximoInteiros = 2;
            this.mesesTextBox.MaxLength = 2;
            this.mesesTextBox.Name = "mesesTextBox";
            this.mesesTextBox.Size = new System.Drawing.Size(28, 20);
            this.mesesTextBox.TabIndex = 17;
            this.mesesTextBox.Text = "0";
            this.mesesTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // descricaoCargoLabel
            // 
            this.descricaoCargoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinderAtestados.SetBindActions(this.descricaoCargoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.descricaoCargoLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.descricaoCargoLabel, null);
            this.descricaoCargoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descricaoCargoLabel.Location = new System.Drawing.Point(178, 36);
            this.descricaoCargoLabel.Name = "descricaoCargoLabel";
            this.descricaoCargoLabel.Size = new System.Drawing.Size(378, 13);
            this.descricaoCargoLabel.TabIndex = 13;
            // 
            // tipoAtestadoComboBox
            // 
            this.tipoAtestadoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoAtestadoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinderAtestados.SetBindActions(this.tipoAtestadoComboBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.tipoAtestadoComboBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.tipoAtestadoComboBox, "TipoAtestado");
            this.tipoAtestadoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoAtestadoComboBox.Filtro = new string[0];
            this.tipoAtestadoComboBox.FormattingEnabled = true;
            this.tipoAtestadoComboBox.Location = new System.Drawing.Point(97, 4);
            this.tipoAtestadoComboBox.Name = "tipoAtestadoComboBox";
            this.tipoAtestadoComboBox.Size = new System.Drawing.Size(163, 21);
            this.tipoAtestadoComboBox.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.formDataBinderAtestados.SetBindActions(this.label6, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.label6, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.label6, null);
            this.label6.Location = new System.Drawing.Point(212, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "meses";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.formDataBinderAtestados.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.label2, null);
            this.label2.Location = new System.Drawing.Point(131, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "anos e";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.formDataBinderAtestados.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.label5, null);
            this.label5.Location = new System.Drawing.Point(6, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Validade:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.formDataBinderAtestados.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.label4, null);
            this.label4.Location = new System.Drawing.Point(6, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Cargos:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.formDataBinderAtestados.SetBindActions(this.label3, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.label3, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.label3, null);
            this.label3.Location = new System.Drawing.Point(5, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Tipo atestado:";
            // 
            // cargosTextBox
            // 
            this.formDataBinderAtestados.SetBindActions(this.cargosTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.cargosTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.cargosTextBox, null);
            this.cargosTextBox.DescricaoLabel = this.descricaoCargoLabel;
            this.cargosTextBox.GeneroMasculino = true;
            this.cargosTextBox.Location = new System.Drawing.Point(97, 31);
            this.cargosTextBox.Name = "cargosTextBox";
            this.cargosTextBox.Size = new System.Drawing.Size(75, 20);
            this.cargosTextBox.TabIndex = 12;
            this.cargosTextBox.TemBotaoF4 = true;
            this.cargosTextBox.ZeroComoTodos = true;
            // 
            // codigoTextBox
            // 
            this.formDataBinderAtestados.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.codigoTextBox, "Codigo");
            this.codigoTextBox.Location = new System.Drawing.Point(97, 41);
            this.codigoTextBox.MaxLength = 4;
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.Numerico = true;
            this.codigoTextBox.Size = new System.Drawing.Size(51, 20);
            this.codigoTextBox.TabIndex = 3;
            this.codigoTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.codigoTextBox_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.formDataBinderAtestados.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.label1, null);
            this.label1.Location = new System.Drawing.Point(6, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Código:";
            // 
            // acaoLabel
            // 
            this.formDataBinderAtestados.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(6, 15);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(248, 16);
            this.acaoLabel.TabIndex = 1;
            this.acaoLabel.Text = "Inclusão";
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinderAtestados.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.cancelarButton, null);
            this.cancelarButton.CausesValidation = false;
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(497, 267);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 24;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinderAtestados.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(416, 267);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 23;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.DefaultWidth = 50;
            this.codigoGridColumn.MappingName = "Codigo";
            this.codigoGridColumn.Text = "Código";
            // 
            // tipoGridColumn
            // 
            this.tipoGridColumn.DefaultWidth = 120;
            this.tipoGridColumn.MappingName = null;
            this.tipoGridColumn.Text = "Tipo";
            // 
            // cargosGridColumn
            // 
            this.cargosGridColumn.DefaultWidth = 220;
            this.cargosGridColumn.MappingName = null;
            this.cargosGridColumn.Text = "Cargos";
            // 
            // validadeGridColumn
            // 
            this.validadeGridColumn.DefaultWidth = 125;
            this.validadeGridColumn.MappingName = "ValidadeExtenso";
            this.validadeGridColumn.Text = "Validade";
            // 
            // formValidatorAtestado
            // 
            this.formValidatorAtestado.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.atestadosCustomValidator,
            this.mesesNumericValidator});
            // 
            // atestadosCustomValidator
            // 
            this.atestadosCustomValidator.ControlToValidate = null;
            this.atestadosCustomValidator.CustomMessage = false;
            this.atestadosCustomValidator.Enabled = true;
            this.atestadosCustomValidator.ErrorMessage = null;
            this.atestadosCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.atestadosCustomValidator_CustomValidation);
            // 
            // mesesNumericValidator
            // 
            this.mesesNumericValidator.ControlToValidate = this.mesesTextBox;
            this.mesesNumericValidator.CustomMessage = false;
            this.mesesNumericValidator.Enabled = true;
            this.mesesNumericValidator.ErrorMessage = "A quantidade de meses informada deve ser entre 1 e 11.";
            this.mesesNumericValidator.MaxValue = "11";
            this.mesesNumericValidator.MinValue = "0";
            this.mesesNumericValidator.NumericDataType = WK.Windows.Forms.Validators.NumericDataType.Integer;
            // 
            // wkGrid
            // 
            this.formDataBinderAtestados.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.wkGrid, null);
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.tipoGridColumn,
            this.descricaoGridColumn,
            this.cargosGridColumn,
            this.validadeGridColumn,
            this.obrigatorioGridColumn,
            this.toxicologicoGridColumn});
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wkGrid.Location = new System.Drawing.Point(0, 0);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(588, 96);
            this.wkGrid.TabIndex = 0;
            this.wkGrid.TabStop = false;
            this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
            // 
            // descricaoGridColumn
            // 
            this.descricaoGridColumn.DefaultVisible = false;
            this.descricaoGridColumn.DefaultWidth = 330;
            this.descricaoGridColumn.MappingName = "Descricao";
            this.descricaoGridColumn.Text = "Descrição";
            // 
            // obrigatorioGridColumn
            // 
            this.obrigatorioGridColumn.DefaultVisible = false;
            this.obrigatorioGridColumn.DefaultWidth = 80;
            this.obrigatorioGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.obrigatorioGridColumn.MappingName = "Obrigatorio";
            this.obrigatorioGridColumn.Text = "Obrigatório";
            // 
            // toxicologicoGridColumn
            // 
            this.toxicologicoGridColumn.DefaultVisible = false;
            this.toxicologicoGridColumn.DefaultWidth = 80;
            this.toxicologicoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.toxicologicoGridColumn.MappingName = "Toxicologico";
            this.toxicologicoGridColumn.Text = "Toxicológico";
            // 
            // wkSplitter
            // 
            this.formDataBinderAtestados.SetBindActions(this.wkSplitter, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this.wkSplitter, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this.wkSplitter, null);
            this.wkSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkSplitter.Location = new System.Drawing.Point(0, 96);
            this.wkSplitter.Name = "wkSplitter";
            this.wkSplitter.Size = new System.Drawing.Size(588, 3);
            this.wkSplitter.TabIndex = 1;
            this.wkSplitter.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.wkGrid);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(588, 96);
            this.panel1.TabIndex = 18;
            // 
            // AtestadoUserControl
            // 
            this.formDataBinderAtestados.SetBindActions(this, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinderAtestados.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinderAtestados.SetBindProperty(this, null);
            this.Controls.Add(this.panelAtestado);
            this.Controls.Add(this.wkSplitter);
            this.Controls.Add(this.panel1);
            this.Name = "AtestadoUserControl";
            this.Size = new System.Drawing.Size(588, 400);
            this.panelAtestado.ResumeLayout(false);
            this.panelAtestado.PerformLayout();
            this.atestadoPanel.ResumeLayout(false);
            this.atestadoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Reads the form into the record being edited. The binder fills the bound properties, and
        /// then only the first record gets the cargos and validity, which are not bound.
        /// </summary>
        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            this.formDataBinderAtestados.Recupera(e.Registros);

            var atestado = e.Registros[0].Editado as Atestado;

            // The cargo list is cleared before the current selection is added, so cargos the user
            // removed are not kept.
            atestado.LimpaCargos();
            atestado.AdicionaCargos(this.cargosTextBox.ItensSelecionados.Select(item => item.Id).ToArray());

            // The validity is stored in months: 2 years and 3 months gives 2*12+3 = 27.
            atestado.Validade = (ushort)((this.anosTextBox.Valor * 12) + this.mesesTextBox.Valor);
        }

        /// <summary>
        /// Fills the form from the first record: the bound fields through the binder, then the
        /// cargo selection and the years and months, which are set by hand.
        /// </summary>
        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            this.formDataBinderAtestados.Mostra(e.Registros);

            var atestado = e.Registros[0].Editado as Atestado;

            // When inserting, the suggested new code replaces whatever the binder showed, and the
            // code box gets focus.
            if (this.Editor.EmInclusao)
            {
                this.codigoTextBox.Text = this.Editor.AtestadosBiz.SugereNovoCodigo();
                this.codigoTextBox.Focus();
            }

            List<Cargo> cargos = new List<Cargo>();
            // Each stored cargo code is looked up through CargoBiz.Le, so the multi-select box
            // gets Cargo objects rather than bare codes.
            foreach (ushort cargoCodigo in atestado.GetCargos())
            {
                cargos.Add(this.cargosTextBox.CargoBiz.Le(cargoCodigo));
            }

            this.cargosTextBox.ItensSelecionados = cargos.ToArray();

            this.anosTextBox.Valor = atestado.Anos;
            this.mesesTextBox.Valor = atestado.Meses;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Nothing happens unless every validator in formValidatorAtestado passes, including
            // the custom chain in atestadosCustomValidator_CustomValidation.
            if (this.formValidatorAtestado.IsValid)
            {
                this.Cursor = Cursors.WaitCursor;

                try
                {
                    // The form is read into the record before it is saved, and the editor returns
                    // to insertion only after saving; the finally block restores the cursor even
                    // if saving throws.
                    this.Editor.Recupera();
                    this.Editor.Grava();
                    this.Editor.OnInclusao();
                }
                finally
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Puts the saved record into the active filter helper's list, matched by Id, so later
        /// filter runs include it. Nothing is done if that helper was never created.
        /// </summary>
        private void AtualizaRegistroFiltro(Atestado atestadoEditado)
        {
            if (this.Editor.RegistroType == typeof(Atestado))
            {
                if (this.filtroHelperAtestado != null)
                {
                    this.filtroHelperAtestado.AtualizaRegistros(x => x.Id, atestadoEditado);
                }
            }
            else
            {
                if (this.filtroHelperExame != null)
                {
                    this.filtroHelperExame.AtualizaRegistros(x => x.Id, atestadoEditado as Exame);
                }
            }
        }

        /// <summary>
        /// Keeps the grid list in step with a save. IndexOf finds an existing record, which is then
        /// replaced in place; a record not found is appended.
        /// </summary>
        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            // The cast to IList works after filtering because the filter handlers set an ArrayList
            // as the DataSource.
            var lista = this.editor.DataSource as System.Collections.IList;
            var registro = e.Registros[0].Editado as Atestado;

            int indice = lista.IndexOf(registro);
            if (indice == -1)
            {
                lista.Add(registro);
            }
            else
            {
                lista[indice] = registro;
            }

            this.AtualizaRegistroFiltro(registro);

            // After saving, a fresh code is suggested for the next insertion.
            this.codigoTextBox.Text = this.Editor.AtestadosBiz.SugereNovoCodigo();
            this.Focus();
        }

        private void cancelarButton_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The type and cargo columns have no MappingName, so their text is produced here from the
        /// row's record; other columns are left unchanged.
        /// </summary>
        private void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            var atestado = e.DataSource as Atestado;

            if (e.Column == this.tipoGridColumn)
            {
                e.Style.Text = WK.EnumHelper.GetDescricao(atestado.TipoAtestado);
                return;
            }

            if (e.Column == this.cargosGridColumn)
            {
                var cargos = atestado.GetCargos();

                if (cargos.Length == 0)
                {
                    e.Style.Text = "Todos";
                }
                else if (cargos.Length > 1)
                {
                    e.Style.Text = "Vários";
                }
                else
                {
                    // With a single cargo the cell shows "code - description"; if Le finds
                    // nothing, the cell text is left as it was.
                    var cargo = this.cargosTextBox.CargoBiz.Le(cargos[0]);
                    if (cargo != null)
                    {
                        e.Style.Text = string.Format("{0} - {1}", cargo.CodigoUtilizado, cargo.Descricao);
                    }
                }

                return;
            }
        }

        /// <summary>
        /// Typing the code of an existing record switches the editor to editing that record. A code
        /// of 0 or an unparsable one does nothing, and e.Cancel is never set, so focus always moves
        /// on.
        /// </summary>
        private void codigoTextBox_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                ushort codigo = Conversao.ParaUshort(this.codigoTextBox.Text);
                if (codigo == 0)
                {
                    return;
                }

                IAtestado atestado = this.Editor.AtestadosBiz.Existe(codigo);
                if (atestado != null)
                {
                    this.Editor.EditaRegistros(atestado);                    
                }                                
            }
            catch
            {
                // Não faz nada.
            }
        }

        /// <summary>
        /// Each step sets its message and target control before testing, and later steps run only
        /// if earlier ones pass, so the first failure decides the message and the control that is
        /// flagged.
        /// </summary>
        private void atestadosCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.ErrorMessage = string.Format("O código do {0} deve ser informado.", this.Editor.RegistroType.Name.ToLower());
            ushort value;
            e.IsValid = ushort.TryParse(this.codigoTextBox.Text, out value) && value != 0;
            this.atestadosCustomValidator.ControlToValidate = this.codigoTextBox;
            if (e.IsValid)
            {
                e.ErrorMessage = "A descrição do exame deve ser informada.";
                // The description is required only while its box is visible, which is only for
                // exams.
                e.IsValid = !this.descricaoTextBox.Visible || this.descricaoTextBox.Text.Trim().Length != 0;
                this.atestadosCustomValidator.ControlToValidate = this.descricaoTextBox;
                if (e.IsValid)
                {
                    e.ErrorMessage = string.Format("O tipo de {0} deve ser informado.", this.Editor.RegistroType.Name.ToLower());
                    // A type whose numeric value is 0 counts as not chosen.
                    e.IsValid = (int)this.tipoAtestadoComboBox.TipoAtestadoSelecionado != 0;
                    this.atestadosCustomValidator.ControlToValidate = this.tipoAtestadoComboBox;
                    if (e.IsValid)
                    {
                        e.ErrorMessage = string.Format("A validade do {0} deve ser informada.", this.Editor.RegistroType.Name.ToLower());
                        // Indefinido needs no validity. Otherwise years or months must be
                        // non-zero: 0 years and 6 months passes, while 0 and 0 fails and points at
                        // anosTextBox.
                        e.IsValid = this.tipoAtestadoComboBox.TipoAtestadoSelecionado == TipoAtestadoExame.Indefinido
                            || (ushort.TryParse(this.anosTextBox.Text, out value) && value != 0)
                            || (ushort.TryParse(this.mesesTextBox.Text, out value) && value != 0);
                        this.atestadosCustomValidator.ControlToValidate = this.anosTextBox;
                    }
                }
            }
        }

        /// <summary>
        /// Obtém o form do filtro.
        /// </summary>
        /// <remarks>O motivo de existir este método é que o visual do exame vai encapsular o control dentro de um painel customizado.</remarks>
        /// <returns>Form de filtro.</returns>
        public Form GetFiltroForm()
        {
            return this.filtroForm;
        }

        /// <summary>
        /// Builds the filter for Editor.RegistroType only once. Each AdicionaCampo call links a
        /// record property to a filter control with its own identifier, and MontarForm creates the
        /// form that is stored in filtroForm.
        /// </summary>
        private void CriaFiltro(AbreEmpresaResult empresa)
        {
            if (this.Editor.RegistroType == typeof(Exame))
            {
                if (this.filtroHelperExame != null)
                {
                    return;
                }

                this.filtroHelperExame = new FiltroHelper<Exame>("FiltroExame", empresa);
                this.filtroHelperExame.OnFiltrar += this.FiltroHelperExameOnFiltrar;

                this.filtroHelperExame.AdicionaCampo(x => x.Codigo).ParaFiltragem(TipoFiltro.UshortIgual).ComDescricao("Código: ").ComControl("ex_cod").NumericTextBox<ushort>();
                this.filtroHelperExame.AdicionaCampo(x => x.Descricao).ParaFiltragem(TipoFiltro.LetraContem).ComDescricao("Descrição: ").ComControl("ex_des").WKTextBox();
                this.filtroHelperExame.AdicionaCampo(x => x.Finalidade).ParaFiltragem(TipoFiltro.LetraContem).ComDescricao("Finalidade: ").ComControl("ex_fin").WKTextBox();
                this.filtroHelperExame.AdicionaCampo(x => x.TipoAtestado).ComDescricao("Tipo Atestado: ").ComControl("ex_tpAt").CheckableTextBox<TipoAtestadoExame>(1, null);
                this.filtroHelperExame.AdicionaCampo(x => x.Toxicologico).ComDescricao("Toxicológico: ").ComControl("ex_tox").TipoDecisaoComboBox();
                this.filtroHelperExame.AdicionaCampo(x => x.Obrigatorio).ComDescricao("Obrigatório: ").ComControl("ex_obg").TipoDecisaoComboBox();
                this.filtroHelperExame.AdicionaCampo(x => x.ValidadeAnos).ParaFiltragem(TipoFiltro.UshortIgual).ComDescricao("Validade (anos): ").ComControl("ex_vali").NumericTextBox<ushort>();

                // The cargo field is attached to Codigo but filters through OnFiltrarFuncs rather
                // than a built-in comparison, using the Cargo Ids chosen in a multi-select box.
                this.filtroHelperExame.AdicionaCampo(x => x.Codigo).ComDescricao("Cargo: ").FiltroCustom(OnFiltrarFuncs).ComControl("ex_cargo").F4TextBoxSelecaoMultipla<Cargo, WK.Radar.Windows.CargoTextBoxSelecaoMultipla>(x => x.Id, null);

                this.filtroForm = this.filtroHelperExame.MontarForm("Filtro de Exames", RadarInstalacao.DiretorioAjuda, RadarInstance.Modulo.ToString() + ".ContextHelp", TamanhoTelaFiltro.Pequeno);
            }
            else
            {
                if (this.filtroHelperAtestado != null)
                {
                    return;
                }

                this.filtroHelperAtestado = new FiltroHelper<Atestado>("FiltroAtestado", empresa);
                this.filtroHelperAtestado.OnFiltrar += this.FiltroHelperAtestadoOnFiltrar;

                this.filtroHelperAtestado.AdicionaCampo(x => x.Codigo).ParaFiltragem(TipoFiltro.UshortIgual).ComDescricao("Código: ").ComControl("at_cod").NumericTextBox<ushort>();
                this.filtroHelperAtestado.AdicionaCampo(x => x.TipoAtestado).ComDescricao("Tipo Atestado: ").ComControl("at_tpAt").CheckableTextBox<TipoAtestadoExame>(1, null);
                this.filtroHelperAtestado.AdicionaCampo(x => x.ValidadeAnos).ParaFiltragem(TipoFiltro.UshortIgual).ComDescricao("Validade (anos): ").ComControl("at_vali").NumericTextBox<ushort>();

                this.filtroHelperAtestado.AdicionaCampo(x => x.Codigo).ComDescricao("Cargo: ").FiltroCustom(OnFiltrarAtestadoFuncs).ComControl("at_cargo").F4TextBoxSelecaoMultipla<Cargo, WK.Radar.Windows.CargoTextBoxSelecaoMultipla>(x => x.Id, null);

                this.filtroForm = this.filtroHelperAtestado.MontarForm("Filtro de Atestados", RadarInstalacao.DiretorioAjuda, RadarInstance.Modulo.ToString() + ".ContextHelp", TamanhoTelaFiltro.Pequeno);
            }
        }

        /// <summary>
        /// Keeps exams whose cargos match the chosen cargo Ids through
        /// CollectionHelper.ContemGeneric, and also exams with no cargos at all, which apply to
        /// every cargo.
        /// </summary>
        private static IEnumerable<Exame> OnFiltrarFuncs(object sender, OnFiltrarCustomEventArgs<Exame> args)
        {
            var ids = args.CampoFiltro.Valores.OfType<Cargo>().Select(x => x.Id);
            return args.ListaFiltrada.Where(exame => CollectionHelper.ContemGeneric(ids, exame.Cargos) || exame.Cargos.Count == 0);
        }

        /// <summary>
        /// Replaces the editor's records with the filtered ones. BeginUpdate and EndUpdate wrap the
        /// Reload so the grid repaints once, and OnInclusao then resets the form to insertion.
        /// </summary>
        private void FiltroHelperExameOnFiltrar(object sender, OnFiltrarEventArgs<Exame> args)
        {
            this.wkGrid.GridControl.BeginUpdate();

            // The result is copied into an ArrayList so the DataSource stays an IList, which
            // OnRegistrosGravados needs to add or replace records.
            var list = new System.Collections.ArrayList(args.ListaFiltrada.ToArray());
            
            this.Editor.SetDataSource(list);

            this.wkGrid.Reload();

            this.wkGrid.GridControl.EndUpdate();

            this.Editor.OnInclusao();
        }

        /// <summary>
        /// Same rule as OnFiltrarFuncs, applied to atestados.
        /// </summary>
        private static IEnumerable<Atestado> OnFiltrarAtestadoFuncs(object sender, OnFiltrarCustomEventArgs<Atestado> args)
        {
            var ids = args.CampoFiltro.Valores.OfType<Cargo>().Select(x => x.Id);
            return args.ListaFiltrada.Where(afastamento => CollectionHelper.ContemGeneric(ids, afastamento.Cargos) || afastamento.Cargos.Count == 0);
        }

        /// <summary>
        /// Same steps as FiltroHelperExameOnFiltrar, for the atestado filter.
        /// </summary>
        private void FiltroHelperAtestadoOnFiltrar(object sender, OnFiltrarEventArgs<Atestado> args)
        {
            this.wkGrid.GridControl.BeginUpdate();

            var list = new System.Collections.ArrayList(args.ListaFiltrada.ToArray());

            this.Editor.SetDataSource(list);

            this.wkGrid.Reload();

            this.wkGrid.GridControl.EndUpdate();

            this.Editor.OnInclusao();
        }

        /// <summary>
        /// The age box can be edited only while the mandatory box is checked; unchecking it resets
        /// the age to 0, so no age is kept for a record that is not mandatory.
        /// </summary>
        private void obrigatorioCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.idadeTextBox.Enabled = this.obrigatorioCheckBox.Checked;
            if (!this.obrigatorioCheckBox.Checked)
            {
                this.idadeTextBox.Valor = 0;
            }
        }
    }
}
