using System;
using System.ComponentModel;

namespace FPASO
{
    partial class ASOIndividualUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Instância do Biz da <see cref="WK.Radar.Objetos.Exame"/>.
        /// </summary>
        public WK.Radar.Folha.Biz.ExameBiz ExamesBiz
        {
            get { return examesBiz ?? (examesBiz = new WK.Radar.Folha.Biz.ExameBiz(WK.Radar.RadarInstance.EmpresaAtual)); }
        }

        /// <summary>
        /// Instância do Biz da <see cref="WK.Radar.Objetos.Atestado"/>.
        /// </summary>
        public WK.Radar.Folha.Biz.AtestadoBiz AtestadosBiz
        {
            get { return atestadosBiz ?? (atestadosBiz = new WK.Radar.Folha.Biz.AtestadoBiz(WK.Radar.RadarInstance.EmpresaAtual)); }
        }

        /// <summary>
        /// Instância do Biz da <see cref="WK.Radar.Objetos.Cargo"/>.
        /// </summary>
        public WK.Radar.Biz.CargoBiz CargoBiz
        {
            get { return cargoBiz ?? (cargoBiz = new WK.Radar.Biz.CargoBiz(WK.Radar.RadarInstance.EmpresaAtual)); }
        }

        public WK.Windows.Filtro.FiltroHelper<WK.Radar.Objetos.ASOEmpregado> FiltroHelper
        {
            get
            {
                return editor.FiltroHelper;
            }
            set
            {
                editor.FiltroHelper = value;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                WK.Radar.RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataPanel = new System.Windows.Forms.Panel();
            this.validadeDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.dataDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.coordenadorDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.codigoTextBox = new WK.Radar.Windows.MascaraTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.UFComboBox = new WK.Radar.Windows.EstadosComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CRMTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.resultadoComboBox = new WK.Windows.Forms.BaseEnumComboBox();
            this.medicoTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.agentesNocivosLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tipoLabel = new System.Windows.Forms.Label();
            this.tipoAtestadoComboBox = new WK.Radar.Folha.Windows.TipoAtestadoComboBox();
            this.dataAtestadoTextBox = new WK.Windows.Forms.DataTextBox();
            this.dataLabel = new System.Windows.Forms.Label();
            this.validadeAtestadoTextBox = new WK.Windows.Forms.DataTextBox();
            this.validadeLabel = new System.Windows.Forms.Label();
            this.nomeEmpregadoLabel = new System.Windows.Forms.Label();
            this.empregadoLabel = new System.Windows.Forms.Label();
            this.funcionarioTextBox = new WK.Radar.Windows.FuncionarioTextBox();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.agentesNocivosTextBox = new WK.Radar.Windows.ItensTabelaESocialTextBoxSelecaoMultipla();
            this.coordenadorTextBox = new WK.Radar.Windows.TerceiroTextBox();
            this.examesUserControl = new WK.Radar.Folha.Windows.ExamesUserControl();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.dataGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.funcionarioGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.asoGrid = new WK.Windows.Forms.WKGrid();
            this.tipoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.resultadoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.coordenadorGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.excluidoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.wkSplitter = new WK.Windows.Forms.WKSplitter();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.empregadoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.empregadoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.tipoCompareValidator = new WK.Windows.Forms.Validators.CompareValidator();
            this.dataRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.validadeRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.resultadoCompareValidator = new WK.Windows.Forms.Validators.CompareValidator();
            this.atestadosCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.dataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.asoGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // dataPanel
            // 
            this.dataPanel.AutoScroll = true;
            this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(480, 190);
            this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPanel.Controls.Add(this.validadeDescricaoLabel);
            this.dataPanel.Controls.Add(this.dataDescricaoLabel);
            this.dataPanel.Controls.Add(this.coordenadorDescricaoLabel);
            this.dataPanel.Controls.Add(this.label8);
            this.dataPanel.Controls.Add(this.codigoTextBox);
            this.dataPanel.Controls.Add(this.label7);
            this.dataPanel.Controls.Add(this.UFComboBox);
            this.dataPanel.Controls.Add(this.label4);
            this.dataPanel.Controls.Add(this.CRMTextBox);
            this.dataPanel.Controls.Add(this.label3);
            this.dataPanel.Controls.Add(this.resultadoComboBox);
            this.dataPanel.Controls.Add(this.medicoTextBox);
            this.dataPanel.Controls.Add(this.label2);
            this.dataPanel.Controls.Add(this.label5);
            this.dataPanel.Controls.Add(this.agentesNocivosLabel);
            this.dataPanel.Controls.Add(this.label6);
            this.dataPanel.Controls.Add(this.tipoLabel);
            this.dataPanel.Controls.Add(this.tipoAtestadoComboBox);
            this.dataPanel.Controls.Add(this.dataAtestadoTextBox);
            this.dataPanel.Controls.Add(this.dataLabel);
            this.dataPanel.Controls.Add(this.validadeAtestadoTextBox);
            this.dataPanel.Controls.Add(this.validadeLabel);
            this.dataPanel.Controls.Add(this.nomeEmpregadoLabel);
            this.dataPanel.Controls.Add(this.empregadoLabel);
            this.dataPanel.Controls.Add(this.funcionarioTextBox);
            this.dataPanel.Controls.Add(this.acaoLabel);
            this.dataPanel.Controls.Add(this.cancelarButton);
            this.dataPanel.Controls.Add(this.okButton);
            this.dataPanel.Controls.Add(this.agentesNocivosTextBox);
            this.dataPanel.Controls.Add(this.coordenadorTextBox);
            this.dataPanel.Controls.Add(this.examesUserControl);
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Location = new System.Drawing.Point(0, 78);
            this.dataPanel.MinimumSize = new System.Drawing.Size(4, 550);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(801, 556);
            this.dataPanel.TabIndex = 2;
            // 
            // validadeDescricaoLabel
            // 
            this.formDataBinder.SetBindActions(this.validadeDescricaoLabel, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.validadeDescricaoLabel, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.validadeDescricaoLabel, null);
            this.validadeDescricaoLabel.Location = new System.Drawing.Point(462, 119);
            this.validadeDescricaoLabel.Name = "validadeDescricaoLabel";
            this.validadeDescricaoLabel.Size = new System.Drawing.Size(99, 13);
            this.validadeDescricaoLabel.TabIndex = 8;
            // 
            // dataDescricaoLabel
            // 
            this.formDataBinder.SetBindActions(this.dataDescricaoLabel, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.dataDescricaoLabel, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.dataDescricaoLabel, null);
            this.dataDescricaoLabel.Location = new System.Drawing.Point(187, 93);
            this.dataDescricaoLabel.Name = "dataDescricaoLabel";
            this.dataDescricaoLabel.Size = new System.Drawing.Size(99, 13);
            this.dataDescricaoLabel.TabIndex = 5;
            // 
            // coordenadorDescricaoLabel
            // 
            this.coordenadorDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.coordenadorDescricaoLabel, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.coordenadorDescricaoLabel, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.coordenadorDescricaoLabel, null);
            this.coordenadorDescricaoLabel.Location = new System.Drawing.Point(187, 223);
            this.coordenadorDescricaoLabel.Name = "coordenadorDescricaoLabel";
            this.coordenadorDescricaoLabel.Size = new System.Drawing.Size(601, 13);
            this.coordenadorDescricaoLabel.TabIndex = 21;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label8, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label8, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label8, null);
            this.label8.Location = new System.Drawing.Point(8, 223);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Coordenador:";
            // 
            // codigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.RecuperaMostraLimpaRegistro);
            this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
            this.codigoTextBox.Location = new System.Drawing.Point(93, 34);
            this.codigoTextBox.Mascara = "####-######";
            this.codigoTextBox.MensagemErro = "";
            this.codigoTextBox.MostrarMascaraSempre = true;
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.ReadOnly = true;
            this.codigoTextBox.Size = new System.Drawing.Size(88, 20);
            this.codigoTextBox.TabIndex = 1;
            this.codigoTextBox.TabStop = false;
            this.codigoTextBox.Text = "-";
            this.codigoTextBox.TextoNaoFormatado = "-";
            this.codigoTextBox.TipoDigito = WK.Radar.Windows.TipoDigito.Texto;
            this.codigoTextBox.ValidaZero = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label7, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label7, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label7, null);
            this.label7.Location = new System.Drawing.Point(8, 41);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Código:";
            // 
            // UFComboBox
            // 
            this.UFComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.UFComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.UFComboBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.UFComboBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.UFComboBox, "");
            this.UFComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UFComboBox.FormattingEnabled = true;
            this.UFComboBox.Location = new System.Drawing.Point(366, 190);
            this.UFComboBox.MaxLength = 2;
            this.UFComboBox.Name = "UFComboBox";
            this.UFComboBox.Size = new System.Drawing.Size(50, 21);
            this.UFComboBox.TabIndex = 20;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label4, null);
            this.label4.Location = new System.Drawing.Point(335, 197);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "UF:";
            // 
            // CRMTextBox
            // 
            this.formDataBinder.SetBindActions(this.CRMTextBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.CRMTextBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.CRMTextBox, "CRMMedico");
            this.CRMTextBox.Location = new System.Drawing.Point(93, 190);
            this.CRMTextBox.MaxLength = 8;
            this.CRMTextBox.Name = "CRMTextBox";
            this.CRMTextBox.Size = new System.Drawing.Size(88, 20);
            this.CRMTextBox.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label3, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label3, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label3, null);
            this.label3.Location = new System.Drawing.Point(8, 197);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "CRM:";
            // 
            // resultadoComboBox
            // 
            this.resultadoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.resultadoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.resultadoComboBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.resultadoComboBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.resultadoComboBox, "Resultado");
            this.resultadoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.resultadoComboBox.Filtro = new string[0];
            this.resultadoComboBox.FormattingEnabled = true;
            this.resultadoComboBox.Location = new System.Drawing.Point(93, 138);
            this.resultadoComboBox.Name = "resultadoComboBox";
            this.resultadoComboBox.OrdenacaoAlfabetica = true;
            this.resultadoComboBox.Size = new System.Drawing.Size(153, 21);
            this.resultadoComboBox.TabIndex = 11;
            // 
            // medicoTextBox
            // 
            this.medicoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.medicoTextBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.medicoTextBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.medicoTextBox, "Medico");
            this.medicoTextBox.Location = new System.Drawing.Point(93, 164);
            this.medicoTextBox.MaxLength = 60;
            this.medicoTextBox.Name = "medicoTextBox";
            this.medicoTextBox.Size = new System.Drawing.Size(695, 20);
            this.medicoTextBox.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label2, null);
            this.label2.Location = new System.Drawing.Point(8, 171);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Médico:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label5, null);
            this.label5.Location = new System.Drawing.Point(8, 145);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Resultado:";
            // 
            // agentesNocivosLabel
            // 
            this.agentesNocivosLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.agentesNocivosLabel, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.agentesNocivosLabel, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.agentesNocivosLabel, null);
            this.agentesNocivosLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.agentesNocivosLabel.Location = new System.Drawing.Point(462, 145);
            this.agentesNocivosLabel.Name = "agentesNocivosLabel";
            this.agentesNocivosLabel.Size = new System.Drawing.Size(326, 13);
            this.agentesNocivosLabel.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label6, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.label6, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.label6, null);
            this.label6.Location = new System.Drawing.Point(269, 145);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Agentes Nocivos:";
            // 
            // tipoLabel
            // 
            this.tipoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.tipoLabel, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.tipoLabel, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.tipoLabel, null);
            this.tipoLabel.Location = new System.Drawing.Point(8, 119);
            this.tipoLabel.Name = "tipoLabel";
            this.tipoLabel.Size = new System.Drawing.Size(31, 13);
            this.tipoLabel.TabIndex = 6;
            this.tipoLabel.Text = "Tipo:";
            // 
            // tipoAtestadoComboBox
            // 
            this.tipoAtestadoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoAtestadoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoAtestadoComboBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.tipoAtestadoComboBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.tipoAtestadoComboBox, "Tipo");
            this.tipoAtestadoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoAtestadoComboBox.Filtro = new string[0];
            this.tipoAtestadoComboBox.FormattingEnabled = true;
            this.tipoAtestadoComboBox.Location = new System.Drawing.Point(93, 112);
            this.tipoAtestadoComboBox.Name = "tipoAtestadoComboBox";
            this.tipoAtestadoComboBox.Size = new System.Drawing.Size(153, 21);
            this.tipoAtestadoComboBox.TabIndex = 7;
            this.tipoAtestadoComboBox.SelectedIndexChanged += new System.EventHandler(this.tipoAtestadoComboBox_SelectedIndexChanged);
            // 
            // dataAtestadoTextBox
            // 
            this.formDataBinder.SetBindActions(this.dataAtestadoTextBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.dataAtestadoTextBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.dataAtestadoTextBox, "Data");
            this.dataAtestadoTextBox.DescricaoLabel = this.dataDescricaoLabel;
            this.dataAtestadoTextBox.Location = new System.Drawing.Point(93, 86);
            this.dataAtestadoTextBox.Name = "dataAtestadoTextBox";
            this.dataAtestadoTextBox.Size = new System.Drawing.Size(88, 20);
            this.dataAtestadoTextBox.TabIndex = 4;
            this.dataAtestadoTextBox.Text = "00/00/0000";
            this.dataAtestadoTextBox.Validated += new System.EventHandler(this.dataAtestadoTextBox_Validated);
            // 
            // dataLabel
            // 
            this.dataLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.dataLabel, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.dataLabel, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.dataLabel, null);
            this.dataLabel.Location = new System.Drawing.Point(8, 93);
            this.dataLabel.Name = "dataLabel";
            this.dataLabel.Size = new System.Drawing.Size(33, 13);
            this.dataLabel.TabIndex = 3;
            this.dataLabel.Text = "Data:";
            // 
            // validadeAtestadoTextBox
            // 
            this.formDataBinder.SetBindActions(this.validadeAtestadoTextBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.validadeAtestadoTextBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.validadeAtestadoTextBox, "Validade");
            this.validadeAtestadoTextBox.DescricaoLabel = this.validadeDescricaoLabel;
            this.validadeAtestadoTextBox.Location = new System.Drawing.Point(366, 112);
            this.validadeAtestadoTextBox.Name = "validadeAtestadoTextBox";
            this.validadeAtestadoTextBox.Size = new System.Drawing.Size(88, 20);
            this.validadeAtestadoTextBox.TabIndex = 9;
            this.validadeAtestadoTextBox.Text = "00/00/0000";
            // 
            // validadeLabel
            // 
            this.validadeLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.validadeLabel, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.validadeLabel, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.validadeLabel, null);
            this.validadeLabel.Location = new System.Drawing.Point(308, 119);
            this.validadeLabel.Name = "validadeLabel";
            this.validadeLabel.Size = new System.Drawing.Size(51, 13);
            this.validadeLabel.TabIndex = 8;
            this.validadeLabel.Text = "Validade:";
            // 
            // nomeEmpregadoLabel
            // 
            this.nomeEmpregadoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.nomeEmpregadoLabel, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.nomeEmpregadoLabel, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.nomeEmpregadoLabel, null);
            this.nomeEmpregadoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nomeEmpregadoLabel.Location = new System.Drawing.Point(187, 67);
            this.nomeEmpregadoLabel.Name = "nomeEmpregadoLabel";
            this.nomeEmpregadoLabel.Size = new System.Drawing.Size(601, 13);
            this.nomeEmpregadoLabel.TabIndex = 3;
            this.nomeEmpregadoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // empregadoLabel
            // 
            this.empregadoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.empregadoLabel, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.empregadoLabel, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.empregadoLabel, null);
            this.empregadoLabel.Location = new System.Drawing.Point(8, 67);
            this.empregadoLabel.Name = "empregadoLabel";
            this.empregadoLabel.Size = new System.Drawing.Size(64, 13);
            this.empregadoLabel.TabIndex = 1;
            this.empregadoLabel.Text = "Empregado:";
            // 
            // funcionarioTextBox
            // 
            this.formDataBinder.SetBindActions(this.funcionarioTextBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.funcionarioTextBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.funcionarioTextBox, "IdFuncionario");
            this.funcionarioTextBox.DescricaoLabel = this.nomeEmpregadoLabel;
            this.funcionarioTextBox.ExibirDemitidos = true;
            this.funcionarioTextBox.FilialTextBox = null;
            this.funcionarioTextBox.GeneroMasculino = true;
            this.funcionarioTextBox.Location = new System.Drawing.Point(93, 60);
            this.funcionarioTextBox.MaxLength = 10;
            this.funcionarioTextBox.Name = "funcionarioTextBox";
            this.funcionarioTextBox.Numerico = true;
            this.funcionarioTextBox.Size = new System.Drawing.Size(88, 20);
            this.funcionarioTextBox.TabIndex = 2;
            this.funcionarioTextBox.RegistroChanged += new System.EventHandler(this.funcionarioTextBox_RegistroChanged);
            // 
            // acaoLabel
            // 
            this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(8, 8);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(248, 16);
            this.acaoLabel.TabIndex = 0;
            this.acaoLabel.Text = "Inclusão";
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.cancelarButton.CausesValidation = false;
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(715, 526);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 24;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.OnSair);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(635, 526);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 23;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // agentesNocivosTextBox
            // 
            this.formDataBinder.SetBindActions(this.agentesNocivosTextBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.agentesNocivosTextBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.agentesNocivosTextBox, null);
            this.agentesNocivosTextBox.DescricaoLabel = this.agentesNocivosLabel;
            this.agentesNocivosTextBox.GeneroMasculino = false;
            this.agentesNocivosTextBox.Location = new System.Drawing.Point(366, 138);
            this.agentesNocivosTextBox.Name = "agentesNocivosTextBox";
            this.agentesNocivosTextBox.Size = new System.Drawing.Size(88, 20);
            this.agentesNocivosTextBox.TabIndex = 13;
            this.agentesNocivosTextBox.TemBotaoF4 = true;
            this.agentesNocivosTextBox.Tabela = WK.Radar.Objetos.TipoTabelaESocial.AgentesNocivosExposicao;
            this.agentesNocivosTextBox.ZeroComoTodos = false;
            // 
            // coordenadorTextBox
            // 
            this.formDataBinder.SetBindActions(this.coordenadorTextBox, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.coordenadorTextBox, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.coordenadorTextBox, "IdCoordenador");
            this.coordenadorTextBox.DescricaoLabel = this.coordenadorDescricaoLabel;
            this.coordenadorTextBox.GeneroMasculino = true;
            this.coordenadorTextBox.Location = new System.Drawing.Point(93, 216);
            this.coordenadorTextBox.Name = "coordenadorTextBox";
            this.coordenadorTextBox.Size = new System.Drawing.Size(88, 20);
            this.coordenadorTextBox.TabIndex = 20;
            // 
            // examesUserControl
            // 
            this.examesUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.examesUserControl, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.examesUserControl, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.examesUserControl, null);
            this.examesUserControl.Enabled = false;
            this.examesUserControl.Location = new System.Drawing.Point(5, 247);
            this.examesUserControl.MinimumSize = new System.Drawing.Size(0, 270);
            this.examesUserControl.Name = "examesUserControl";
            this.examesUserControl.Size = new System.Drawing.Size(784, 271);
            this.examesUserControl.TabIndex = 22;
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.MappingName = "Codigo";
            this.codigoGridColumn.Text = "Código";
            // 
            // dataGridColumn
            // 
            this.dataGridColumn.DefaultWidth = 90;
            this.dataGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.dataGridColumn.MappingName = "Data";
            this.dataGridColumn.Text = "Data";
            // 
            // funcionarioGridColumn
            // 
            this.funcionarioGridColumn.DefaultWidth = 250;
            this.funcionarioGridColumn.MappingName = null;
            this.funcionarioGridColumn.Text = "Empregado";
            // 
            // asoGrid
            // 
            this.formDataBinder.SetBindActions(this.asoGrid, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.asoGrid, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.asoGrid, null);
            this.asoGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.dataGridColumn,
            this.funcionarioGridColumn,
            this.tipoGridColumn,
            this.resultadoGridColumn,
            this.coordenadorGridColumn,
            this.excluidoGridColumn});
            this.asoGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.asoGrid.Location = new System.Drawing.Point(0, 0);
            this.asoGrid.Name = "asoGrid";
            this.asoGrid.Size = new System.Drawing.Size(801, 75);
            this.asoGrid.TabIndex = 0;
            this.asoGrid.TabStop = false;
            this.asoGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.asoGrid_LoadCellStyle);
            // 
            // tipoGridColumn
            // 
            this.tipoGridColumn.DefaultWidth = 120;
            this.tipoGridColumn.MappingName = "Tipo";
            this.tipoGridColumn.Text = "Tipo";
            // 
            // resultadoGridColumn
            // 
            this.resultadoGridColumn.DefaultWidth = 120;
            this.resultadoGridColumn.MappingName = "Resultado";
            this.resultadoGridColumn.Text = "Resultado";
            // 
            // coordenadorGridColumn
            // 
            this.coordenadorGridColumn.DefaultWidth = 220;
            this.coordenadorGridColumn.MappingName = null;
            this.coordenadorGridColumn.Text = "Coordenador";
            // 
            // excluidoGridColumn
            // 
            this.excluidoGridColumn.DefaultWidth = 80;
            this.excluidoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.excluidoGridColumn.MappingName = null;
            this.excluidoGridColumn.Text = "Excluído";
            // 
            // wkSplitter
            // 
            this.formDataBinder.SetBindActions(this.wkSplitter, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this.wkSplitter, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this.wkSplitter, null);
            this.wkSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkSplitter.Location = new System.Drawing.Point(0, 75);
            this.wkSplitter.Name = "wkSplitter";
            this.wkSplitter.Size = new System.Drawing.Size(801, 3);
            this.wkSplitter.TabIndex = 1;
            this.wkSplitter.TabStop = false;
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.empregadoCustomValidator,
            this.empregadoRequiredFieldValidator,
            this.tipoCompareValidator,
            this.dataRequiredFieldValidator,
            this.validadeRequiredFieldValidator,
            this.resultadoCompareValidator,
            this.atestadosCustomValidator});
            // 
            // empregadoCustomValidator
            // 
            this.empregadoCustomValidator.ControlToValidate = this.funcionarioTextBox;
            this.empregadoCustomValidator.CustomMessage = false;
            this.empregadoCustomValidator.Enabled = true;
            this.empregadoCustomValidator.ErrorMessage = "Não é permitida a alteração das informações de atestados/exames de empregados dem" +
                "itidos.";
            this.empregadoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.empregadoCustomValidator_CustomValidation);
            // 
            // empregadoRequiredFieldValidator
            // 
            this.empregadoRequiredFieldValidator.ControlToValidate = this.funcionarioTextBox;
            this.empregadoRequiredFieldValidator.CustomMessage = false;
            this.empregadoRequiredFieldValidator.Enabled = true;
            this.empregadoRequiredFieldValidator.ErrorMessage = "O campo \'Empregado\' deve ser informado.";
            // 
            // tipoCompareValidator
            // 
            this.tipoCompareValidator.ControlToValidate = this.tipoAtestadoComboBox;
            this.tipoCompareValidator.CustomMessage = false;
            this.tipoCompareValidator.Enabled = true;
            this.tipoCompareValidator.ErrorMessage = "O campo \'Tipo\' deve ser informado.";
            this.tipoCompareValidator.ValorComparacao = "(Nenhum)";
            // 
            // dataRequiredFieldValidator
            // 
            this.dataRequiredFieldValidator.ControlToValidate = this.dataAtestadoTextBox;
            this.dataRequiredFieldValidator.CustomMessage = false;
            this.dataRequiredFieldValidator.Enabled = true;
            this.dataRequiredFieldValidator.ErrorMessage = "O campo \'Data\' deve ser informado.";
            // 
            // validadeRequiredFieldValidator
            // 
            this.validadeRequiredFieldValidator.ControlToValidate = this.validadeAtestadoTextBox;
            this.validadeRequiredFieldValidator.CustomMessage = false;
            this.validadeRequiredFieldValidator.Enabled = true;
            this.validadeRequiredFieldValidator.ErrorMessage = "O campo \'Validade\' deve ser informado.";
            // 
            // resultadoCompareValidator
            // 
            this.resultadoCompareValidator.ControlToValidate = this.resultadoComboBox;
            this.resultadoCompareValidator.CustomMessage = false;
            this.resultadoCompareValidator.Enabled = true;
            this.resultadoCompareValidator.ErrorMessage = "O campo \'Resultado\' deve ser informado.";
            this.resultadoCompareValidator.ValorComparacao = "(Nenhum)";
            // 
            // atestadosCustomValidator
            // 
            this.atestadosCustomValidator.ControlToValidate = null;
            this.atestadosCustomValidator.CustomMessage = false;
            this.atestadosCustomValidator.Enabled = true;
            this.atestadosCustomValidator.ErrorMessage = null;
            this.atestadosCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.atestadosCustomValidator_CustomValidation);
            // 
            // ASOIndividualUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.Recupera);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.Normal);
            this.formDataBinder.SetBindProperty(this, null);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.wkSplitter);
            this.Controls.Add(this.asoGrid);
            this.Name = "ASOIndividualUserControl";
            this.Size = new System.Drawing.Size(801, 634);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.asoGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel dataPanel;
        private System.Windows.Forms.Label nomeEmpregadoLabel;
        private System.Windows.Forms.Label empregadoLabel;
        private WK.Radar.Windows.FuncionarioTextBox funcionarioTextBox;
        private System.Windows.Forms.Label acaoLabel;
        private System.Windows.Forms.Button cancelarButton;
        private System.Windows.Forms.Button okButton;
        private WK.Windows.Forms.WKGrid asoGrid;
        private WK.Windows.Forms.WKGridColumn funcionarioGridColumn;
        private WK.Windows.Forms.WKGridColumn codigoGridColumn;
        private WK.Windows.Forms.WKGridColumn dataGridColumn;
        private WK.Windows.Forms.FormDataBinder formDataBinder;
        private WK.Windows.Forms.Validators.FormValidator formValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator empregadoRequiredFieldValidator;
        private WK.Windows.Forms.WKSplitter wkSplitter;
        private WK.Radar.Folha.Windows.ExamesUserControl examesUserControl;
        private WK.Radar.Windows.EstadosComboBox UFComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox CRMTextBox;
        private System.Windows.Forms.Label label3;
        private WK.Windows.Forms.BaseEnumComboBox resultadoComboBox;
        private System.Windows.Forms.TextBox medicoTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label agentesNocivosLabel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label tipoLabel;
        private WK.Radar.Folha.Windows.TipoAtestadoComboBox tipoAtestadoComboBox;
        private WK.Windows.Forms.DataTextBox dataAtestadoTextBox;
        private System.Windows.Forms.Label dataLabel;
        private WK.Windows.Forms.DataTextBox validadeAtestadoTextBox;
        private System.Windows.Forms.Label validadeLabel;
        private WK.Radar.Windows.ItensTabelaESocialTextBoxSelecaoMultipla agentesNocivosTextBox;
        private System.Windows.Forms.Label label7;
        private WK.Radar.Windows.MascaraTextBox codigoTextBox;
        private WK.Windows.Forms.WKGridColumn tipoGridColumn;
        private WK.Windows.Forms.WKGridColumn resultadoGridColumn;
        private WK.Windows.Forms.Validators.CustomValidator atestadosCustomValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator dataRequiredFieldValidator;
        private WK.Windows.Forms.Validators.CompareValidator resultadoCompareValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator validadeRequiredFieldValidator;
        private WK.Windows.Forms.Validators.CompareValidator tipoCompareValidator;
        private WK.Windows.Forms.WKToolTipLabel coordenadorDescricaoLabel;
        private System.Windows.Forms.Label label8;
        private WK.Radar.Windows.TerceiroTextBox coordenadorTextBox;
        private WK.Windows.Forms.WKGridColumn coordenadorGridColumn;
        private WK.Windows.Forms.WKGridColumn excluidoGridColumn;
        private WK.Windows.Forms.WKToolTipLabel validadeDescricaoLabel;
        private WK.Windows.Forms.WKToolTipLabel dataDescricaoLabel;
        private WK.Windows.Forms.Validators.CustomValidator empregadoCustomValidator;
    }
}
