using System;

namespace FPASO
{
    public sealed partial class ASOColetivoUserControl
    {
        private System.Windows.Forms.Panel dataPanel;
        private System.Windows.Forms.Label acaoLabel;
        private System.Windows.Forms.Button cancelarButton;
        private System.Windows.Forms.Button okButton;
        private WK.Windows.Forms.WKGrid wkGrid;
        private WK.Windows.Forms.WKGridColumn codigoGridColumn;
        private WK.Windows.Forms.FormDataBinder formDataBinder;
        private WK.Windows.Forms.Validators.FormValidator formValidator;
        private WK.Windows.Forms.WKSplitter wkSplitter;
        private WK.Radar.Windows.MascaraTextBox codigoTextBox;
        private System.Windows.Forms.Label label7;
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
        private ExamesColetivosUserControl examesUserControl;
        private WK.Windows.Forms.WKGridColumn tipoGridColumn;
        private WK.Windows.Forms.WKGridColumn dataGridColumn;
        private WK.Windows.Forms.WKGridColumn validadeGridColumn;
        private WK.Windows.Forms.WKGridColumn resultadoGridColumn;
        private WK.Windows.Forms.Validators.RequiredFieldValidator tipoRequiredFieldValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator dataRequiredFieldValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator validadeRequiredFieldValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator resultadoRequiredFieldValidator;
        private WK.Windows.Forms.WKToolTipLabel coordenadorDescricaoLabel;
        private System.Windows.Forms.Label label8;
        private WK.Radar.Windows.TerceiroTextBox coordenadorTextBox;
        private WK.Windows.Forms.WKGridColumn coordenadorGridColumn;
        private WK.Windows.Forms.WKToolTipLabel validadeDescricaoLabel;
        private WK.Windows.Forms.WKToolTipLabel dataDescricaoLabel;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                WK.Radar.RadarInstance.InicializouEmpresa -= new WK.Radar.EmpresaEventHandler(OnInicializouEmpresa);
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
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
            this.acaoLabel = new System.Windows.Forms.Label();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.agentesNocivosTextBox = new WK.Radar.Windows.ItensTabelaESocialTextBoxSelecaoMultipla();
            this.coordenadorTextBox = new WK.Radar.Windows.TerceiroTextBox();
            this.examesUserControl = new FPASO.ExamesColetivosUserControl();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.wkGrid = new WK.Windows.Forms.WKGrid();
            this.tipoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.dataGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.validadeGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.resultadoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.coordenadorGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.wkSplitter = new WK.Windows.Forms.WKSplitter();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.tipoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.dataRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.validadeRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.resultadoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.dataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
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
            this.dataPanel.Controls.Add(this.acaoLabel);
            this.dataPanel.Controls.Add(this.cancelarButton);
            this.dataPanel.Controls.Add(this.okButton);
            this.dataPanel.Controls.Add(this.agentesNocivosTextBox);
            this.dataPanel.Controls.Add(this.coordenadorTextBox);
            this.dataPanel.Controls.Add(this.examesUserControl);
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Location = new System.Drawing.Point(0, 76);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(908, 703);
            this.dataPanel.TabIndex = 0;
            // 
            // validadeDescricaoLabel
            // 
            this.formDataBinder.SetBindActions(this.validadeDescricaoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.validadeDescricaoLabel, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.validadeDescricaoLabel, null);
            this.validadeDescricaoLabel.Location = new System.Drawing.Point(462, 91);
            this.validadeDescricaoLabel.Name = "validadeDescricaoLabel";
            this.validadeDescricaoLabel.Size = new System.Drawing.Size(99, 13);
            this.validadeDescricaoLabel.TabIndex = 8;
            // 
            // dataDescricaoLabel
            // 
            this.formDataBinder.SetBindActions(this.dataDescricaoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.dataDescricaoLabel, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.dataDescricaoLabel, null);
            this.dataDescricaoLabel.Location = new System.Drawing.Point(187, 65);
            this.dataDescricaoLabel.Name = "dataDescricaoLabel";
            this.dataDescricaoLabel.Size = new System.Drawing.Size(99, 13);
            this.dataDescricaoLabel.TabIndex = 5;
            // 
            // coordenadorDescricaoLabel
            // 
            this.coordenadorDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.coordenadorDescricaoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.coordenadorDescricaoLabel, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.coordenadorDescricaoLabel, null);
            this.coordenadorDescricaoLabel.Location = new System.Drawing.Point(187, 195);
            this.coordenadorDescricaoLabel.Name = "coordenadorDescricaoLabel";
            this.coordenadorDescricaoLabel.Size = new System.Drawing.Size(708, 13);
            this.coordenadorDescricaoLabel.TabIndex = 20;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label8, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label8, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label8, null);
            this.label8.Location = new System.Drawing.Point(8, 195);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "Coordenador:";
            // 
            // codigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.OnViewOnly);
            this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
            this.codigoTextBox.Location = new System.Drawing.Point(93, 32);
            this.codigoTextBox.Mascara = "####-######";
            this.codigoTextBox.MensagemErro = "";
            this.codigoTextBox.MostrarMascaraSempre = true;
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.ReadOnly = true;
            this.codigoTextBox.Size = new System.Drawing.Size(97, 20);
            this.codigoTextBox.TabIndex = 2;
            this.codigoTextBox.TabStop = false;
            this.codigoTextBox.Text = "-";
            this.codigoTextBox.TextoNaoFormatado = "-";
            this.codigoTextBox.TipoDigito = WK.Radar.Windows.TipoDigito.OnlyNumber;
            this.codigoTextBox.ValidaZero = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label7, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label7, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label7, null);
            this.label7.Location = new System.Drawing.Point(8, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Código:";
            // 
            // UFComboBox
            // 
            this.UFComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.UFComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.UFComboBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.UFComboBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.UFComboBox, "");
            this.UFComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UFComboBox.FormattingEnabled = true;
            this.UFComboBox.Location = new System.Drawing.Point(366, 162);
            this.UFComboBox.MaxLength = 2;
            this.UFComboBox.Name = "UFComboBox";
            this.UFComboBox.Size = new System.Drawing.Size(50, 21);
            this.UFComboBox.TabIndex = 17;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label4, null);
            this.label4.Location = new System.Drawing.Point(335, 169);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 13);
            this.label4.TabIndex = 42;
            this.label4.Text = "UF:";
            // 
            // CRMTextBox
            // 
            this.formDataBinder.SetBindActions(this.CRMTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.CRMTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.CRMTextBox, "CRMMedico");
            this.CRMTextBox.Location = new System.Drawing.Point(93, 162);
            this.CRMTextBox.MaxLength = 8;
            this.CRMTextBox.Name = "CRMTextBox";
            this.CRMTextBox.Size = new System.Drawing.Size(88, 20);
            this.CRMTextBox.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label3, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label3, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label3, null);
            this.label3.Location = new System.Drawing.Point(8, 169);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "CRM:";
            // 
            // resultadoComboBox
            // 
            this.resultadoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.resultadoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.resultadoComboBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.resultadoComboBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.resultadoComboBox, "Resultado");
            this.resultadoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.resultadoComboBox.Filtro = new string[0];
            this.resultadoComboBox.FormattingEnabled = true;
            this.resultadoComboBox.Location = new System.Drawing.Point(93, 110);
            this.resultadoComboBox.Name = "resultadoComboBox";
            this.resultadoComboBox.OrdenacaoAlfabetica = true;
            this.resultadoComboBox.Size = new System.Drawing.Size(164, 21);
            this.resultadoComboBox.TabIndex = 11;
            // 
            // medicoTextBox
            // 
            this.medicoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.medicoTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.medicoTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.medicoTextBox, "Medico");
            this.medicoTextBox.Location = new System.Drawing.Point(93, 136);
            this.medicoTextBox.MaxLength = 60;
            this.medicoTextBox.Name = "medicoTextBox";
            this.medicoTextBox.Size = new System.Drawing.Size(802, 20);
            this.medicoTextBox.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label2, null);
            this.label2.Location = new System.Drawing.Point(8, 143);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Médico:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label5, null);
            this.label5.Location = new System.Drawing.Point(8, 117);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Resultado:";
            // 
            // agentesNocivosLabel
            // 
            this.agentesNocivosLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.agentesNocivosLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.agentesNocivosLabel, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.agentesNocivosLabel, null);
            this.agentesNocivosLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.agentesNocivosLabel.Location = new System.Drawing.Point(462, 117);
            this.agentesNocivosLabel.Name = "agentesNocivosLabel";
            this.agentesNocivosLabel.Size = new System.Drawing.Size(433, 13);
            this.agentesNocivosLabel.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label6, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label6, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label6, null);
            this.label6.Location = new System.Drawing.Point(269, 117);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 13);
            this.label6.TabIndex = 35;
            this.label6.Text = "Agentes Nocivos:";
            // 
            // tipoLabel
            // 
            this.tipoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.tipoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.tipoLabel, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.tipoLabel, null);
            this.tipoLabel.Location = new System.Drawing.Point(8, 91);
            this.tipoLabel.Name = "tipoLabel";
            this.tipoLabel.Size = new System.Drawing.Size(31, 13);
            this.tipoLabel.TabIndex = 6;
            this.tipoLabel.Text = "Tipo:";
            // 
            // tipoAtestadoComboBox
            // 
            this.tipoAtestadoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoAtestadoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoAtestadoComboBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.tipoAtestadoComboBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.tipoAtestadoComboBox, "Tipo");
            this.tipoAtestadoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoAtestadoComboBox.Filtro = new string[0];
            this.tipoAtestadoComboBox.FormattingEnabled = true;
            this.tipoAtestadoComboBox.Location = new System.Drawing.Point(93, 84);
            this.tipoAtestadoComboBox.Name = "tipoAtestadoComboBox";
            this.tipoAtestadoComboBox.Size = new System.Drawing.Size(164, 21);
            this.tipoAtestadoComboBox.TabIndex = 7;
            this.tipoAtestadoComboBox.SelectedIndexChanged += new System.EventHandler(this.tipoAtestadoComboBox_SelectedIndexChanged);
            // 
            // dataAtestadoTextBox
            // 
            this.formDataBinder.SetBindActions(this.dataAtestadoTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.dataAtestadoTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.dataAtestadoTextBox, "Data");
            this.dataAtestadoTextBox.DescricaoLabel = this.dataDescricaoLabel;
            this.dataAtestadoTextBox.Location = new System.Drawing.Point(93, 58);
            this.dataAtestadoTextBox.Name = "dataAtestadoTextBox";
            this.dataAtestadoTextBox.Size = new System.Drawing.Size(88, 20);
            this.dataAtestadoTextBox.TabIndex = 4;
            this.dataAtestadoTextBox.Text = "00/00/0000";
            this.dataAtestadoTextBox.Validated += new System.EventHandler(this.dataAtestadoTextBox_Validated);
            // 
            // dataLabel
            // 
            this.dataLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.dataLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.dataLabel, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.dataLabel, null);
            this.dataLabel.Location = new System.Drawing.Point(8, 65);
            this.dataLabel.Name = "dataLabel";
            this.dataLabel.Size = new System.Drawing.Size(33, 13);
            this.dataLabel.TabIndex = 3;
            this.dataLabel.Text = "Data:";
            // 
            // validadeAtestadoTextBox
            // 
            this.formDataBinder.SetBindActions(this.validadeAtestadoTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.validadeAtestadoTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.validadeAtestadoTextBox, "Validade");
            this.validadeAtestadoTextBox.DescricaoLabel = this.validadeDescricaoLabel;
            this.validadeAtestadoTextBox.Location = new System.Drawing.Point(366, 84);
            this.validadeAtestadoTextBox.Name = "validadeAtestadoTextBox";
            this.validadeAtestadoTextBox.Size = new System.Drawing.Size(88, 20);
            this.validadeAtestadoTextBox.TabIndex = 9;
            this.validadeAtestadoTextBox.Text = "00/00/0000";
            // 
            // validadeLabel
            // 
            this.validadeLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.validadeLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.validadeLabel, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.validadeLabel, null);
            this.validadeLabel.Location = new System.Drawing.Point(308, 91);
            this.validadeLabel.Name = "validadeLabel";
            this.validadeLabel.Size = new System.Drawing.Size(51, 13);
            this.validadeLabel.TabIndex = 8;
            this.validadeLabel.Text = "Validade:";
            // 
            // acaoLabel
            // 
            this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(12, 8);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(248, 16);
            this.acaoLabel.TabIndex = 0;
            this.acaoLabel.Text = "Inclusão";
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.cancelarButton.CausesValidation = false;
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(820, 671);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 23;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(OnSair);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(740, 671);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 22;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // agentesNocivosTextBox
            // 
            this.formDataBinder.SetBindActions(this.agentesNocivosTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.agentesNocivosTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.agentesNocivosTextBox, null);
            this.agentesNocivosTextBox.DescricaoLabel = this.agentesNocivosLabel;
            this.agentesNocivosTextBox.GeneroMasculino = false;
            this.agentesNocivosTextBox.Location = new System.Drawing.Point(366, 110);
            this.agentesNocivosTextBox.Name = "agentesNocivosTextBox";
            this.agentesNocivosTextBox.Size = new System.Drawing.Size(88, 20);
            this.agentesNocivosTextBox.TabIndex = 12;
            this.agentesNocivosTextBox.TemBotaoF4 = true;
            this.agentesNocivosTextBox.Tabela = WK.Radar.Objetos.TipoTabelaESocial.ValidacaoNossa_AgenteNocivoPRPCat;
            this.agentesNocivosTextBox.ZeroComoTodos = false;
            // 
            // coordenadorTextBox
            // 
            this.formDataBinder.SetBindActions(this.coordenadorTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.coordenadorTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.coordenadorTextBox, "IdCoordenador");
            this.coordenadorTextBox.DescricaoLabel = this.coordenadorDescricaoLabel;
            this.coordenadorTextBox.GeneroMasculino = true;
            this.coordenadorTextBox.Location = new System.Drawing.Point(93, 188);
            this.coordenadorTextBox.Name = "coordenadorTextBox";
            this.coordenadorTextBox.Size = new System.Drawing.Size(88, 20);
            this.coordenadorTextBox.TabIndex = 19;
            // 
            // examesUserControl
            // 
            this.examesUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.examesUserControl, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.examesUserControl, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.examesUserControl, null);
            this.examesUserControl.Enabled = false;
            this.examesUserControl.Location = new System.Drawing.Point(6, 216);
            this.examesUserControl.Name = "examesUserControl";
            this.examesUserControl.Size = new System.Drawing.Size(893, 449);
            this.examesUserControl.TabIndex = 21;
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.MappingName = "Codigo";
            this.codigoGridColumn.Text = "Código";
            // 
            // wkGrid
            // 
            this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.wkGrid, null);
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.tipoGridColumn,
            this.dataGridColumn,
            this.validadeGridColumn,
            this.resultadoGridColumn,
            this.coordenadorGridColumn});
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkGrid.Location = new System.Drawing.Point(0, 0);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(908, 73);
            this.wkGrid.TabIndex = 0;
            this.wkGrid.TabStop = false;
            this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
            // 
            // tipoGridColumn
            // 
            this.tipoGridColumn.DefaultWidth = 130;
            this.tipoGridColumn.MappingName = "Tipo";
            this.tipoGridColumn.Text = "Tipo";
            // 
            // dataGridColumn
            // 
            this.dataGridColumn.MappingName = "Data";
            this.dataGridColumn.Text = "Data";
            // 
            // validadeGridColumn
            // 
            this.validadeGridColumn.MappingName = "Validade";
            this.validadeGridColumn.Text = "Validade";
            // 
            // resultadoGridColumn
            // 
            this.resultadoGridColumn.DefaultWidth = 120;
            this.resultadoGridColumn.MappingName = "Resultado";
            this.resultadoGridColumn.Text = "Resultado";
            // 
            // coordenadorGridColumn
            // 
            this.coordenadorGridColumn.MappingName = null;
            this.coordenadorGridColumn.Text = "Coordenador";
            // 
            // wkSplitter
            // 
            this.formDataBinder.SetBindActions(this.wkSplitter, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.wkSplitter, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.wkSplitter, null);
            this.wkSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkSplitter.Location = new System.Drawing.Point(0, 73);
            this.wkSplitter.Name = "wkSplitter";
            this.wkSplitter.Size = new System.Drawing.Size(908, 3);
            this.wkSplitter.TabIndex = 1;
            this.wkSplitter.TabStop = false;
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.tipoRequiredFieldValidator,
            this.dataRequiredFieldValidator,
            this.validadeRequiredFieldValidator,
            this.resultadoRequiredFieldValidator});
            // 
            // tipoRequiredFieldValidator
            // 
            this.tipoRequiredFieldValidator.ControlToValidate = this.tipoAtestadoComboBox;
            this.tipoRequiredFieldValidator.CustomMessage = false;
            this.tipoRequiredFieldValidator.Enabled = true;
            this.tipoRequiredFieldValidator.ErrorMessage = "O campo \'Tipo\' deve ser informado.";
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
            // resultadoRequiredFieldValidator
            // 
            this.resultadoRequiredFieldValidator.ControlToValidate = null;
            this.resultadoRequiredFieldValidator.CustomMessage = false;
            this.resultadoRequiredFieldValidator.Enabled = true;
            this.resultadoRequiredFieldValidator.ErrorMessage = "O campo \'Resultado\' deve ser informado.";
            // 
            // ASOColetivoUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this, null);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.wkSplitter);
            this.Controls.Add(this.wkGrid);
            this.Name = "ASOColetivoUserControl";
            this.Size = new System.Drawing.Size(908, 779);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion


        internal class ASOColetivoRegistroEditorTag
        {
            private readonly WK.Remoting.RemoteEventHandler remoteEventHandler;
            public WK.Remoting.RemoteEventHandler RemoteEventHandler
            {
                get { return remoteEventHandler; }
            }

            public ASOColetivoRegistroEditorTag(WK.Remoting.RemoteEventHandler remoteEventHandler)
            {
                if (remoteEventHandler == null)
                    throw new System.ArgumentNullException("remoteEventHandler");
                this.remoteEventHandler = remoteEventHandler;
            }
        }
    }
}
