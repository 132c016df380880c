using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WK;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace FPCompVal
{
  public partial class DefinirPeriodoCalculoForm : DataForm
  {
    #region Controles

    private IContainer components;

    private RequiredFieldValidator filiaisRequiredFieldValidator;

    private Label ocorrenciaLabel;

    private DataTextBox ocorrenciaTextBox;

    private Label ocorrenciaDescLabel;

    private Label efeitoLabel;

    private DataTextBox efeitoTextBox;

    private Label efeitoDescLabel;

    private Label descricaoLabel;

    private WKTextBox descricaoTextBox;

    private WKToolTipLabel filiaisDescricaoLabel;

    #endregion

    #region InitializeComponent

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefinirPeriodoCalculoForm));
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.competenciaTextBox = new WK.Windows.Forms.CompetenciaTextBox();
      this.inicioFolhaTextBox = new WK.Windows.Forms.DataTextBox();
      this.terminoFolhaTextBox = new WK.Windows.Forms.DataTextBox();
      this.pagamentoTextBox = new WK.Windows.Forms.DataTextBox();
      this.pagamentoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
      this.okButton = new System.Windows.Forms.Button();
      this.cancelarButton = new System.Windows.Forms.Button();
      this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
      this.complementarCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
      this.referenciaTextBox = new WK.Radar.Windows.CalculoTextBox();
      this.referenciaDescricaoLabel = new System.Windows.Forms.Label();
      this.competenciaCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
      this.tipoFolhaCompareValidator = new WK.Windows.Forms.Validators.CompareValidator();
      this.tipoFolhaComboBox = new WK.Radar.Windows.TipoFolhaComboBox();
      this.dataInicioFolhaRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
      this.dataTerminoFolhaRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
      this.dataPagamentoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
      this.calculoJaExisteCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
      this.filiaisRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
      this.filiaisTextBox = new WK.Radar.Windows.FilialSelecaoTextBox();
      this.filiaisDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
      this.labelMotivo = new System.Windows.Forms.Label();
      this.referenciaLabel = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.tipoMotivoComplementarComboBox = new WK.Radar.Windows.TipoMotivoComplementarComboBox();
      this.ocorrenciaLabel = new System.Windows.Forms.Label();
      this.ocorrenciaTextBox = new WK.Windows.Forms.DataTextBox();
      this.ocorrenciaDescLabel = new System.Windows.Forms.Label();
      this.efeitoLabel = new System.Windows.Forms.Label();
      this.efeitoTextBox = new WK.Windows.Forms.DataTextBox();
      this.efeitoDescLabel = new System.Windows.Forms.Label();
      this.descricaoLabel = new System.Windows.Forms.Label();
      this.descricaoTextBox = new WK.Windows.Forms.WKTextBox();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(8, 16);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(72, 13);
      this.label1.TabIndex = 10;
      this.label1.Text = "Competência:";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(8, 42);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(60, 13);
      this.label2.TabIndex = 11;
      this.label2.Text = "Tipo Folha:";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(8, 96);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(77, 13);
      this.label3.TabIndex = 13;
      this.label3.Text = "Período Folha:";
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(193, 96);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(16, 13);
      this.label4.TabIndex = 17;
      this.label4.Text = "a";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(8, 200);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(64, 13);
      this.label5.TabIndex = 15;
      this.label5.Text = "Pagamento:";
      // 
      // competenciaTextBox
      // 
      this.competenciaTextBox.Location = new System.Drawing.Point(100, 9);
      this.competenciaTextBox.Name = "competenciaTextBox";
      this.competenciaTextBox.Size = new System.Drawing.Size(88, 20);
      this.competenciaTextBox.TabIndex = 0;
      this.competenciaTextBox.Text = "00/0000";
      // 
      // inicioFolhaTextBox
      // 
      this.inicioFolhaTextBox.Location = new System.Drawing.Point(100, 89);
      this.inicioFolhaTextBox.Name = "inicioFolhaTextBox";
      this.inicioFolhaTextBox.Size = new System.Drawing.Size(88, 20);
      this.inicioFolhaTextBox.TabIndex = 3;
      this.inicioFolhaTextBox.Text = "00/00/0000";
      this.inicioFolhaTextBox.Leave += new System.EventHandler(this.inicioFolhaTextBox_Leave);
      // 
      // terminoFolhaTextBox
      // 
      this.terminoFolhaTextBox.Location = new System.Drawing.Point(215, 89);
      this.terminoFolhaTextBox.Name = "terminoFolhaTextBox";
      this.terminoFolhaTextBox.Size = new System.Drawing.Size(88, 20);
      this.terminoFolhaTextBox.TabIndex = 4;
      this.terminoFolhaTextBox.Text = "00/00/0000";
      // 
      // pagamentoTextBox
      // 
      this.pagamentoTextBox.DescricaoLabel = this.pagamentoLabel;
      this.pagamentoTextBox.Location = new System.Drawing.Point(100, 193);
      this.pagamentoTextBox.Name = "pagamentoTextBox";
      this.pagamentoTextBox.Size = new System.Drawing.Size(88, 20);
      this.pagamentoTextBox.TabIndex = 8;
      this.pagamentoTextBox.Text = "00/00/0000";
      // 
      // pagamentoLabel
      // 
      this.pagamentoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.pagamentoLabel.Location = new System.Drawing.Point(194, 207);
      this.pagamentoLabel.Name = "pagamentoLabel";
      this.pagamentoLabel.Size = new System.Drawing.Size(291, 13);
      this.pagamentoLabel.TabIndex = 19;
      // 
      // okButton
      // 
      this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.okButton.Location = new System.Drawing.Point(326, 326);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(75, 23);
      this.okButton.TabIndex = 11;
      this.okButton.Text = "&OK";
      this.okButton.Click += new System.EventHandler(this.okButton_Click);
      // 
      // cancelarButton
      // 
      this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelarButton.Location = new System.Drawing.Point(407, 326);
      this.cancelarButton.Name = "cancelarButton";
      this.cancelarButton.Size = new System.Drawing.Size(75, 23);
      this.cancelarButton.TabIndex = 12;
      this.cancelarButton.Text = "&Cancelar";
      // 
      // formValidator
      // 
      this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.complementarCustomValidator,
            this.competenciaCustomValidator,
            this.tipoFolhaCompareValidator,
            this.dataInicioFolhaRequiredFieldValidator,
            this.dataTerminoFolhaRequiredFieldValidator,
            this.dataPagamentoCustomValidator,
            this.calculoJaExisteCustomValidator,
            this.filiaisRequiredFieldValidator});
      // 
      // complementarCustomValidator
      // 
      this.complementarCustomValidator.ControlToValidate = this.referenciaTextBox;
      this.complementarCustomValidator.CustomMessage = false;
      this.complementarCustomValidator.Enabled = true;
      this.complementarCustomValidator.ErrorMessage = null;
      this.complementarCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.complementarCustomValidator_CustomValidation);
      // 
      // referenciaTextBox
      // 
      this.referenciaTextBox.DescricaoLabel = this.referenciaDescricaoLabel;
      this.referenciaTextBox.Enabled = false;
      this.referenciaTextBox.GeneroMasculino = true;
      this.referenciaTextBox.Location = new System.Drawing.Point(100, 115);
      this.referenciaTextBox.Name = "referenciaTextBox";
      this.referenciaTextBox.SelecaoPorCodigo = false;
      this.referenciaTextBox.Size = new System.Drawing.Size(88, 20);
      this.referenciaTextBox.TabIndex = 5;
      this.referenciaTextBox.RegistroChanged += new System.EventHandler(this.referenciaTextBox_RegistroChanged);
      // 
      // referenciaDescricaoLabel
      // 
      this.referenciaDescricaoLabel.Location = new System.Drawing.Point(194, 122);
      this.referenciaDescricaoLabel.Name = "referenciaDescricaoLabel";
      this.referenciaDescricaoLabel.Size = new System.Drawing.Size(138, 13);
      this.referenciaDescricaoLabel.TabIndex = 18;
      // 
      // competenciaCustomValidator
      // 
      this.competenciaCustomValidator.ControlToValidate = this.competenciaTextBox;
      this.competenciaCustomValidator.CustomMessage = false;
      this.competenciaCustomValidator.Enabled = true;
      this.competenciaCustomValidator.ErrorMessage = null;
      this.competenciaCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.competenciaCustomValidator_CustomValidation);
      // 
      // tipoFolhaCompareValidator
      // 
      this.tipoFolhaCompareValidator.ControlToValidate = this.tipoFolhaComboBox;
      this.tipoFolhaCompareValidator.CustomMessage = false;
      this.tipoFolhaCompareValidator.Enabled = true;
      this.tipoFolhaCompareValidator.ErrorMessage = "O tipo de folha deve ser informado.";
      this.tipoFolhaCompareValidator.ValorComparacao = "(Nenhum)";
      // 
      // tipoFolhaComboBox
      // 
      this.tipoFolhaComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tipoFolhaComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
      this.tipoFolhaComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.tipoFolhaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tipoFolhaComboBox.ExibirApenasDefiniveis = false;
      this.tipoFolhaComboBox.Filtro = new string[] {
        "Ferias",
        "Rescisao"};
      this.tipoFolhaComboBox.Location = new System.Drawing.Point(100, 35);
      this.tipoFolhaComboBox.Name = "tipoFolhaComboBox";
      this.tipoFolhaComboBox.Size = new System.Drawing.Size(382, 21);
      this.tipoFolhaComboBox.TabIndex = 1;
      this.tipoFolhaComboBox.SelectedIndexChanged += new System.EventHandler(this.tipoFolhaComboBox_SelectedIndexChanged);
      // 
      // dataInicioFolhaRequiredFieldValidator
      // 
      this.dataInicioFolhaRequiredFieldValidator.ControlToValidate = this.inicioFolhaTextBox;
      this.dataInicioFolhaRequiredFieldValidator.CustomMessage = false;
      this.dataInicioFolhaRequiredFieldValidator.Enabled = true;
      this.dataInicioFolhaRequiredFieldValidator.ErrorMessage = "A data de início da folha deve ser informada.";
      // 
      // dataTerminoFolhaRequiredFieldValidator
      // 
      this.dataTerminoFolhaRequiredFieldValidator.ControlToValidate = this.terminoFolhaTextBox;
      this.dataTerminoFolhaRequiredFieldValidator.CustomMessage = false;
      this.dataTerminoFolhaRequiredFieldValidator.Enabled = true;
      this.dataTerminoFolhaRequiredFieldValidator.ErrorMessage = "A data de término da folha deve ser informada.";
      // 
      // dataPagamentoCustomValidator
      // 
      this.dataPagamentoCustomValidator.ControlToValidate = this.pagamentoTextBox;
      this.dataPagamentoCustomValidator.CustomMessage = false;
      this.dataPagamentoCustomValidator.Enabled = true;
      this.dataPagamentoCustomValidator.ErrorMessage = "A data de pagamento da folha é inválida.";
      this.dataPagamentoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.dataPagamentoCustomValidator_CustomValidation);
      // 
      // calculoJaExisteCustomValidator
      // 
      this.calculoJaExisteCustomValidator.ControlToValidate = this.competenciaTextBox;
      this.calculoJaExisteCustomValidator.CustomMessage = false;
      this.calculoJaExisteCustomValidator.Enabled = true;
      this.calculoJaExisteCustomValidator.ErrorMessage = "O período de cálculo já existe.";
      this.calculoJaExisteCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.calculoJaExisteCustomValidator_CustomValidation);
      // 
      // filiaisRequiredFieldValidator
      // 
      this.filiaisRequiredFieldValidator.ControlToValidate = this.filiaisTextBox;
      this.filiaisRequiredFieldValidator.CustomMessage = false;
      this.filiaisRequiredFieldValidator.Enabled = true;
      this.filiaisRequiredFieldValidator.ErrorMessage = "Campo \'Filiais\' deve ser informado.";
      // 
      // filiaisTextBox
      // 
      this.filiaisTextBox.DescricaoLabel = this.filiaisDescricaoLabel;
      this.filiaisTextBox.ExibirInativos = false;
      this.filiaisTextBox.GeneroMasculino = false;
      this.filiaisTextBox.Location = new System.Drawing.Point(100, 219);
      this.filiaisTextBox.Name = "filiaisTextBox";
      this.filiaisTextBox.Size = new System.Drawing.Size(56, 20);
      this.filiaisTextBox.TabIndex = 9;
      // 
      // filiaisDescricaoLabel
      // 
      this.filiaisDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.filiaisDescricaoLabel.Location = new System.Drawing.Point(162, 226);
      this.filiaisDescricaoLabel.Name = "filiaisDescricaoLabel";
      this.filiaisDescricaoLabel.Size = new System.Drawing.Size(320, 13);
      this.filiaisDescricaoLabel.TabIndex = 20;
      // 
      // labelMotivo
      // 
      this.labelMotivo.AutoSize = true;
      this.labelMotivo.Location = new System.Drawing.Point(8, 69);
      this.labelMotivo.Name = "labelMotivo";
      this.labelMotivo.Size = new System.Drawing.Size(42, 13);
      this.labelMotivo.TabIndex = 12;
      this.labelMotivo.Text = "Motivo:";
      // 
      // referenciaLabel
      // 
      this.referenciaLabel.AutoSize = true;
      this.referenciaLabel.Location = new System.Drawing.Point(8, 122);
      this.referenciaLabel.Name = "referenciaLabel";
      this.referenciaLabel.Size = new System.Drawing.Size(62, 13);
      this.referenciaLabel.TabIndex = 14;
      this.referenciaLabel.Text = "Referência:";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(8, 226);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(35, 13);
      this.label6.TabIndex = 16;
      this.label6.Text = "Filiais:";
      // 
      // tipoMotivoComplementarComboBox
      // 
      this.tipoMotivoComplementarComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tipoMotivoComplementarComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
      this.tipoMotivoComplementarComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.tipoMotivoComplementarComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tipoMotivoComplementarComboBox.Enabled = false;
      this.tipoMotivoComplementarComboBox.Filtro = new string[] {
        "Complementos de 13º Salário"};
      this.tipoMotivoComplementarComboBox.Location = new System.Drawing.Point(100, 62);
      this.tipoMotivoComplementarComboBox.MaxDropDownItems = 10;
      this.tipoMotivoComplementarComboBox.Name = "tipoMotivoComplementarComboBox";
      this.tipoMotivoComplementarComboBox.OcultarComplementos13Salario = true;
      this.tipoMotivoComplementarComboBox.Size = new System.Drawing.Size(382, 21);
      this.tipoMotivoComplementarComboBox.TabIndex = 2;
      this.tipoMotivoComplementarComboBox.TipoFolha = WK.Radar.Objetos.TipoFolha.Nenhum;
      // 
      // ocorrenciaLabel
      // 
      this.ocorrenciaLabel.AutoSize = true;
      this.ocorrenciaLabel.Location = new System.Drawing.Point(8, 148);
      this.ocorrenciaLabel.Name = "ocorrenciaLabel";
      this.ocorrenciaLabel.Size = new System.Drawing.Size(86, 13);
      this.ocorrenciaLabel.TabIndex = 31;
      this.ocorrenciaLabel.Text = "Data ocorrência:";
      // 
      // ocorrenciaTextBox
      // 
      this.ocorrenciaTextBox.DescricaoLabel = this.ocorrenciaDescLabel;
      this.ocorrenciaTextBox.Enabled = false;
      this.ocorrenciaTextBox.Location = new System.Drawing.Point(100, 141);
      this.ocorrenciaTextBox.Name = "ocorrenciaTextBox";
      this.ocorrenciaTextBox.Size = new System.Drawing.Size(88, 20);
      this.ocorrenciaTextBox.TabIndex = 6;
      this.ocorrenciaTextBox.Text = "00/00/0000";
      // 
      // ocorrenciaDescLabel
      // 
      this.ocorrenciaDescLabel.Location = new System.Drawing.Point(194, 148);
      this.ocorrenciaDescLabel.Name = "ocorrenciaDescLabel";
      this.ocorrenciaDescLabel.Size = new System.Drawing.Size(106, 13);
      this.ocorrenciaDescLabel.TabIndex = 33;
      // 
      // efeitoLabel
      // 
      this.efeitoLabel.AutoSize = true;
      this.efeitoLabel.Location = new System.Drawing.Point(8, 174);
      this.efeitoLabel.Name = "efeitoLabel";
      this.efeitoLabel.Size = new System.Drawing.Size(62, 13);
      this.efeitoLabel.TabIndex = 34;
      this.efeitoLabel.Text = "Data efeito:";
      // 
      // efeitoTextBox
      // 
      this.efeitoTextBox.DescricaoLabel = this.efeitoDescLabel;
      this.efeitoTextBox.Enabled = false;
      this.efeitoTextBox.Location = new System.Drawing.Point(100, 167);
      this.efeitoTextBox.Name = "efeitoTextBox";
      this.efeitoTextBox.Size = new System.Drawing.Size(88, 20);
      this.efeitoTextBox.TabIndex = 7;
      this.efeitoTextBox.Text = "00/00/0000";
      // 
      // efeitoDescLabel
      // 
      this.efeitoDescLabel.Location = new System.Drawing.Point(194, 174);
      this.efeitoDescLabel.Name = "efeitoDescLabel";
      this.efeitoDescLabel.Size = new System.Drawing.Size(106, 13);
      this.efeitoDescLabel.TabIndex = 36;
      // 
      // descricaoLabel
      // 
      this.descricaoLabel.AutoSize = true;
      this.descricaoLabel.Location = new System.Drawing.Point(8, 252);
      this.descricaoLabel.Name = "descricaoLabel";
      this.descricaoLabel.Size = new System.Drawing.Size(58, 13);
      this.descricaoLabel.TabIndex = 37;
      this.descricaoLabel.Text = "Descrição:";
      // 
      // descricaoTextBox
      // 
      this.descricaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.descricaoTextBox.Location = new System.Drawing.Point(100, 245);
      this.descricaoTextBox.MaxLength = 255;
      this.descricaoTextBox.Multiline = true;
      this.descricaoTextBox.Name = "descricaoTextBox";
      this.descricaoTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.descricaoTextBox.Size = new System.Drawing.Size(375, 57);
      this.descricaoTextBox.TabIndex = 10;
      // 
      // DefinirPeriodoCalculoForm
      // 
      this.ClientSize = new System.Drawing.Size(487, 354);
      this.Controls.Add(this.descricaoTextBox);
      this.Controls.Add(this.descricaoLabel);
      this.Controls.Add(this.efeitoDescLabel);
      this.Controls.Add(this.efeitoTextBox);
      this.Controls.Add(this.efeitoLabel);
      this.Controls.Add(this.ocorrenciaDescLabel);
      this.Controls.Add(this.ocorrenciaTextBox);
      this.Controls.Add(this.ocorrenciaLabel);
      this.Controls.Add(this.filiaisDescricaoLabel);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.tipoMotivoComplementarComboBox);
      this.Controls.Add(this.referenciaDescricaoLabel);
      this.Controls.Add(this.referenciaLabel);
      this.Controls.Add(this.labelMotivo);
      this.Controls.Add(this.pagamentoLabel);
      this.Controls.Add(this.cancelarButton);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.pagamentoTextBox);
      this.Controls.Add(this.terminoFolhaTextBox);
      this.Controls.Add(this.inicioFolhaTextBox);
      this.Controls.Add(this.tipoFolhaComboBox);
      this.Controls.Add(this.competenciaTextBox);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.referenciaTextBox);
      this.Controls.Add(this.filiaisTextBox);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DefinirPeriodoCalculoForm";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Definir Período Cálculo";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
