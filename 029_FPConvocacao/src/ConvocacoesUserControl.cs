/*
 * Windows Forms screen for recording work calls of employees with intermittent contracts: a grid
 * on top lists the records and the panel below edits the selected one. A ConvocacaoRegistroEditor
 * owns the list and the selected record, and its events copy a record into the controls
 * (OnMostraRegistros) and the controls back into it (OnRecuperaRegistros). After a save,
 * OnRegistrosGravados merges the saved records into the grid list and into the filter's list. The
 * OK button first recovers the control values, then runs one custom validator before saving. The
 * filter helper and the cached lock period are set up or reset on each company initialization, and
 * filtering replaces the editor's data source and reloads the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using WK;
using WK.Windows.Forms;
using WK.Radar;
using WK.Windows.Filtro.Enums;
using WK.Radar.Objetos;
using WK.Radar.Folha.Objetos;
using WK.Windows.Filtro;
using WK.Radar.Biz;
using WK.Windows.Forms.Validators;
using WK.Radar.Folha.Windows;
using WK.Radar.Windows;

namespace FPConvocacao
{
    /// <summary>
    /// Edit control for work calls: the editor and validator decide what is saved, while the filter
    /// helper decides which records the grid shows.
    /// </summary>
    public class ConvocacoesUserControl : DataUserControl
    {
        private System.Windows.Forms.Panel convocacaoPanel;
        /// <summary>
        /// Created only at run time in the constructor; owns the data source, the selected record
        /// and the business objects used by validation and by the grid.
        /// </summary>
        private ConvocacaoRegistroEditor editor;
        private FormValidator formValidatorConvocacao;
        private System.Windows.Forms.Label acaoLabel;
        private WK.Windows.Forms.WKSplitter wkSplitter;
        /// <summary>
        /// Null until the first company initialization, so every path except FiltraDataSource and
        /// GetIdsFiltrados checks it before use.
        /// </summary>
        private FiltroHelper<Convocacao> filtroHelper;
        /// <summary>
        /// Built once by CriaFiltro and handed out through GetFiltroForm; null before that.
        /// </summary>
        private System.Windows.Forms.Form filtroForm;
        /// <summary>
        /// Public so callers can reach the grid directly; its cell text is produced on demand by
        /// wkGrid_LoadCellStyle rather than by column mappings.
        /// </summary>
        public WK.Windows.Forms.WKGrid wkGrid;
        /// <summary>
        /// Has no fixed control; each failing check in convocacaoCustomValidator_CustomValidation
        /// points it at the field to blame before returning.
        /// </summary>
        private WK.Windows.Forms.Validators.CustomValidator convocacaoCustomValidator;
        private WK.Windows.Forms.WKGridColumn codigoGridColumn;
        private WK.Windows.Forms.WKGridColumn funcionarioGridColumn;
        private WK.Windows.Forms.WKGridColumn dataGridColumn;
        private WK.Windows.Forms.WKGridColumn comunicacaoGridColumn;
        private WK.Windows.Forms.WKGridColumn dataAceiteGridColumn;
        private WK.Windows.Forms.WKGridColumn dataRecusaGridColumn;
        private System.Windows.Forms.Panel panelPrincipal;
        private System.ComponentModel.IContainer components;
        private WK.Windows.Forms.WKGridColumn motivoGridColumn;
        private WK.Windows.Forms.WKGridColumn localGridColumn;
        private System.Windows.Forms.Label labelFinanceiro;
        private System.Windows.Forms.Label labelRetorno;
        private WK.Windows.Forms.DataTextBox aceiteTextBox;
        private WK.Windows.Forms.DataTextBox convocacaoTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private WK.Windows.Forms.WKToolTipLabel funcionarioDescricaoLabel;
        private System.Windows.Forms.Label filialLabel;
        private WK.Radar.Windows.FuncionarioTextBox funcionarioTextBox;
        private WK.Windows.Forms.WKGridColumn inicioGridColumn;
        private WK.Windows.Forms.WKGridColumn terminoGridColumn;
        private WK.Windows.Forms.WKGridColumn pagamentoGridColumn;
        private System.Windows.Forms.GroupBox prestacaoGroupBox;
        private System.Windows.Forms.Label label5;
        private WK.Windows.Forms.DataTextBox recusaTextBox;
        private System.Windows.Forms.Label label12;
        private WK.Windows.Forms.DataTextBox pagamentoTextBox;
        private System.Windows.Forms.Label label13;
        private WK.Windows.Forms.DataTextBox terminoPeriodoTextBox;
        private System.Windows.Forms.Label label11;
        private WK.Windows.Forms.DataTextBox inicioPeriodoTextBox;
        private System.Windows.Forms.Label label8;
        protected WK.Windows.Forms.ComplementoTextBox comunicacaoComplementoTextBox;
        protected System.Windows.Forms.Label label1;
        protected WK.Radar.Windows.HistoricoTextBox comunicacaoTextBox;
        protected WK.Windows.Forms.ComplementoTextBox motivoComplementoTextBox;
        protected System.Windows.Forms.Label label6;
        protected WK.Radar.Windows.HistoricoTextBox motivoTextBox;
        private WK.Radar.Folha.Windows.TipoLocalIntermitenteComboBox localTrabalhoComboBox;
        private System.Windows.Forms.Label label7;
        private WK.Windows.Forms.WKTextBox codigoeSocialTextBox;
        private System.Windows.Forms.Label label14;
        private WK.Windows.Forms.WKGridColumn excluidoGridColumn;
        private System.Windows.Forms.Label label15;
        private WK.Windows.Forms.DiaDaSemanaCheckableTextBox diasTrabalhadosTextBox;
        protected System.Windows.Forms.Label label16;
        private WK.Windows.Forms.WKComplementoTextBox jornadaTextBox;
        private System.Windows.Forms.Label label4;
        private WK.Windows.Forms.DataTextBox terminoPrestacaoTextBox;
        private WK.Windows.Forms.DataTextBox inicioPrestacaoTextBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label diasSemanaDescricaoLabel;
        private System.Windows.Forms.GroupBox convocacaoGroupBox;
        private System.Windows.Forms.Label labelDataAdmissao;
        private WK.Windows.Forms.DataTextBox admissaoTextBox;
        private System.Windows.Forms.Button cancelarButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Cached movement and lock period, read only through Periodos; setting BloquearAte to
        /// MesAno.MinValue marks it as stale.
        /// </summary>
        private PeriodoMovimentacaoBloqueio periodos;

        public ConvocacoesUserControl()
        {
            InitializeComponent();

            // Skipped in the designer so no editor, data access or company event hook is created
            // there.
            if (DesignModeHelper.Nao)
            {
                editor = new ConvocacaoRegistroEditor();
                editor.RegistrosGravados += OnRegistrosGravados;
                editor.MostraRegistros += OnMostraRegistros;
                editor.RecuperaRegistros += OnRecuperaRegistros;
                // Uses the Editor property, which returns the field assigned just above, so the
                // editor must exist before the grid is bound.
                wkGrid.Editor = Editor;
                wkGrid.DataSource = Editor.DataSource;
                wkGrid.Reload();

                // Filter creation, history groups and the lock period all wait for this event,
                // because they need the opened company.
                RadarInstance.InicializouEmpresa += OnInicializouEmpresa;

                // Restricts the employee lookup to the intermittent category, matching the
                // contract rule enforced again in validation.
                funcionarioTextBox.CategoriaeSocial = TipoCategoriaeSocial.Intermitente;
            }

            CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// Called when the editor enters inclusion so typing starts at the employee field.
        /// </summary>
        public void SetFocusInPrimeiroControle()
        {
            funcionarioTextBox.Focus();
        }

        /// <summary>
        /// Reads the company's HR properties and limits both history lookups (communication and
        /// refusal reason) to the same default history group.
        /// </summary>
        private void SetGrupoHistoricoPadrao()
        {
            PropriedadesRH propriedadesRH = BaseBiz.LePropriedadesRH(RadarInstance.EmpresaAtual);
            this.motivoTextBox.IdGrupo = propriedadesRH.IdGrupoHistoricoFolhaPadrao;
            this.comunicacaoTextBox.IdGrupo = propriedadesRH.IdGrupoHistoricoFolhaPadrao;
        }

        /// <summary>
        /// Runs on every company initialization: the filter is built only the first time, but the
        /// data is filtered, the history group reapplied and the lock cache cleared each time.
        /// </summary>
        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // Must come before FiltraDataSource, which uses filtroHelper without a null check.
            CriaFiltro(e.Empresa);
            FiltraDataSource();

            SetGrupoHistoricoPadrao();

            // Marks the cached periods as stale so the next read of Periodos reloads them for the
            // new company.
            periodos.BloquearAte = MesAno.MinValue;

            // Rebinds because filtering can replace the editor's data source with a new list.
            wkGrid.DataSource = Editor.DataSource;
            wkGrid.Reload();
        }

        /// <summary>
        /// Feeds every Convocacao in the editor's list to the filter helper and applies the current
        /// filter fields; assumes CriaFiltro has already run.
        /// </summary>
        private void FiltraDataSource()
        {
            this.filtroHelper.SetDataSource((Editor.DataSource as IEnumerable).OfType<Convocacao>());
            this.filtroHelper.FiltrarCampos();
        }

        /// <summary>
        /// Public variant of FiltraDataSource that does nothing until the filter exists, so callers
        /// may use it before any company is opened.
        /// </summary>
        public void SetDataSourceFiltro()
        {
            if (this.filtroHelper != null)
            {
                // OfType drops elements that are not Convocacao, including nulls, so the filter
                // sees only typed records.
                IEnumerable<Convocacao> convocacoes = (Editor.DataSource as IEnumerable).OfType<Convocacao>();
                this.filtroHelper.SetDataSource(convocacoes);
                this.filtroHelper.FiltrarCampos();
            }
        }

        public ConvocacaoRegistroEditor Editor { get { return this.editor; } }

        public WKGrid Grid { get { return this.wkGrid; } }

        public Label AcaoLabel { get { return acaoLabel; } }

        /// <summary>
        /// Loads the periods lazily from ConvocacaoBiz whenever BloquearAte equals MesAno.MinValue;
        /// a loaded value whose BloquearAte is still MinValue is therefore reloaded on every read.
        /// </summary>
        protected PeriodoMovimentacaoBloqueio Periodos
        {
            get
            {
                if (this.periodos.BloquearAte == MesAno.MinValue)
                {
                    this.periodos = this.Editor.ConvocacaoBiz.LePeriodoMovimentacaoBloqueio();
                }

                return this.periodos;
            }
        }

        /// <summary>
        /// Builds the layout: grid and splitter docked on top, and a scrolling edit panel filling
        /// the rest with a minimum scroll height. The hidden month/year period boxes sit at the
        /// same spot as the visible start and end boxes, and the event hookups here connect the
        /// handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.convocacaoPanel = new System.Windows.Forms.Panel();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.labelDataAdmissao = new System.Windows.Forms.Label();
            this.admissaoTextBox = new WK.Windows.Forms.DataTextBox();
            this.convocacaoGroupBox = new System.Windows.Forms.GroupBox();
            this.jornadaTextBox = new WK.Windows.Forms.WKComplementoTextBox();
            this.convocacaoTextBox = new WK.Windows.Forms.DataTextBox();
            this.labelRetorno = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.motivoTextBox = new WK.Radar.Windows.HistoricoTextBox();
            this.motivoComplementoTextBox = new WK.Windows.Forms.ComplementoTextBox();
            this.comunicacaoTextBox = new WK.Radar.Windows.HistoricoTextBox();
            this.comunicacaoComplementoTextBox = new WK.Windows.Forms.ComplementoTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.aceiteTextBox = new WK.Windows.Forms.DataTextBox();
            this.labelFinanceiro = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.recusaTextBox = new WK.Windows.Forms.DataTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.prestacaoGroupBox = new System.Windows.Forms.GroupBox();
            this.diasSemanaDescricaoLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.terminoPrestacaoTextBox = new WK.Windows.Forms.DataTextBox();
            this.inicioPrestacaoTextBox = new WK.Windows.Forms.DataTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.diasTrabalhadosTextBox = new WK.Windows.Forms.DiaDaSemanaCheckableTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.localTrabalhoComboBox = new WK.Radar.Folha.Windows.TipoLocalIntermitenteComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pagamentoTextBox = new WK.Windows.Forms.DataTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.terminoPeriodoTextBox = new WK.Windows.Forms.DataTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.inicioPeriodoTextBox = new WK.Windows.Forms.DataTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.funcionarioDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.filialLabel = new System.Windows.Forms.Label();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.funcionarioTextBox = new WK.Radar.Windows.FuncionarioTextBox();
            this.codigoeSocialTextBox = new WK.Windows.Forms.WKTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.formValidatorConvocacao = new WK.Windows.Forms.Validators.FormValidator();
            this.convocacaoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.wkSplitter = new WK.Windows.Forms.WKSplitter();
            this.wkGrid = new WK.Windows.Forms.WKGrid();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.funcionarioGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.dataGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.inicioGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.terminoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.dataAceiteGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.comunicacaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.dataRecusaGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.motivoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.localGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.pagamentoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.excluidoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.panelPrincipal = new System.Windows.Forms.Panel();
            this.convocacaoPanel.SuspendLayout();
            this.convocacaoGroupBox.SuspendLayout();
            this.prestacaoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            this.panelPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // convocacaoPanel
            // 
            this.convocacaoPanel.AutoScroll = true;
            this.convocacaoPanel.AutoScrollMinSize = new System.Drawing.Size(0, 470);
            this.convocacaoPanel.Controls.Add(this.cancelarButton);
            this.convocacaoPanel.Controls.Add(this.okButton);
            this.convocacaoPanel.Controls.Add(this.labelDataAdmissao);
            this.convocacaoPanel.Controls.Add(this.admissaoTextBox);
            this.convocacaoPanel.Controls.Add(this.convocacaoGroupBox);
            this.convocacaoPanel.Controls.Add(this.prestacaoGroupBox);
            this.convocacaoPanel.Controls.Add(this.funcionarioDescricaoLabel);
            this.convocacaoPanel.Controls.Add(this.filialLabel);
            this.convocacaoPanel.Controls.Add(this.acaoLabel);
            this.convocacaoPanel.Controls.Add(this.funcionarioTextBox);
            this.convocacaoPanel.Controls.Add(this.codigoeSocialTextBox);
            this.convocacaoPanel.Controls.Add(this.label14);
            this.convocacaoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.convocacaoPanel.Location = new System.Drawing.Point(0, 0);
            this.convocacaoPanel.Name = "convocacaoPanel";
            this.convocacaoPanel.Size = new System.Drawing.Size(798, 472);
            this.convocacaoPanel.TabIndex = 0;
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelarButton.CausesValidation = false;
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(716, 442);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 10;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(635, 442);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 9;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // labelDataAdmissao
            // 
            this.labelDataAdmissao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDataAdmissao.AutoSize = true;
            this.labelDataAdmissao.Location = new System.Drawing.Point(605, 51);
            this.labelDataAdmissao.Name = "labelDataAdmissao";
            this.labelDataAdmissao.Size = new System.Drawing.Size(80, 13);
            this.labelDataAdmissao.TabIndex = 7;
            this.labelDataAdmissao.Text = "Data admissão:";
            // 
            // admissaoTextBox
            // 
            this.admissaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.admissaoTextBox.Location = new System.Drawing.Point(702, 44);
            this.admissaoTextBox.Name = "admissaoTextBox";
            this.admissaoTextBox.ReadOnly = true;
            this.admissaoTextBox.Size = new System.Drawing.Size(88, 20);
            this.admissaoTextBox.TabIndex = 8;
            this.admissaoTextBox.TabStop = false;
            this.admissaoTextBox.Text = "00/00/0000";
            // 
            // convocacaoGroupBox
            // 
            this.convocacaoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.convocacaoGroupBox.Controls.Add(this.jornadaTextBox);
            this.convocacaoGroupBox.Controls.Add(this.convocacaoTextBox);
            this.convocacaoGroupBox.Controls.Add(this.label16);
            this.convocacaoGroupBox.Controls.Add(this.motivoTextBox);
            this.convocacaoGroupBox.Controls.Add(this.motivoComplementoTextBox);
            this.convocacaoGroupBox.Controls.Add(this.comunicacaoTextBox);
            this.convocacaoGroupBox.Controls.Add(this.label6);
            this.convocacaoGroupBox.Controls.Add(this.label2);
            this.convocacaoGroupBox.Controls.Add(this.comunicacaoComplementoTextBox);
            this.convocacaoGroupBox.Controls.Add(this.label3);
            this.convocacaoGroupBox.Controls.Add(this.label1);
            this.convocacaoGroupBox.Controls.Add(this.aceiteTextBox);
            this.convocacaoGroupBox.Controls.Add(this.labelRetorno);
            this.convocacaoGroupBox.Controls.Add(this.label5);
            this.convocacaoGroupBox.Controls.Add(this.labelFinanceiro);
            this.convocacaoGroupBox.Controls.Add(this.recusaTextBox);
            this.convocacaoGroupBox.Controls.Add(this.label9);
            this.convocacaoGroupBox.Location = new System.Drawing.Point(7, 103);
            this.convocacaoGroupBox.Name = "convocacaoGroupBox";
            this.convocacaoGroupBox.Size = new System.Drawing.Size(783, 184);
            this.convocacaoGroupBox.TabIndex = 5;
            this.convocacaoGroupBox.TabStop = false;
            this.convocacaoGroupBox.Text = "Convocação";
            // 
            // jornadaTextBox
            // 
            this.jornadaTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jornadaTextBox.ContextHelpFileName = null;
            this.jornadaTextBox.Descricao = null;
            this.jornadaTextBox.DiretorioAjuda = null;
            this.jornadaTextBox.GeneroMasculino = true;
            this.jornadaTextBox.Location = new System.Drawing.Point(92, 148);
            this.jornadaTextBox.MaxLength = 999;
            this.jornadaTextBox.Name = "jornadaTextBox";
            this.jornadaTextBox.Size = new System.Drawing.Size(680, 20);
            this.jornadaTextBox.TabIndex = 20;
            // 
            // convocacaoTextBox
            // 
            this.convocacaoTextBox.DescricaoLabel = this.labelRetorno;
            this.convocacaoTextBox.Location = new System.Drawing.Point(92, 18);
            this.convocacaoTextBox.Name = "convocacaoTextBox";
            this.convocacaoTextBox.Size = new System.Drawing.Size(81, 20);
            this.convocacaoTextBox.TabIndex = 5;
            this.convocacaoTextBox.Text = "00/00/0000";
            // 
            // labelRetorno
            // 
            this.labelRetorno.AutoSize = true;
            this.labelRetorno.Location = new System.Drawing.Point(179, 25);
            this.labelRetorno.Name = "labelRetorno";
            this.labelRetorno.Size = new System.Drawing.Size(0, 13);
            this.labelRetorno.TabIndex = 6;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(9, 155);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 13);
            this.label16.TabIndex = 19;
            this.label16.Text = "Jornada:";
            // 
            // motivoTextBox
            // 
            this.motivoTextBox.ComplementoTextBox = this.motivoComplementoTextBox;
            this.motivoTextBox.GeneroMasculino = true;
            this.motivoTextBox.Location = new System.Drawing.Point(92, 122);
            this.motivoTextBox.MaxLength = 5;
            this.motivoTextBox.Name = "motivoTextBox";
            this.motivoTextBox.ReadOnly = true;
            this.motivoTextBox.Size = new System.Drawing.Size(81, 20);
            this.motivoTextBox.TabIndex = 17;
            // 
            // motivoComplementoTextBox
            // 
            this.motivoComplementoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.motivoComplementoTextBox.Location = new System.Drawing.Point(179, 122);
            this.motivoComplementoTextBox.MascaraComplemento = "*";
            this.motivoComplementoTextBox.Name = "motivoComplementoTextBox";
            this.motivoComplementoTextBox.Posicao = 0;
            this.motivoComplementoTextBox.ReadOnly = true;
            this.motivoComplementoTextBox.Size = new System.Drawing.Size(593, 20);
            this.motivoComplementoTextBox.TabIndex = 18;
            this.motivoComplementoTextBox.TabStop = false;
            // 
            // comunicacaoTextBox
            // 
            this.comunicacaoTextBox.ComplementoTextBox = this.comunicacaoComplementoTextBox;
            this.comunicacaoTextBox.GeneroMasculino = true;
            this.comunicacaoTextBox.Location = new System.Drawing.Point(92, 44);
            this.comunicacaoTextBox.MaxLength = 5;
            this.comunicacaoTextBox.Name = "comunicacaoTextBox";
            this.comunicacaoTextBox.Size = new System.Drawing.Size(81, 20);
            this.comunicacaoTextBox.TabIndex = 8;
            // 
            // comunicacaoComplementoTextBox
            // 
            this.comunicacaoComplementoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comunicacaoComplementoTextBox.Location = new System.Drawing.Point(179, 44);
            this.comunicacaoComplementoTextBox.MascaraComplemento = "*";
            this.comunicacaoComplementoTextBox.Name = "comunicacaoComplementoTextBox";
            this.comunicacaoComplementoTextBox.Posicao = 0;
            this.comunicacaoComplementoTextBox.Size = new System.Drawing.Size(593, 20);
            this.comunicacaoComplementoTextBox.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 129);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Motivo recusa:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Data:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Aceite:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Comunicação:";
            // 
            // aceiteTextBox
            // 
            this.aceiteTextBox.DescricaoLabel = this.labelFinanceiro;
            this.aceiteTextBox.Location = new System.Drawing.Point(92, 70);
            this.aceiteTextBox.Name = "aceiteTextBox";
            this.aceiteTextBox.Size = new System.Drawing.Size(81, 20);
            this.aceiteTextBox.TabIndex = 11;
            this.aceiteTextBox.Text = "00/00/0000";
            this.aceiteTextBox.TextChanged += new System.EventHandler(this.aceiteTextBox_TextChanged);
            // 
            // labelFinanceiro
            // 
            this.labelFinanceiro.AutoSize = true;
            this.labelFinanceiro.Location = new System.Drawing.Point(179, 77);
            this.labelFinanceiro.Name = "labelFinanceiro";
            this.labelFinanceiro.Size = new System.Drawing.Size(0, 13);
            this.labelFinanceiro.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(179, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 13);
            this.label5.TabIndex = 15;
            // 
            // recusaTextBox
            // 
            this.recusaTextBox.DescricaoLabel = this.label5;
            this.recusaTextBox.Location = new System.Drawing.Point(92, 96);
            this.recusaTextBox.Name = "recusaTextBox";
            this.recusaTextBox.Size = new System.Drawing.Size(81, 20);
            this.recusaTextBox.TabIndex = 14;
            this.recusaTextBox.Text = "00/00/0000";
            this.recusaTextBox.TextChanged += new System.EventHandler(this.recusaTextBox_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 103);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 13;
            this.label9.Text = "Recusa:";
            // 
            // prestacaoGroupBox
            // 
            this.prestacaoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.prestacaoGroupBox.Controls.Add(this.diasSemanaDescricaoLabel);
            this.prestacaoGroupBox.Controls.Add(this.label4);
            this.prestacaoGroupBox.Controls.Add(this.terminoPrestacaoTextBox);
            this.prestacaoGroupBox.Controls.Add(this.inicioPrestacaoTextBox);
            this.prestacaoGroupBox.Controls.Add(this.label10);
            this.prestacaoGroupBox.Controls.Add(this.diasTrabalhadosTextBox);
            this.prestacaoGroupBox.Controls.Add(this.label15);
            this.prestacaoGroupBox.Controls.Add(this.label7);
            this.prestacaoGroupBox.Controls.Add(this.localTrabalhoComboBox);
            this.prestacaoGroupBox.Controls.Add(this.label12);
            this.prestacaoGroupBox.Controls.Add(this.pagamentoTextBox);
            this.prestacaoGroupBox.Controls.Add(this.label13);
            this.prestacaoGroupBox.Controls.Add(this.terminoPeriodoTextBox);
            this.prestacaoGroupBox.Controls.Add(this.label11);
            this.prestacaoGroupBox.Controls.Add(this.inicioPeriodoTextBox);
            this.prestacaoGroupBox.Controls.Add(this.label8);
            this.prestacaoGroupBox.Location = new System.Drawing.Point(9, 293);
            this.prestacaoGroupBox.Name = "prestacaoGroupBox";
            this.prestacaoGroupBox.Size = new System.Drawing.Size(783, 137);
            this.prestacaoGroupBox.TabIndex = 6;
            this.prestacaoGroupBox.TabStop = false;
            this.prestacaoGroupBox.Text = "Inf. Prestação de Trabalho";
            // 
            // diasSemanaDescricaoLabel
            // 
            this.diasSemanaDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.diasSemanaDescricaoLabel.Location = new System.Drawing.Point(204, 80);
            this.diasSemanaDescricaoLabel.Name = "diasSemanaDescricaoLabel";
            this.diasSemanaDescricaoLabel.Size = new System.Drawing.Size(568, 14);
            this.diasSemanaDescricaoLabel.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(178, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "a";
            // 
            // terminoPrestacaoTextBox
            // 
            this.terminoPrestacaoTextBox.Location = new System.Drawing.Point(197, 25);
            this.terminoPrestacaoTextBox.Name = "terminoPrestacaoTextBox";
            this.terminoPrestacaoTextBox.Size = new System.Drawing.Size(81, 20);
            this.terminoPrestacaoTextBox.TabIndex = 5;
            this.terminoPrestacaoTextBox.Text = "00/00/0000";
            this.terminoPrestacaoTextBox.DataChanged += new System.EventHandler(this.OnPrestacaoDataChanged);
            // 
            // inicioPrestacaoTextBox
            // 
            this.inicioPrestacaoTextBox.Location = new System.Drawing.Point(92, 25);
            this.inicioPrestacaoTextBox.Name = "inicioPrestacaoTextBox";
            this.inicioPrestacaoTextBox.Size = new System.Drawing.Size(81, 20);
            this.inicioPrestacaoTextBox.TabIndex = 4;
            this.inicioPrestacaoTextBox.Text = "00/00/0000";
            this.inicioPrestacaoTextBox.DataChanged += new System.EventHandler(this.OnPrestacaoDataChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 32);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 13);
            this.label10.TabIndex = 3;
            this.label10.Text = "Prestação:";
            // 
            // diasTrabalhadosTextBox
            // 
            this.diasTrabalhadosTextBox.DescricaoLabel = this.diasSemanaDescricaoLabel;
            this.diasTrabalhadosTextBox.Filtro = new string[] {
        "(Nenhum)"};
            this.diasTrabalhadosTextBox.Location = new System.Drawing.Point(92, 77);
            this.diasTrabalhadosTextBox.Name = "diasTrabalhadosTextBox";
            this.diasTrabalhadosTextBox.OrdenacaoAlfabetica = false;
            this.diasTrabalhadosTextBox.RazaoTamanho = 1;
            this.diasTrabalhadosTextBox.Size = new System.Drawing.Size(104, 20);
            this.diasTrabalhadosTextBox.TabIndex = 9;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 84);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(71, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "Dias semana:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 110);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(36, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Local:";
            // 
            // localTrabalhoComboBox
            // 
            this.localTrabalhoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.localTrabalhoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.localTrabalhoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.localTrabalhoComboBox.Filtro = new string[0];
            this.localTrabalhoComboBox.FormattingEnabled = true;
            this.localTrabalhoComboBox.Location = new System.Drawing.Point(92, 103);
            this.localTrabalhoComboBox.Name = "localTrabalhoComboBox";
            this.localTrabalhoComboBox.OrdenacaoAlfabetica = true;
            this.localTrabalhoComboBox.Size = new System.Drawing.Size(266, 21);
            this.localTrabalhoComboBox.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(179, 57);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(0, 13);
            this.label12.TabIndex = 8;
            // 
            // pagamentoTextBox
            // 
            this.pagamentoTextBox.DescricaoLabel = this.label12;
            this.pagamentoTextBox.Location = new System.Drawing.Point(92, 51);
            this.pagamentoTextBox.Name = "pagamentoTextBox";
            this.pagamentoTextBox.Size = new System.Drawing.Size(81, 20);
            this.pagamentoTextBox.TabIndex = 7;
            this.pagamentoTextBox.Text = "00/00/0000";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 58);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(64, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "Pagamento:";
            // 
            // terminoPeriodoTextBox
            // 
            this.terminoPeriodoTextBox.Location = new System.Drawing.Point(197, 25);
            this.terminoPeriodoTextBox.Name = "terminoPeriodoTextBox";
            this.terminoPeriodoTextBox.ReadOnly = true;
            this.terminoPeriodoTextBox.Size = new System.Drawing.Size(81, 20);
            this.terminoPeriodoTextBox.TabIndex = 2;
            this.terminoPeriodoTextBox.TabStop = false;
            this.terminoPeriodoTextBox.Text = "00/0000";
            this.terminoPeriodoTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
            this.terminoPeriodoTextBox.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(178, 32);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(13, 13);
            this.label11.TabIndex = 3;
            this.label11.Text = "a";
            this.label11.Visible = false;
            // 
            // inicioPeriodoTextBox
            // 
            this.inicioPeriodoTextBox.Location = new System.Drawing.Point(92, 25);
            this.inicioPeriodoTextBox.Name = "inicioPeriodoTextBox";
            this.inicioPeriodoTextBox.ReadOnly = true;
            this.inicioPeriodoTextBox.Size = new System.Drawing.Size(81, 20);
            this.inicioPeriodoTextBox.TabIndex = 1;
            this.inicioPeriodoTextBox.TabStop = false;
            this.inicioPeriodoTextBox.Text = "00/0000";
            this.inicioPeriodoTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
            this.inicioPeriodoTextBox.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Período:";
            this.label8.Visible = false;
            // 
            // funcionarioDescricaoLabel
            // 
            this.funcionarioDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.funcionarioDescricaoLabel.Location = new System.Drawing.Point(188, 51);
            this.funcionarioDescricaoLabel.Name = "funcionarioDescricaoLabel";
            this.funcionarioDescricaoLabel.Size = new System.Drawing.Size(393, 13);
            this.funcionarioDescricaoLabel.TabIndex = 2;
            // 
            // filialLabel
            // 
            this.filialLabel.AutoSize = true;
            this.filialLabel.Location = new System.Drawing.Point(10, 51);
            this.filialLabel.Name = "filialLabel";
            this.filialLabel.Size = new System.Drawing.Size(64, 13);
            this.filialLabel.TabIndex = 0;
            this.filialLabel.Text = "Empregado:";
            // 
            // acaoLabel
            // 
            this.acaoLabel.Location = new System.Drawing.Point(6, 15);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(248, 16);
            this.acaoLabel.TabIndex = 0;
            this.acaoLabel.Text = "Inclusão";
            // 
            // funcionarioTextBox
            // 
            this.funcionarioTextBox.DescricaoLabel = this.funcionarioDescricaoLabel;
            this.funcionarioTextBox.FilialTextBox = null;
            this.funcionarioTextBox.GeneroMasculino = true;
            this.funcionarioTextBox.Location = new System.Drawing.Point(101, 44);
            this.funcionarioTextBox.Name = "funcionarioTextBox";
            this.funcionarioTextBox.Size = new System.Drawing.Size(81, 20);
            this.funcionarioTextBox.TabIndex = 1;
            this.funcionarioTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.funcionarioTextBox_Validating);
            // 
            // codigoeSocialTextBox
            // 
            this.codigoeSocialTextBox.Location = new System.Drawing.Point(101, 70);
            this.codigoeSocialTextBox.Name = "codigoeSocialTextBox";
            this.codigoeSocialTextBox.ReadOnly = true;
            this.codigoeSocialTextBox.Size = new System.Drawing.Size(95, 20);
            this.codigoeSocialTextBox.TabIndex = 4;
            this.codigoeSocialTextBox.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 77);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(81, 13);
            this.label14.TabIndex = 3;
            this.label14.Text = "Código eSocial:";
            // 
            // formValidatorConvocacao
            // 
            this.formValidatorConvocacao.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.convocacaoCustomValidator});
            // 
            // convocacaoCustomValidator
            // 
            this.convocacaoCustomValidator.ControlToValidate = null;
            this.convocacaoCustomValidator.CustomMessage = false;
            this.convocacaoCustomValidator.Enabled = true;
            this.convocacaoCustomValidator.ErrorMessage = null;
            this.convocacaoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.convocacaoCustomValidator_CustomValidation);
            // 
            // wkSplitter
            // 
            this.wkSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkSplitter.Location = new System.Drawing.Point(0, 96);
            this.wkSplitter.Name = "wkSplitter";
            this.wkSplitter.Size = new System.Drawing.Size(802, 3);
            this.wkSplitter.TabIndex = 1;
            this.wkSplitter.TabStop = false;
            // 
            // wkGrid
            // 
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.funcionarioGridColumn,
            this.dataGridColumn,
            this.inicioGridColumn,
            this.terminoGridColumn,
            this.dataAceiteGridColumn,
            this.comunicacaoGridColumn,
            this.dataRecusaGridColumn,
            this.motivoGridColumn,
            this.localGridColumn,
            this.pagamentoGridColumn,
            this.excluidoGridColumn});
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkGrid.Location = new System.Drawing.Point(0, 0);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(802, 96);
            this.wkGrid.TabIndex = 0;
            this.wkGrid.TabStop = false;
            this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.DefaultWidth = 80;
            this.codigoGridColumn.MappingName = null;
            this.codigoGridColumn.Text = "Código";
            // 
            // funcionarioGridColumn
            // 
            this.funcionarioGridColumn.DefaultWidth = 250;
            this.funcionarioGridColumn.MappingName = null;
            this.funcionarioGridColumn.Text = "Empregado";
            // 
            // dataGridColumn
            // 
            this.dataGridColumn.DefaultWidth = 80;
            this.dataGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.dataGridColumn.MappingName = null;
            this.dataGridColumn.Text = "Data";
            // 
            // inicioGridColumn
            // 
            this.inicioGridColumn.DefaultWidth = 80;
            this.inicioGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.inicioGridColumn.MappingName = null;
            this.inicioGridColumn.Text = "Início";
            // 
            // terminoGridColumn
            // 
            this.terminoGridColumn.DefaultWidth = 80;
            this.terminoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.terminoGridColumn.MappingName = null;
            this.terminoGridColumn.Text = "Término";
            // 
            // dataAceiteGridColumn
            // 
            this.dataAceiteGridColumn.DefaultWidth = 80;
            this.dataAceiteGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.dataAceiteGridColumn.MappingName = null;
            this.dataAceiteGridColumn.Text = "Aceite";
            // 
            // comunicacaoGridColumn
            // 
            this.comunicacaoGridColumn.DefaultVisible = false;
            this.comunicacaoGridColumn.DefaultWidth = 200;
            this.comunicacaoGridColumn.MappingName = null;
            this.comunicacaoGridColumn.Text = "Comunicação";
            // 
            // dataRecusaGridColumn
            // 
            this.dataRecusaGridColumn.DefaultWidth = 80;
            this.dataRecusaGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.dataRecusaGridColumn.MappingName = null;
            this.dataRecusaGridColumn.Text = "Recusa";
            // 
            // motivoGridColumn
            // 
            this.motivoGridColumn.DefaultVisible = false;
            this.motivoGridColumn.DefaultWidth = 200;
            this.motivoGridColumn.MappingName = null;
            this.motivoGridColumn.Text = "Motivo";
            // 
            // localGridColumn
            // 
            this.localGridColumn.DefaultWidth = 225;
            this.localGridColumn.MappingName = null;
            this.localGridColumn.Text = "Local Trabalho";
            // 
            // pagamentoGridColumn
            // 
            this.pagamentoGridColumn.DefaultWidth = 80;
            this.pagamentoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.pagamentoGridColumn.MappingName = null;
            this.pagamentoGridColumn.Text = "Pagamento";
            // 
            // excluidoGridColumn
            // 
            this.excluidoGridColumn.DefaultWidth = 80;
            this.excluidoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.excluidoGridColumn.MappingName = null;
            this.excluidoGridColumn.Text = "Excluído";
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelPrincipal.Controls.Add(this.convocacaoPanel);
            this.panelPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrincipal.Location = new System.Drawing.Point(0, 99);
            this.panelPrincipal.Name = "panelPrincipal";
            this.panelPrincipal.Size = new System.Drawing.Size(802, 476);
            this.panelPrincipal.TabIndex = 1;
            // 
            // ConvocacoesUserControl
            // 
            this.Controls.Add(this.panelPrincipal);
            this.Controls.Add(this.wkSplitter);
            this.Controls.Add(this.wkGrid);
            this.MinimumSize = new System.Drawing.Size(802, 575);
            this.Name = "ConvocacoesUserControl";
            this.Size = new System.Drawing.Size(802, 575);
            this.convocacaoPanel.ResumeLayout(false);
            this.convocacaoPanel.PerformLayout();
            this.convocacaoGroupBox.ResumeLayout(false);
            this.convocacaoGroupBox.PerformLayout();
            this.prestacaoGroupBox.ResumeLayout(false);
            this.prestacaoGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            this.panelPrincipal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Copies the control values into the edited record of the first entry only; this is the
        /// record the custom validator reads later.
        /// </summary>
        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            // Only the first entry is handled, so the control edits one record at a time.
            Convocacao convocacao = (Convocacao)e.Registros[0].Editado;

            convocacao.IdFuncionario = funcionarioTextBox.IdFuncionario;
            convocacao.DataConvocacao = convocacaoTextBox.Data;
            convocacao.DataAceite = aceiteTextBox.Data;
            convocacao.DataRecusa = recusaTextBox.Data;

            convocacao.IdMeioComunicacao = comunicacaoTextBox.IdHistorico;
            convocacao.ComplementoComunicacao = comunicacaoComplementoTextBox.Complementos;
            convocacao.IdMotivoRecusa = motivoTextBox.IdHistorico;
            convocacao.ComplementoMotivo = motivoComplementoTextBox.Complementos;
            convocacao.Pagamento = pagamentoTextBox.Data;

            convocacao.InicioPrestacao = inicioPrestacaoTextBox.Data;
            convocacao.TerminoPrestacao = terminoPrestacaoTextBox.Data;
            convocacao.DescricaoJornada = jornadaTextBox.Text;
            // ToList gives the record its own list instead of the control's array; the month/year
            // period boxes are display only and are not written back here.
            convocacao.DiasSemana = diasTrabalhadosTextBox.Selecionados.ToList();
            convocacao.LocalTrabalho = localTrabalhoComboBox.SelectedEnumValue;
        }

        /// <summary>
        /// Fills the controls from the first record; the reverse of OnRecuperaRegistros, plus
        /// fields that are only shown.
        /// </summary>
        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            Convocacao convocacao = (Convocacao)e.Registros[0].Editado;

            // The employee can be chosen only while the record is new (Id 0); a saved record keeps
            // its employee.
            funcionarioTextBox.Enabled = convocacao.Id == 0;
            codigoeSocialTextBox.Text = convocacao.CodigoeSocial();
            funcionarioTextBox.IdFuncionario = convocacao.IdFuncionario;
            convocacaoTextBox.Data = convocacao.DataConvocacao;
            aceiteTextBox.Data = convocacao.DataAceite;
            recusaTextBox.Data = convocacao.DataRecusa;

            comunicacaoTextBox.IdHistorico = convocacao.IdMeioComunicacao;
            comunicacaoComplementoTextBox.Complementos = convocacao.ComplementoComunicacao;
            motivoTextBox.IdHistorico = convocacao.IdMotivoRecusa;
            motivoComplementoTextBox.Complementos = convocacao.ComplementoMotivo;
            pagamentoTextBox.Data = convocacao.Pagamento;

            // The hidden period boxes take the record's month/year values, which the lock checks
            // compare against the movement period.
            inicioPeriodoTextBox.MesAno = convocacao.InicioPeriodo;
            terminoPeriodoTextBox.MesAno = convocacao.TerminoPeriodo;
            inicioPrestacaoTextBox.Data = convocacao.InicioPrestacao;
            terminoPrestacaoTextBox.Data = convocacao.TerminoPrestacao;
            jornadaTextBox.Text = convocacao.DescricaoJornada;
            diasTrabalhadosTextBox.Selecionados = convocacao.DiasSemana.ToArray();
            localTrabalhoComboBox.SelectedEnumValue = convocacao.LocalTrabalho;

            // With no employee selected the admission date falls back to DateTime.MinValue.
            admissaoTextBox.Data = funcionarioTextBox.FuncionarioSelecionado?.DataAdmissao ?? DateTime.MinValue;

            // In inclusion the eSocial code set above is cleared and focus moves to the employee
            // field for the next entry.
            if (Editor.EmInclusao)
            {
                codigoeSocialTextBox.Clear();
                SetFocusInPrimeiroControle();
            }
        }

        /// <summary>
        /// Save flow: recover, validate, save, then return to inclusion.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Recovery must come before IsValid because the custom validator reads the edited
            // record, not the controls.
            this.Editor.Recupera();

            // If any check fails, nothing is saved and the record stays in the editor for
            // correction.
            if (this.formValidatorConvocacao.IsValid)
            {
                this.Cursor = Cursors.WaitCursor;

                try
                {
                    // When Grava throws, OnInclusao is skipped and the record stays on screen.
                    Editor.Grava();

                    // Prepara para inclusão
                    Editor.OnInclusao();
                }
                finally
                {
                    // In finally so the wait cursor is removed even when saving throws.
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Replaces the saved record in the filter's list, matching by Id; skipped before the
        /// filter exists.
        /// </summary>
        private void AtualizaRegistroFiltro(Convocacao editado)
        {
            if (this.filtroHelper != null)
            {
                this.filtroHelper.AtualizaRegistros(x => x.Id, editado);
            }
        }

        /// <summary>
        /// Merges each saved record into the editor's list: unknown records are appended, known
        /// ones replaced in place so the grid row keeps its position.
        /// </summary>
        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            IList datasource = editor.DataSource as IList;

            foreach (Registro registro in e.Registros)
            {
                Convocacao novo = registro.Editado as Convocacao;

                if (novo != null)
                {
                    // IndexOf relies on Convocacao equality; -1 means the record is new to the
                    // list.
                    int indice = datasource.IndexOf(novo);
                    if (indice == -1)
                    {
                        datasource.Add(novo);
                    }
                    else
                    {
                        datasource[indice] = novo;
                    }

                    // Atualiza lista utilizada pelo motor de filtro.
                    AtualizaRegistroFiltro(novo);
                }
            }

            // Necessário para que o campo que foi perdido o foco atualize o valor para a caixa de texto.
            Focus();
        }

        /// <summary>
        /// Ends the whole application rather than just discarding the current edit.
        /// </summary>
        private void cancelarButton_Click(object sender, EventArgs e)
        {
            // Finaliza o módulo.
            Application.Exit();
        }

        /// <summary>
        /// Returns null until a company has been initialized.
        /// </summary>
        public Form GetFiltroForm()
        {
            return filtroForm;
        }

        /// <summary>
        /// Registers the filter fields and builds the filter form; the early return keeps a second
        /// company initialization from adding fields or subscribing twice.
        /// </summary>
        private void CriaFiltro(AbreEmpresaResult empresa)
        {
            if (this.filtroHelper != null)
            {
                return;
            }

            // The first argument is the key under which the helper stores this filter; the company
            // decides where it lives.
            this.filtroHelper = new FiltroHelper<Convocacao>("FiltroConvocacao", empresa);
            this.filtroHelper.OnFiltrar += FiltroHelperPeriodoeSocialOnFiltrar;
            // Employee filter allows several employees through a multi-select lookup keyed by
            // employee Id and has the highest priority in the form.
            this.filtroHelper.AdicionaCampo(x => x.IdFuncionario)
                .ComPrioridade(PrioridadeFiltro.Alta)
                .ComDescricao("Empregado:")
                .ComControl("conv_emp")
                .F4TextBoxSelecaoMultipla<FuncionarioSimplificado, FuncionarioTextBoxSelecaoMultipla>(x => x.Id, null);

            // The six date fields below all filter by a day/month/year range, each with its own
            // control key.
            this.filtroHelper.AdicionaCampo(x => x.DataConvocacao)
                .ParaFiltragem(TipoFiltro.Periodo)
                .ComPrioridade(PrioridadeFiltro.Normal)
                .ComDescricao("Convocação:")
                .ComControl("conv_dtc")
                .DataTextBox(TipoDataTextBox.DataDiaMesAno);

            this.filtroHelper.AdicionaCampo(x => x.DataAceite)
               .ParaFiltragem(TipoFiltro.Periodo)
               .ComPrioridade(PrioridadeFiltro.Normal)
               .ComDescricao("Aceite:")
               .ComControl("conv_dta")
               .DataTextBox(TipoDataTextBox.DataDiaMesAno);

            this.filtroHelper.AdicionaCampo(x => x.DataRecusa)
               .ParaFiltragem(TipoFiltro.Periodo)
               .ComPrioridade(PrioridadeFiltro.Normal)
               .ComDescricao("Recusa:")
               .ComControl("conv_dtr")
               .DataTextBox(TipoDataTextBox.DataDiaMesAno);

            this.filtroHelper.AdicionaCampo(x => x.InicioPrestacao)
                .ParaFiltragem(TipoFiltro.Periodo)
                .ComPrioridade(PrioridadeFiltro.Normal)
                .ComDescricao("Início:")
                .ComControl("conv_ip")
                .DataTextBox(TipoDataTextBox.DataDiaMesAno);

            this.filtroHelper.AdicionaCampo(x => x.TerminoPrestacao)
                .ParaFiltragem(TipoFiltro.Periodo)
                .ComPrioridade(PrioridadeFiltro.Normal)
                .ComDescricao("Término:")
                .ComControl("conv_tp")
                .DataTextBox(TipoDataTextBox.DataDiaMesAno);

            this.filtroHelper.AdicionaCampo(x => x.Pagamento)
                .ParaFiltragem(TipoFiltro.Periodo)
                .ComPrioridade(PrioridadeFiltro.Normal)
                .ComDescricao("Pagamento:")
                .ComControl("conv_pg")
                .DataTextBox(TipoDataTextBox.DataDiaMesAno);

            this.filtroHelper.AdicionaCampo(x => x.LocalTrabalho)
               .ComPrioridade(PrioridadeFiltro.Normal)
               .ComDescricao("Local trabalho:")
               .ComControl("conv_lt")
               .BaseEnumComboBox<TipoLocalIntermitente>();

            // The form title, help directory and module help name are fixed here; changing the
            // help name changes which help page opens.
            this.filtroForm = this.filtroHelper.MontarForm("Filtro de Convocações", RadarInstalacao.DiretorioAjuda, RadarInstance.Modulo.ToString() + ".ContextHelp", TamanhoTelaFiltro.Medium);
        }

        /// <summary>
        /// Applies a filter result: the editor gets a new list holding the filtered records, the
        /// grid is reloaded inside one update batch to avoid repeated redraws, and the editor
        /// returns to inclusion so no stale selection remains.
        /// </summary>
        void FiltroHelperPeriodoeSocialOnFiltrar(object sender, WK.Windows.Filtro.Objetos.OnFiltrarEventArgs<Convocacao> args)
        {
            this.wkGrid.GridControl.BeginUpdate();

            // Copies into an ArrayList so the editor gets a list it can add to and index, as
            // OnRegistrosGravados does.
            ArrayList arrayList = new ArrayList(args.ListaFiltrada.ToArray());
            this.Editor.SetDataSource(arrayList);

            this.wkGrid.Reload();
            this.wkGrid.GridControl.EndUpdate();

            Editor.OnInclusao();
        }

        /// <summary>
        /// Runs the filter again and returns the Ids of the matching records; requires the filter
        /// to exist.
        /// </summary>
        public uint[] GetIdsFiltrados()
        {
            return this.filtroHelper.FiltrarCampos().Select(x => x.Id).ToArray();
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure sets the message, points the validator
        /// at the offending field and returns, so only one error shows at a time. Lock-period
        /// violations throw a consistency exception instead of setting IsValid.
        /// </summary>
        void convocacaoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Inicial holds the record as it was loaded and Editado the recovered values; both
            // come from the first selected entry.
            Convocacao inicial = (Convocacao)Editor.Selecionados[0].Inicial;
            Convocacao editado = (Convocacao)Editor.Selecionados[0].Editado;

            // No edited record means nothing to check and the result stays as it was.
            if (editado == null)
            {
                return;
            }

            //Validações
            if (editado.IdFuncionario == 0)
            {
                e.IsValid = false;
                convocacaoCustomValidator.ControlToValidate = funcionarioTextBox;
                e.ErrorMessage = "Campo '" + Funcionario.DescricaoTela + "' deve ser informado.";

                return;
            }

            // Required dates are tested with EhDataZerada, one field at a time, in screen order.
            if (editado.DataConvocacao.EhDataZerada())
            {
                e.IsValid = false;
                convocacaoCustomValidator.ControlToValidate = convocacaoTextBox;
                e.ErrorMessage = "Campo 'Convocação' deve ser informado.";

                return;
            }

            if (editado.InicioPrestacao.EhDataZerada())
            {
                e.IsValid = false;
                convocacaoCustomValidator.ControlToValidate = inicioPrestacaoTextBox;
                e.ErrorMessage = "Campo 'Início' deve ser informado.";

                return;
            }

            if (editado.TerminoPrestacao.EhDataZerada())
            {
                e.IsValid = false;
                this.convocacaoCustomValidator.ControlToValidate = this.terminoPrestacaoTextBox;
                e.ErrorMessage = "Campo 'Término' deve ser informado.";

                return;
            }

            // Equal dates pass, so a one-day job with start and end on the same day is accepted.
            if (editado.TerminoPrestacao < editado.InicioPrestacao)
            {
                e.IsValid = false;
                this.convocacaoCustomValidator.ControlToValidate = this.terminoPrestacaoTextBox;
                e.ErrorMessage = "Campo 'Término' deve ser posterior ao início do período.";

                return;
            }

            if (editado.Pagamento.EhDataZerada())
            {
                e.IsValid = false;
                this.convocacaoCustomValidator.ControlToValidate = this.pagamentoTextBox;
                e.ErrorMessage = "Campo 'Pagamento' deve ser informado.";

                return;
            }

            // Payment on the last working day passes; only a payment before the end date is
            // rejected.
            if (editado.Pagamento < editado.TerminoPrestacao)
            {
                e.IsValid = false;
                this.convocacaoCustomValidator.ControlToValidate = this.pagamentoTextBox;
                e.ErrorMessage = "Campo 'Pagamento' deve ser posterior à prestação do serviço.";

                return;
            }

            // At least one weekday must be ticked.
            if (editado.DiasSemana.Count == 0)
            {
                e.IsValid = false;
                convocacaoCustomValidator.ControlToValidate = diasTrabalhadosTextBox;
                e.ErrorMessage = "Campo 'Dias Semana' deve ser informado.";

                return;
            }

            // Nenhum is the combo's empty choice and counts as not informed.
            if (editado.LocalTrabalho == TipoLocalIntermitente.Nenhum)
            {
                e.IsValid = false;
                convocacaoCustomValidator.ControlToValidate = localTrabalhoComboBox;
                e.ErrorMessage = "Campo 'Local' deve ser informado.";

                return;
            }

            // Throws rather than returning, so a locked period stops validation here. The later
            // checks read the database, so they run only after the cheaper checks pass.
            VerificarPeriodosBloqueio(inicial, editado);

            //Funcionário
            Funcionario funcionario = this.Editor.FuncionarioBiz.Le(editado.IdFuncionario);

            // If the employee cannot be loaded the contract and admission checks are skipped and
            // validation goes on to the overlap check.
            if (funcionario != null)
            {
                // The contract type is checked as of the end date, so an employee must be
                // intermittent on the last working day.
                if (funcionario.EhIntermitente(editado.TerminoPrestacao))
                {
                    if (editado.InicioPrestacao < funcionario.DataAdmissao)
                    {
                        e.IsValid = false;
                        convocacaoCustomValidator.ControlToValidate = inicioPrestacaoTextBox;
                        e.ErrorMessage = "Início da prestação de trabalho deve ser posterior à data de admissão do " + Funcionario.DescricaoTela + ".";

                        return;
                    }

                    // Fixed lower bound for the start date, named in the message.
                    if (editado.InicioPrestacao < new DateTime(2017, 11, 11))
                    {
                        e.IsValid = false;
                        convocacaoCustomValidator.ControlToValidate = inicioPrestacaoTextBox;
                        e.ErrorMessage = "Início da prestação de trabalho não pode ser anterior a 11/11/2017 (Lei nº 13.467/17).";

                        return;
                    }

                    // The start must be at least three calendar days after the call: a call on day
                    // D accepts a start on D+3 and rejects D+2.
                    if (editado.InicioPrestacao < editado.DataConvocacao.AddDays(3))
                    {
                        e.IsValid = false;
                        convocacaoCustomValidator.ControlToValidate = inicioPrestacaoTextBox;
                        e.ErrorMessage = "Início da prestação de trabalho deve ser pelo menos três dias corridos após a data de convocação.";

                        return;
                    }
                }
                else
                {
                    // Repeats the rule of funcionarioTextBox_Validating for records that reach
                    // validation with a non-intermittent employee.
                    e.IsValid = false;
                    convocacaoCustomValidator.ControlToValidate = funcionarioTextBox;
                    e.ErrorMessage = "Convocações permitidas apenas para " + Funcionario.DescricaoTelaPlural + " com contrato de trabalho intermitente.";
                    return;
                }
            }

            //Outra convocação no período
            ConvocacaoFiltro convocacaoFiltro = new ConvocacaoFiltro();
            // Searches every call of the same employee, including this one if it is already saved.
            convocacaoFiltro.AdicionaFuncionario(new[] { editado.IdFuncionario });

            // For the record itself, a call with linked calculation blocks any change; for every
            // other call, any overlap between its start–end range and the edited range rejects the
            // save and names that call's code.
            foreach (Convocacao convocacao in this.Editor.ConvocacaoBiz.Busca(convocacaoFiltro))
            {
                if (convocacao.Id == editado.Id)
                {
                    if (Editor.ConvocacaoBiz.TemConvocacaoVinculada(inicial))
                    {
                        e.IsValid = false;
                        convocacaoCustomValidator.ControlToValidate = inicioPrestacaoTextBox;
                        e.ErrorMessage = "A convocação já possui cálculo vinculado e não pode ser alterada.";

                        return;
                    }
                }
                else if (convocacao.InicioPrestacao.TemInterseccaoPeriodo(convocacao.TerminoPrestacao, editado.InicioPrestacao, editado.TerminoPrestacao))
                {
                    e.IsValid = false;
                    convocacaoCustomValidator.ControlToValidate = inicioPrestacaoTextBox;
                    e.ErrorMessage = string.Format("O {0} já possui convocação ({1}) para o período informado.", Funcionario.DescricaoTela, convocacao.Codigo);

                    return;
                }
            }

            //Férias
            FeriasFiltro feriasFiltro = new FeriasFiltro();
            // Searches vacations of the employee within the work range; periods are not
            // recalculated during the search.
            feriasFiltro.AdicionaFuncionario(editado.IdFuncionario);
            feriasFiltro.DataInicio = editado.InicioPrestacao;
            feriasFiltro.DataRetorno = editado.TerminoPrestacao;
            feriasFiltro.TipoPeriodoFiltro = FeriasFiltro.TipoPeriodoFerias.Periodo;
            feriasFiltro.AtualizarPeriodosFerias = false;

            // Any vacation found in the range rejects the save.
            if (this.Editor.FeriasBiz.Busca(feriasFiltro).FirstOrDefault() != null)
            {
                e.IsValid = false;
                convocacaoCustomValidator.ControlToValidate = inicioPrestacaoTextBox;
                e.ErrorMessage = "O " + Funcionario.DescricaoTela + " possui férias gozadas no período informado.";

                return;
            }
        }

        /// <summary>
        /// Month/year rules: a saved record's original period must lie inside the open movement
        /// period and after the lock month before it may be changed, and the new period must meet
        /// the same rules. If BloquearAte is month M, a period starting in M is rejected and one
        /// starting in M+1 passes.
        /// </summary>
        private void VerificarPeriodosBloqueio(Convocacao inicial, Convocacao editado)
        {
            // Only records already saved (Id > 0) have an original period to check; a new record
            // checks only its edited period.
            if (inicial.Id > 0)
            {
                if (inicial.InicioPeriodo > Periodos.TerminoMovimentacao || inicial.TerminoPeriodo > Periodos.TerminoMovimentacao)
                {
                    throw new WKConsistenciaException(string.Format("Não é permitido alterar convocações com período maior que o campo 'Mês Final' do período de movimentação do Radar Empresarial ({0}).", Periodos.TerminoMovimentacao));
                }

                if (inicial.InicioPeriodo < Periodos.InicioMovimentacao || inicial.TerminoPeriodo < Periodos.InicioMovimentacao)
                {
                    throw new WKConsistenciaException(string.Format("Não é permitido alterar convocações com período menor que o campo 'Mês Inicial' do período de movimentação do Radar Empresarial ({0}).", Periodos.InicioMovimentacao));
                }

                if (inicial.InicioPeriodo <= Periodos.BloquearAte || inicial.TerminoPeriodo <= Periodos.BloquearAte)
                {
                    throw new WKConsistenciaException(string.Format("Não é permitido alterar convocações com período igual ou menor que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", Periodos.BloquearAte));
                }
            }

            // Both start and end months are tested, so a period that only partly leaves the
            // movement range is still rejected.
            if (editado.InicioPeriodo > Periodos.TerminoMovimentacao || editado.TerminoPeriodo > Periodos.TerminoMovimentacao)
            {
                throw new WKConsistenciaException(string.Format("Período da convocação deve ser menor ou igual ao campo 'Mês Final' do período de movimentação do Radar Empresarial ({0}).", Periodos.TerminoMovimentacao));
            }

            if (editado.InicioPeriodo < Periodos.InicioMovimentacao || editado.TerminoPeriodo < Periodos.InicioMovimentacao)
            {
                throw new WKConsistenciaException(string.Format("Período da convocação deve ser maior ou igual ao campo 'Mês Inicial' do período de movimentação do Radar Empresarial ({0}).", Periodos.InicioMovimentacao));
            }

            if (editado.InicioPeriodo <= Periodos.BloquearAte || editado.TerminoPeriodo <= Periodos.BloquearAte)
            {
                throw new WKConsistenciaException(string.Format("Período da convocação deve ser maior que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", Periodos.BloquearAte));
            }
        }

        /// <summary>
        /// Produces every cell's text from the row's record; runs per cell, so the employee and
        /// history columns read from their business objects each time a cell is drawn.
        /// </summary>
        private void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            Convocacao convocacao = e.DataSource as Convocacao;

            if (convocacao == null)
            {
                return;
            }

            // Set before the column dispatch so every cell of a deleted row is dark red.
            if (convocacao.Excluido)
            {
                e.Style.TextColor = Color.DarkRed;
            }

            if (e.Column == codigoGridColumn)
            {
                e.Style.Text = convocacao.Codigo.ToString();

                return;
            }

            if (e.Column == funcionarioGridColumn)
            {
                // An employee that cannot be loaded leaves the cell empty instead of failing.
                FuncionarioSimplificado funcionario = this.Editor.FuncionarioBiz.LeSimplificado(convocacao.IdFuncionario);

                e.Style.Text = funcionario != null ? String.Format("{0} - {1}", funcionario.Codigo, funcionario.Nome) : String.Empty;

                return;
            }

            if (e.Column == dataGridColumn)
            {
                e.Style.Text = convocacao.DataConvocacao.FormatDateTimeToString();

                return;
            }

            if (e.Column == dataAceiteGridColumn)
            {
                e.Style.Text = convocacao.DataAceite.FormatDateTimeToString();

                return;
            }

            if (e.Column == dataRecusaGridColumn)
            {
                e.Style.Text = convocacao.DataRecusa.FormatDateTimeToString();

                return;
            }

            if (e.Column == localGridColumn)
            {
                e.Style.Text = convocacao.LocalTrabalho.GetDescricao();

                return;
            }

            if (e.Column == inicioGridColumn)
            {
                e.Style.Text = convocacao.InicioPrestacao.FormatDateTimeToString();

                return;
            }

            if (e.Column == terminoGridColumn)
            {
                e.Style.Text = convocacao.TerminoPrestacao.FormatDateTimeToString();

                return;
            }

            if (e.Column == pagamentoGridColumn)
            {
                e.Style.Text = convocacao.Pagamento.FormatDateTimeToString();

                return;
            }

            // Communication cell shows "code - description" with the complements filled in;
            // without a history it shows only the complements applied to "*", or nothing.
            if (e.Column == comunicacaoGridColumn)
            {
                string comunicacao = string.Empty;

                if (convocacao.IdMeioComunicacao != 0)
                {
                    Historico historico = Editor.HistoricoBiz.Le(convocacao.IdMeioComunicacao);

                    // A missing history or an empty code or description leaves the cell empty.
                    if (historico?.Codigo.Length > 0 && historico.Descricao.Length > 0)
                    {
                        comunicacao = string.Concat(historico.Codigo, " - ", historico.Descricao.MontaComplemento(convocacao.ComplementoComunicacao));
                    }
                }
                else
                {
                    comunicacao = convocacao.ComplementoComunicacao.TemComplementos ? "*".MontaComplemento(convocacao.ComplementoComunicacao) : String.Empty;
                }

                e.Style.Text = comunicacao;

                return;
            }

            // Same rule as the communication column, using the refusal reason and its complements.
            if (e.Column == motivoGridColumn)
            {
                string motivo = string.Empty;

                if (convocacao.IdMotivoRecusa != 0)
                {
                    Historico historico = Editor.HistoricoBiz.Le(convocacao.IdMotivoRecusa);

                    if (historico?.Codigo.Length > 0 && historico.Descricao.Length > 0)
                    {
                        motivo = string.Concat(historico.Codigo, " - ", historico.Descricao.MontaComplemento(convocacao.ComplementoMotivo));
                    }
                }
                else
                {
                    motivo = convocacao.ComplementoMotivo.TemComplementos ? "*".MontaComplemento(convocacao.ComplementoMotivo) : String.Empty;
                }

                e.Style.Text = motivo;

                return;
            }

            // Last column; no return follows because nothing comes after it.
            if (e.Column == excluidoGridColumn)
            {
                e.Style.Text = convocacao.Excluido.ParaString();
            }
        }

        /// <summary>
        /// Keeps the hidden month/year boxes in step with the work dates: any day of month M gives
        /// month M. These are the values the lock-period checks use on screen.
        /// </summary>
        private void OnPrestacaoDataChanged(object sender, EventArgs e)
        {
            inicioPeriodoTextBox.MesAno = new MesAno(inicioPrestacaoTextBox.Data);
            terminoPeriodoTextBox.MesAno = new MesAno(terminoPrestacaoTextBox.Data);
        }

        /// <summary>
        /// Rejects a chosen employee who is not intermittent and keeps focus in the box.
        /// </summary>
        private void funcionarioTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FuncionarioSimplificado funcionario = funcionarioTextBox.FuncionarioSelecionado;
            
            // With no employee selected the comparison is null == false, which is false, so an
            // empty field is not blocked here; the validator catches it later.
            if (funcionario?.EhIntermitente() == false)
            {
                MessageBox.Show("Convocações permitidas apenas para " + Funcionario.DescricaoTelaPlural + " com contrato de trabalho intermitente.", "Radar Folha", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Acceptance and refusal exclude each other: once an acceptance date is typed, refusal
        /// becomes read-only and is cleared.
        /// </summary>
        private void aceiteTextBox_TextChanged(object sender, EventArgs e)
        {
            // DateTime.MinValue stands for an empty date box.
            recusaTextBox.ReadOnly = aceiteTextBox.Data != DateTime.MinValue;
            recusaTextBox.TabStop = !recusaTextBox.ReadOnly;

            if (recusaTextBox.ReadOnly)
            {
                recusaTextBox.Data = DateTime.MinValue;
            }
        }

        /// <summary>
        /// A refusal date locks and clears acceptance, and only a refusal date allows editing the
        /// refusal reason.
        /// </summary>
        private void recusaTextBox_TextChanged(object sender, EventArgs e)
        {
            aceiteTextBox.ReadOnly = recusaTextBox.Data != DateTime.MinValue;
            aceiteTextBox.TabStop = !aceiteTextBox.ReadOnly;

            if (aceiteTextBox.ReadOnly)
            {
                aceiteTextBox.Data = DateTime.MinValue;
            }

            // The reason fields follow the refusal date: editable only while a refusal date is
            // present.
            motivoTextBox.ReadOnly = recusaTextBox.Data == DateTime.MinValue;
            motivoTextBox.TabStop = !motivoTextBox.ReadOnly;

            motivoComplementoTextBox.ReadOnly = motivoTextBox.ReadOnly;
            motivoComplementoTextBox.TabStop = motivoTextBox.TabStop;

            // Removing the refusal date also removes the reason and its complements, so a record
            // without refusal never keeps an old reason.
            if (motivoTextBox.ReadOnly)
            {
                motivoTextBox.IdHistorico = 0;
                motivoComplementoTextBox.Complementos.LimpaComplementos();
            }
        }
    }
}
