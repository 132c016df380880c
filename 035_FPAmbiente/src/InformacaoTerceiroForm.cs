/*
 * A dialog that collects a third party's name, registration type and number, a domestic address
 * and a foreign-residence address, exposing each value through typed properties that read and
 * write the controls directly. Changing the registration type swaps the input mask and error
 * message of the number box. When the CEP box raises CEPChanged, the street type, street,
 * neighborhood and municipality are filled from the Endereco it passes. OK sets DialogResult.OK
 * only when formValidator passes, while Cancel closes through the DialogResult preset on its
 * button.
 */
using System;
using WK.Radar.Windows;
using WK.Radar.Objetos;
using WK.Objetos;

namespace FPAmbiente
{
    public class InformacaoTerceiroForm : RadarDataForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label tipoInscricaoLabel;
        private WK.Radar.Windows.TipoInscricaoComboBox tipoInscricaoComboBox;
        private System.Windows.Forms.Label inscricaoLabel;
        private WK.Radar.Windows.MascaraTextBox inscricaoMascaraTextBox;
        /// <summary>
        /// Holds tipoInscricaoValidator and inscricaoCustomValidator, added in InitializeComponent;
        /// its IsValid gates the OK button.
        /// </summary>
        private WK.Windows.Forms.Validators.FormValidator formValidator;
        private System.Windows.Forms.Label cepLabel;
        private System.Windows.Forms.Label enderecoLabel;
        private WK.Radar.Windows.CEPTextBox cepTextBox;
        private WK.Windows.Forms.BaseEnumComboBox tipoLogradouroComboBox;
        private WK.Windows.Forms.WKTextBox enderecoTextBox;
        private System.Windows.Forms.Label numeroLabel;
        private WK.Windows.Forms.WKTextBox nroTextBox;
        private System.Windows.Forms.Label complementoLabel;
        private WK.Windows.Forms.WKTextBox complementoTextBox;
        private System.Windows.Forms.Label bairroLabel;
        private WK.Windows.Forms.WKTextBox bairroTextBox;
        private System.Windows.Forms.Label municipioLabel;
        private WK.Radar.Windows.MunicipioTextBox cidadeTextBox;
        private System.Windows.Forms.GroupBox residenteExteriorGroupBox;
        private System.Windows.Forms.Label descPaisResExteriorLabel;
        private WK.Windows.Forms.WKTextBox resExtCEPTextBox;
        private WK.Radar.Windows.PaisF4TextBox resExtPaisTextBox;
        private WK.Windows.Forms.WKTextBox resExtBairroTextBox;
        private WK.Windows.Forms.WKTextBox resExtComplementoTextBox;
        private WK.Windows.Forms.WKTextBox resExtNumeroTextBox;
        private WK.Windows.Forms.WKTextBox resExtEnderecoTextBox;
        private System.Windows.Forms.Label paisLabel;
        private System.Windows.Forms.Label codigoPostalExtLabel;
        private System.Windows.Forms.Label bairroExtLabel;
        private System.Windows.Forms.Label cpmplementoExtLabel;
        private System.Windows.Forms.Label numeroExtLabel;
        private System.Windows.Forms.Label enderecoExtLabel;
        private System.Windows.Forms.Label labelCidade;
        private WK.Windows.Forms.BaseEnumComboBox tipoLogradouroExtComboBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelarButton;
        /// <summary>
        /// Every control is registered with DataBindActions.Read, but only the two street-type
        /// combo boxes get a bind path, "Endereco.TipoLogradouro" and
        /// "EnderecoExterior.TipoLogradouro".
        /// </summary>
        private WK.Windows.Forms.FormDataBinder formDataBinder;
        private WK.Windows.Forms.Validators.CustomValidator tipoInscricaoValidator;
        private WK.Windows.Forms.Validators.CustomValidator inscricaoCustomValidator;
        private System.Windows.Forms.Label label1;
        private WK.Windows.Forms.WKTextBox nomeTextBox;

        public InformacaoTerceiroForm()
        {
            InitializeComponent();

            // Runs after InitializeComponent, which left Filtro as an empty array, so this
            // assignment decides the listed types: CPF, NIT_PIS_PASEP and CEI.
            this.tipoInscricaoComboBox.Filtro = new string[] { TipoInscricao.CPF.ToString(), TipoInscricao.NIT_PIS_PASEP.ToString(), TipoInscricao.CEI.ToString() };
            // Both combo boxes must list TipoLogradouro, because the TipoLogradouro and
            // TipoLogradouroExt getters cast SelectedEnumValue to that enum.
            this.tipoLogradouroComboBox.EnumType = typeof(WK.Objetos.TipoLogradouro);
            this.tipoLogradouroExtComboBox.EnumType = typeof(WK.Objetos.TipoLogradouro);
        }

        public TipoInscricao TipoInscricao
        {
            get { return tipoInscricaoComboBox.TipoInscricaoSelecionada; }
            set { tipoInscricaoComboBox.TipoInscricaoSelecionada = value; }
        }

        public string NumeroInscricao
        {
            get { return inscricaoMascaraTextBox.Text; }
            set { inscricaoMascaraTextBox.Text = value; }
        }

        public UInt32 CEP
        {
            // The CEP is kept as text in the box and converted on read. The setter treats 0 as "no
            // CEP" and clears the box with null; any other value is written without padding, so
            // 1310100 appears as "1310100".
            get { return WK.Conversao.ParaUint(cepTextBox.CEP); }
            set { cepTextBox.CEP = value == 0 ? null : value.ToString(); }
        }

        public TipoLogradouro TipoLogradouro
        {
            get { return (TipoLogradouro)tipoLogradouroComboBox.SelectedEnumValue; }
            set { tipoLogradouroComboBox.SelectedEnumValue = value; }
        }

        public string Logradouro
        {
            get { return enderecoTextBox.Text; }
            set { enderecoTextBox.Text = value; }
        }

        public UInt16 Numero
        {
            // Unlike CEP, a value of 0 is written as "0" rather than clearing the box; nroTextBox
            // is numeric with MaxLength 5.
            get { return WK.Conversao.ParaUshort(nroTextBox.Text); }
            set { nroTextBox.Text = value.ToString(); }
        }

        public string Complemento
        {
            get { return complementoTextBox.Text; }
            set { complementoTextBox.Text = value; }
        }

        public string Bairro
        {
            get { return bairroTextBox.Text; }
            set { bairroTextBox.Text = value; }
        }

        public UInt16 IdMunicipio
        {
            // cidadeTextBox shows the municipality's description in labelCidade, which is set as
            // its DescricaoLabel.
            get { return cidadeTextBox.IdMunicipio; }
            set { cidadeTextBox.IdMunicipio = value; }
        }

        public TipoLogradouro TipoLogradouroExt
        {
            get { return (TipoLogradouro)tipoLogradouroExtComboBox.SelectedEnumValue; }
            set { tipoLogradouroExtComboBox.SelectedEnumValue = value; }
        }

        public string EnderecoExt
        {
            get { return resExtEnderecoTextBox.Text; }
            set { resExtEnderecoTextBox.Text = value; }
        }

        public UInt16 NumeroExt
        {
            // Same conversion as Numero; 0 is written as "0".
            get { return WK.Conversao.ParaUshort(resExtNumeroTextBox.Text); }
            set { resExtNumeroTextBox.Text = value.ToString(); }
        }

        public string ComplementoExt
        {
            get { return resExtComplementoTextBox.Text; }
            set { resExtComplementoTextBox.Text = value; }
        }

        public string BairroExt
        {
            get { return resExtBairroTextBox.Text; }
            set { resExtBairroTextBox.Text = value; }
        }

        public string CodigoPostalExt
        {
            get { return resExtCEPTextBox.Text; }
            set { resExtCEPTextBox.Text = value; }
        }

        public long IdPais
        {
            // IdRegistroSelecionado is converted through ParaLong<object>; resExtPaisTextBox shows
            // the country's description in descPaisResExteriorLabel.
            get { return WK.Conversao.ParaLong<object>(resExtPaisTextBox.IdRegistroSelecionado); }
            set { resExtPaisTextBox.IdRegistroSelecionado = value; }
        }

        public string Nome
        {
            get { return this.nomeTextBox.Text; }
            set { this.nomeTextBox.Text = value; }
        }

        /// <summary>
        /// Wired to SelectedIndexChanged. The custom-mask cases first set MascaraPadrao to Nenhuma
        /// and then give an explicit Mascara. Counting '#' placeholders, CAEPF has 14, CEI 12 and
        /// CNO 12. CNPJ, CPF and NIT_PIS_PASEP use a predefined MascaraPadrao instead.
        /// </summary>
        private void tipoInscricaoComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tipoInscricaoComboBox.TipoInscricaoSelecionada)
            {
                case TipoInscricao.CAEPF:
                    inscricaoMascaraTextBox.MascaraPadrao = TipoMascaraPadrao.Nenhuma;
                    inscricaoMascaraTextBox.Mascara = "##############";
                    inscricaoMascaraTextBox.MensagemErro = "CAEPF inválido";
                    break;
                case TipoInscricao.CEI:
                    inscricaoMascaraTextBox.MascaraPadrao = TipoMascaraPadrao.Nenhuma;
                    inscricaoMascaraTextBox.Mascara = "##.###.###.###-#";
                    inscricaoMascaraTextBox.MensagemErro = "CEI inválido.";
                    break;
                case TipoInscricao.CNO:
                    inscricaoMascaraTextBox.MascaraPadrao = TipoMascaraPadrao.Nenhuma;
                    inscricaoMascaraTextBox.Mascara = "############";
                    inscricaoMascaraTextBox.MensagemErro = "CNO inválido";
                    break;
                case TipoInscricao.CNPJ:
                    inscricaoMascaraTextBox.MascaraPadrao = TipoMascaraPadrao.CNPJ;
                    inscricaoMascaraTextBox.MensagemErro = "CNPJ inválido.";
                    break;
                case TipoInscricao.CPF:
                    inscricaoMascaraTextBox.MascaraPadrao = TipoMascaraPadrao.CPF;
                    inscricaoMascaraTextBox.MensagemErro = "CPF inválido.";
                    break;
                case TipoInscricao.NIT_PIS_PASEP:
                    inscricaoMascaraTextBox.MascaraPadrao = TipoMascaraPadrao.PIS;
                    inscricaoMascaraTextBox.MensagemErro = "NIT/PIS/PASEP inválido.";
                    break;
                // Any other type, including Nenhum, clears the mask but leaves MensagemErro as the
                // previous type set it.
                default:
                    inscricaoMascaraTextBox.MascaraPadrao = TipoMascaraPadrao.Nenhuma;
                    inscricaoMascaraTextBox.Mascara = "";
                    break;
            }
        }

        /// <summary>
        /// Overwrites whatever the user typed in these four fields. Number and complement are left
        /// as they are, since Endereco supplies neither here.
        /// </summary>
        private void cepTextBox_CEPChanged(Endereco endereco)
        {
            this.tipoLogradouroComboBox.SelectedEnumValue = endereco.TipoLogradouro;
            this.enderecoTextBox.Text = endereco.Logradouro;
            this.bairroTextBox.Text = endereco.Bairro;
            this.cidadeTextBox.IdMunicipio = endereco.IdCidade;
        }

        /// <summary>
        /// OK has no preset DialogResult, so this handler alone decides whether the dialog closes
        /// with OK.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // IsValid evaluates both custom validators: the type must differ from
            // TipoInscricao.Nenhum, and inscricaoMascaraTextBox.Valido must be true for the
            // current mask. When either fails, DialogResult is not set and the dialog stays open.
            if (formValidator.IsValid)
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and it is non-null; base.Dispose
            // still runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.tipoInscricaoLabel = new System.Windows.Forms.Label();
            this.tipoInscricaoComboBox = new WK.Radar.Windows.TipoInscricaoComboBox();
            this.inscricaoLabel = new System.Windows.Forms.Label();
            this.inscricaoMascaraTextBox = new WK.Radar.Windows.MascaraTextBox();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.cepLabel = new System.Windows.Forms.Label();
            this.enderecoLabel = new System.Windows.Forms.Label();
            this.cepTextBox = new WK.Radar.Windows.CEPTextBox();
            this.tipoLogradouroComboBox = new WK.Windows.Forms.BaseEnumComboBox();
            this.enderecoTextBox = new WK.Windows.Forms.WKTextBox();
            this.numeroLabel = new System.Windows.Forms.Label();
            this.nroTextBox = new WK.Windows.Forms.WKTextBox();
            this.complementoLabel = new System.Windows.Forms.Label();
            this.complementoTextBox = new WK.Windows.Forms.WKTextBox();
            this.bairroLabel = new System.Windows.Forms.Label();
            this.bairroTextBox = new WK.Windows.Forms.WKTextBox();
            this.municipioLabel = new System.Windows.Forms.Label();
            this.cidadeTextBox = new WK.Radar.Windows.MunicipioTextBox();
            this.labelCidade = new System.Windows.Forms.Label();
            this.residenteExteriorGroupBox = new System.Windows.Forms.GroupBox();
            this.tipoLogradouroExtComboBox = new WK.Windows.Forms.BaseEnumComboBox();
            this.descPaisResExteriorLabel = new System.Windows.Forms.Label();
            this.resExtCEPTextBox = new WK.Windows.Forms.WKTextBox();
            this.resExtPaisTextBox = new WK.Radar.Windows.PaisF4TextBox();
            this.resExtBairroTextBox = new WK.Windows.Forms.WKTextBox();
            this.resExtComplementoTextBox = new WK.Windows.Forms.WKTextBox();
            this.resExtNumeroTextBox = new WK.Windows.Forms.WKTextBox();
            this.resExtEnderecoTextBox = new WK.Windows.Forms.WKTextBox();
            this.paisLabel = new System.Windows.Forms.Label();
            this.codigoPostalExtLabel = new System.Windows.Forms.Label();
            this.bairroExtLabel = new System.Windows.Forms.Label();
            this.cpmplementoExtLabel = new System.Windows.Forms.Label();
            this.numeroExtLabel = new System.Windows.Forms.Label();
            this.enderecoExtLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.tipoInscricaoValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.inscricaoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.label1 = new System.Windows.Forms.Label();
            this.nomeTextBox = new WK.Windows.Forms.WKTextBox();
            this.residenteExteriorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tipoInscricaoLabel
            // 
            this.tipoInscricaoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.tipoInscricaoLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.tipoInscricaoLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.tipoInscricaoLabel, null);
            this.tipoInscricaoLabel.Location = new System.Drawing.Point(9, 45);
            this.tipoInscricaoLabel.Name = "tipoInscricaoLabel";
            this.tipoInscricaoLabel.Size = new System.Drawing.Size(77, 13);
            this.tipoInscricaoLabel.TabIndex = 1;
            this.tipoInscricaoLabel.Text = "Tipo Inscrição:";
            // 
            // tipoInscricaoComboBox
            // 
            this.tipoInscricaoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoInscricaoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoInscricaoComboBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.tipoInscricaoComboBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.tipoInscricaoComboBox, null);
            this.tipoInscricaoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoInscricaoComboBox.Filtro = new string[0];
            this.tipoInscricaoComboBox.Location = new System.Drawing.Point(95, 38);
            this.tipoInscricaoComboBox.Name = "tipoInscricaoComboBox";
            this.tipoInscricaoComboBox.Size = new System.Drawing.Size(148, 21);
            this.tipoInscricaoComboBox.TabIndex = 2;
            this.tipoInscricaoComboBox.SelectedIndexChanged += new System.EventHandler(this.tipoInscricaoComboBox_SelectedIndexChanged);
            // 
            // inscricaoLabel
            // 
            this.inscricaoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.inscricaoLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.inscricaoLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.inscricaoLabel, null);
            this.inscricaoLabel.Location = new System.Drawing.Point(263, 45);
            this.inscricaoLabel.Name = "inscricaoLabel";
            this.inscricaoLabel.Size = new System.Drawing.Size(53, 13);
            this.inscricaoLabel.TabIndex = 3;
            this.inscricaoLabel.Text = "Inscrição:";
            // 
            // inscricaoMascaraTextBox
            // 
            this.formDataBinder.SetBindActions(this.inscricaoMascaraTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.inscricaoMascaraTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.inscricaoMascaraTextBox, null);
            this.inscricaoMascaraTextBox.Location = new System.Drawing.Point(325, 38);
            this.inscricaoMascaraTextBox.Mascara = "";
            this.inscricaoMascaraTextBox.MensagemErro = null;
            this.inscricaoMascaraTextBox.MostrarMascaraSempre = true;
            this.inscricaoMascaraTextBox.Name = "inscricaoMascaraTextBox";
            this.inscricaoMascaraTextBox.Size = new System.Drawing.Size(136, 20);
            this.inscricaoMascaraTextBox.TabIndex = 4;
            this.inscricaoMascaraTextBox.TextoNaoFormatado = "";
            this.inscricaoMascaraTextBox.TipoDigito = WK.Radar.Windows.TipoDigito.OnlyNumber;
            this.inscricaoMascaraTextBox.ValidaZero = false;
            // 
            // cepLabel
            // 
            this.cepLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.cepLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.cepLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.cepLabel, null);
            this.cepLabel.Location = new System.Drawing.Point(9, 72);
            this.cepLabel.Name = "cepLabel";
            this.cepLabel.Size = new System.Drawing.Size(31, 13);
            this.cepLabel.TabIndex = 5;
            this.cepLabel.Text = "CEP:";
            // 
            // enderecoLabel
            // 
            this.enderecoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.enderecoLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.enderecoLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.enderecoLabel, null);
            this.enderecoLabel.Location = new System.Drawing.Point(263, 72);
            this.enderecoLabel.Name = "enderecoLabel";
            this.enderecoLabel.Size = new System.Drawing.Size(56, 13);
            this.enderecoLabel.TabIndex = 7;
            this.enderecoLabel.Text = "Endereço:";
            // 
            // cepTextBox
            // 
            this.formDataBinder.SetBindActions(this.cepTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.cepTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.cepTextBox, null);
            this.cepTextBox.GeneroMasculino = true;
            this.cepTextBox.Location = new System.Drawing.Point(95, 65);
            this.cepTextBox.MaxLength = 9;
            this.cepTextBox.Name = "cepTextBox";
            this.cepTextBox.Size = new System.Drawing.Size(148, 20);
            this.cepTextBox.TabIndex = 6;
            this.cepTextBox.CEPChanged += new WK.Radar.Windows.CEPTextBox.EnderecoCEPHandler(this.cepTextBox_CEPChanged);
            // 
            // tipoLogradouroComboBox
            // 
            this.tipoLogradouroComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoLogradouroComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoLogradouroComboBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.tipoLogradouroComboBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.tipoLogradouroComboBox, "Endereco.TipoLogradouro");
            this.tipoLogradouroComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoLogradouroComboBox.Filtro = new string[0];
            this.tipoLogradouroComboBox.FormattingEnabled = true;
            this.tipoLogradouroComboBox.Location = new System.Drawing.Point(325, 65);
            this.tipoLogradouroComboBox.Name = "tipoLogradouroComboBox";
            this.tipoLogradouroComboBox.OrdenacaoAlfabetica = true;
            this.tipoLogradouroComboBox.Size = new System.Drawing.Size(136, 21);
            this.tipoLogradouroComboBox.TabIndex = 8;
            // 
            // enderecoTextBox
            // 
            this.formDataBinder.SetBindActions(this.enderecoTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.enderecoTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.enderecoTextBox, null);
            this.enderecoTextBox.Location = new System.Drawing.Point(467, 66);
            this.enderecoTextBox.Name = "enderecoTextBox";
            this.enderecoTextBox.Size = new System.Drawing.Size(361, 20);
            this.enderecoTextBox.TabIndex = 9;
            // 
            // numeroLabel
            // 
            this.numeroLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.numeroLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.numeroLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.numeroLabel, null);
            this.numeroLabel.Location = new System.Drawing.Point(836, 72);
            this.numeroLabel.Name = "numeroLabel";
            this.numeroLabel.Size = new System.Drawing.Size(47, 13);
            this.numeroLabel.TabIndex = 10;
            this.numeroLabel.Text = "Número:";
            // 
            // nroTextBox
            // 
            this.formDataBinder.SetBindActions(this.nroTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.nroTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.nroTextBox, null);
            this.nroTextBox.Location = new System.Drawing.Point(886, 65);
            this.nroTextBox.MaxLength = 5;
            this.nroTextBox.Name = "nroTextBox";
            this.nroTextBox.Numerico = true;
            this.nroTextBox.Size = new System.Drawing.Size(48, 20);
            this.nroTextBox.TabIndex = 11;
            // 
            // complementoLabel
            // 
            this.complementoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.complementoLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.complementoLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.complementoLabel, null);
            this.complementoLabel.Location = new System.Drawing.Point(9, 99);
            this.complementoLabel.Name = "complementoLabel";
            this.complementoLabel.Size = new System.Drawing.Size(74, 13);
            this.complementoLabel.TabIndex = 12;
            this.complementoLabel.Text = "Complemento:";
            // 
            // complementoTextBox
            // 
            this.formDataBinder.SetBindActions(this.complementoTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.complementoTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.complementoTextBox, null);
            this.complementoTextBox.Location = new System.Drawing.Point(95, 92);
            this.complementoTextBox.Name = "complementoTextBox";
            this.complementoTextBox.Size = new System.Drawing.Size(148, 20);
            this.complementoTextBox.TabIndex = 13;
            // 
            // bairroLabel
            // 
            this.bairroLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.bairroLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.bairroLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.bairroLabel, null);
            this.bairroLabel.Location = new System.Drawing.Point(263, 99);
            this.bairroLabel.Name = "bairroLabel";
            this.bairroLabel.Size = new System.Drawing.Size(37, 13);
            this.bairroLabel.TabIndex = 14;
            this.bairroLabel.Text = "Bairro:";
            // 
            // bairroTextBox
            // 
            this.formDataBinder.SetBindActions(this.bairroTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.bairroTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.bairroTextBox, null);
            this.bairroTextBox.Location = new System.Drawing.Point(325, 92);
            this.bairroTextBox.Name = "bairroTextBox";
            this.bairroTextBox.Size = new System.Drawing.Size(136, 20);
            this.bairroTextBox.TabIndex = 15;
            // 
            // municipioLabel
            // 
            this.municipioLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.municipioLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.municipioLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.municipioLabel, null);
            this.municipioLabel.Location = new System.Drawing.Point(480, 99);
            this.municipioLabel.Name = "municipioLabel";
            this.municipioLabel.Size = new System.Drawing.Size(57, 13);
            this.municipioLabel.TabIndex = 16;
            this.municipioLabel.Text = "Município:";
            // 
            // cidadeTextBox
            // 
            this.formDataBinder.SetBindActions(this.cidadeTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.cidadeTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.cidadeTextBox, null);
            this.cidadeTextBox.DescricaoLabel = this.labelCidade;
            this.cidadeTextBox.EstadosComboBox = null;
            this.cidadeTextBox.GeneroMasculino = true;
            this.cidadeTextBox.Location = new System.Drawing.Point(543, 92);
            this.cidadeTextBox.Name = "cidadeTextBox";
            this.cidadeTextBox.Numerico = true;
            this.cidadeTextBox.Size = new System.Drawing.Size(88, 20);
            this.cidadeTextBox.TabIndex = 17;
            // 
            // labelCidade
            // 
            this.formDataBinder.SetBindActions(this.labelCidade, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.labelCidade, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.labelCidade, null);
            this.labelCidade.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCidade.Location = new System.Drawing.Point(637, 97);
            this.labelCidade.Name = "labelCidade";
            this.labelCidade.Size = new System.Drawing.Size(274, 15);
            this.labelCidade.TabIndex = 30;
            // 
            // residenteExteriorGroupBox
            // 
            this.residenteExteriorGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.residenteExteriorGroupBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.residenteExteriorGroupBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.residenteExteriorGroupBox, null);
            this.residenteExteriorGroupBox.Controls.Add(this.tipoLogradouroExtComboBox);
            this.residenteExteriorGroupBox.Controls.Add(this.descPaisResExteriorLabel);
            this.residenteExteriorGroupBox.Controls.Add(this.resExtCEPTextBox);
            this.residenteExteriorGroupBox.Controls.Add(this.resExtPaisTextBox);
            this.residenteExteriorGroupBox.Controls.Add(this.resExtBairroTextBox);
            this.residenteExteriorGroupBox.Controls.Add(this.resExtComplementoTextBox);
            this.residenteExteriorGroupBox.Controls.Add(this.resExtNumeroTextBox);
            this.residenteExteriorGroupBox.Controls.Add(this.resExtEnderecoTextBox);
            this.residenteExteriorGroupBox.Controls.Add(this.paisLabel);
            this.residenteExteriorGroupBox.Controls.Add(this.codigoPostalExtLabel);
            this.residenteExteriorGroupBox.Controls.Add(this.bairroExtLabel);
            this.residenteExteriorGroupBox.Controls.Add(this.cpmplementoExtLabel);
            this.residenteExteriorGroupBox.Controls.Add(this.numeroExtLabel);
            this.residenteExteriorGroupBox.Controls.Add(this.enderecoExtLabel);
            this.residenteExteriorGroupBox.Location = new System.Drawing.Point(12, 130);
            this.residenteExteriorGroupBox.Name = "residenteExteriorGroupBox";
            this.residenteExteriorGroupBox.Size = new System.Drawing.Size(918, 133);
            this.residenteExteriorGroupBox.TabIndex = 29;
            this.residenteExteriorGroupBox.TabStop = false;
            this.residenteExteriorGroupBox.Text = "Residente no Exterior";
            // 
            // tipoLogradouroExtComboBox
            // 
            this.tipoLogradouroExtComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoLogradouroExtComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoLogradouroExtComboBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.tipoLogradouroExtComboBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.tipoLogradouroExtComboBox, "EnderecoExterior.TipoLogradouro");
            this.tipoLogradouroExtComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoLogradouroExtComboBox.Filtro = new string[0];
            this.tipoLogradouroExtComboBox.FormattingEnabled = true;
            this.tipoLogradouroExtComboBox.Location = new System.Drawing.Point(87, 18);
            this.tipoLogradouroExtComboBox.Name = "tipoLogradouroExtComboBox";
            this.tipoLogradouroExtComboBox.OrdenacaoAlfabetica = true;
            this.tipoLogradouroExtComboBox.Size = new System.Drawing.Size(110, 21);
            this.tipoLogradouroExtComboBox.TabIndex = 2;
            // 
            // descPaisResExteriorLabel
            // 
            this.descPaisResExteriorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.descPaisResExteriorLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.descPaisResExteriorLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.descPaisResExteriorLabel, null);
            this.descPaisResExteriorLabel.Location = new System.Drawing.Point(470, 98);
            this.descPaisResExteriorLabel.Name = "descPaisResExteriorLabel";
            this.descPaisResExteriorLabel.Size = new System.Drawing.Size(437, 20);
            this.descPaisResExteriorLabel.TabIndex = 14;
            // 
            // resExtCEPTextBox
            // 
            this.formDataBinder.SetBindActions(this.resExtCEPTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.resExtCEPTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.resExtCEPTextBox, null);
            this.resExtCEPTextBox.Location = new System.Drawing.Point(87, 97);
            this.resExtCEPTextBox.MaxLength = 12;
            this.resExtCEPTextBox.Name = "resExtCEPTextBox";
            this.resExtCEPTextBox.Size = new System.Drawing.Size(100, 20);
            this.resExtCEPTextBox.TabIndex = 11;
            // 
            // resExtPaisTextBox
            // 
            this.formDataBinder.SetBindActions(this.resExtPaisTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.resExtPaisTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.resExtPaisTextBox, null);
            this.resExtPaisTextBox.DescricaoLabel = this.descPaisResExteriorLabel;
            this.resExtPaisTextBox.GeneroMasculino = true;
            this.resExtPaisTextBox.Location = new System.Drawing.Point(351, 97);
            this.resExtPaisTextBox.Name = "resExtPaisTextBox";
            this.resExtPaisTextBox.Size = new System.Drawing.Size(100, 20);
            this.resExtPaisTextBox.TabIndex = 13;
            // 
            // resExtBairroTextBox
            // 
            this.formDataBinder.SetBindActions(this.resExtBairroTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.resExtBairroTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.resExtBairroTextBox, null);
            this.resExtBairroTextBox.Location = new System.Drawing.Point(87, 71);
            this.resExtBairroTextBox.MaxLength = 60;
            this.resExtBairroTextBox.Name = "resExtBairroTextBox";
            this.resExtBairroTextBox.Size = new System.Drawing.Size(180, 20);
            this.resExtBairroTextBox.TabIndex = 9;
            // 
            // resExtComplementoTextBox
            // 
            this.resExtComplementoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.resExtComplementoTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.resExtComplementoTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.resExtComplementoTextBox, null);
            this.resExtComplementoTextBox.Location = new System.Drawing.Point(384, 45);
            this.resExtComplementoTextBox.MaxLength = 30;
            this.resExtComplementoTextBox.Name = "resExtComplementoTextBox";
            this.resExtComplementoTextBox.Size = new System.Drawing.Size(523, 20);
            this.resExtComplementoTextBox.TabIndex = 7;
            // 
            // resExtNumeroTextBox
            // 
            this.formDataBinder.SetBindActions(this.resExtNumeroTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.resExtNumeroTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.resExtNumeroTextBox, null);
            this.resExtNumeroTextBox.Location = new System.Drawing.Point(87, 45);
            this.resExtNumeroTextBox.MaxLength = 10;
            this.resExtNumeroTextBox.Name = "resExtNumeroTextBox";
            this.resExtNumeroTextBox.Numerico = true;
            this.resExtNumeroTextBox.Size = new System.Drawing.Size(48, 20);
            this.resExtNumeroTextBox.TabIndex = 5;
            // 
            // resExtEnderecoTextBox
            // 
            this.resExtEnderecoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.resExtEnderecoTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.resExtEnderecoTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.resExtEnderecoTextBox, null);
            this.resExtEnderecoTextBox.Location = new System.Drawing.Point(204, 19);
            this.resExtEnderecoTextBox.MaxLength = 80;
            this.resExtEnderecoTextBox.Name = "resExtEnderecoTextBox";
            this.resExtEnderecoTextBox.Size = new System.Drawing.Size(703, 20);
            this.resExtEnderecoTextBox.TabIndex = 3;
            // 
            // paisLabel
            // 
            this.paisLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.paisLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.paisLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.paisLabel, null);
            this.paisLabel.Location = new System.Drawing.Point(304, 104);
            this.paisLabel.Name = "paisLabel";
            this.paisLabel.Size = new System.Drawing.Size(32, 13);
            this.paisLabel.TabIndex = 12;
            this.paisLabel.Text = "País:";
            // 
            // codigoPostalExtLabel
            // 
            this.codigoPostalExtLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.codigoPostalExtLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.codigoPostalExtLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.codigoPostalExtLabel, null);
            this.codigoPostalExtLabel.Location = new System.Drawing.Point(6, 104);
            this.codigoPostalExtLabel.Name = "codigoPostalExtLabel";
            this.codigoPostalExtLabel.Size = new System.Drawing.Size(75, 13);
            this.codigoPostalExtLabel.TabIndex = 10;
            this.codigoPostalExtLabel.Text = "Código Postal:";
            // 
            // bairroExtLabel
            // 
            this.bairroExtLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.bairroExtLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.bairroExtLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.bairroExtLabel, null);
            this.bairroExtLabel.Location = new System.Drawing.Point(6, 78);
            this.bairroExtLabel.Name = "bairroExtLabel";
            this.bairroExtLabel.Size = new System.Drawing.Size(72, 13);
            this.bairroExtLabel.TabIndex = 8;
            this.bairroExtLabel.Text = "Bairro/distrito:";
            // 
            // cpmplementoExtLabel
            // 
            this.cpmplementoExtLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.cpmplementoExtLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.cpmplementoExtLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.cpmplementoExtLabel, null);
            this.cpmplementoExtLabel.Location = new System.Drawing.Point(304, 52);
            this.cpmplementoExtLabel.Name = "cpmplementoExtLabel";
            this.cpmplementoExtLabel.Size = new System.Drawing.Size(74, 13);
            this.cpmplementoExtLabel.TabIndex = 6;
            this.cpmplementoExtLabel.Text = "Complemento:";
            // 
            // numeroExtLabel
            // 
            this.numeroExtLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.numeroExtLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.numeroExtLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.numeroExtLabel, null);
            this.numeroExtLabel.Location = new System.Drawing.Point(6, 52);
            this.numeroExtLabel.Name = "numeroExtLabel";
            this.numeroExtLabel.Size = new System.Drawing.Size(47, 13);
            this.numeroExtLabel.TabIndex = 4;
            this.numeroExtLabel.Text = "Número:";
            // 
            // enderecoExtLabel
            // 
            this.enderecoExtLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.enderecoExtLabel, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.enderecoExtLabel, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.enderecoExtLabel, null);
            this.enderecoExtLabel.Location = new System.Drawing.Point(6, 26);
            this.enderecoExtLabel.Name = "enderecoExtLabel";
            this.enderecoExtLabel.Size = new System.Drawing.Size(56, 13);
            this.enderecoExtLabel.TabIndex = 1;
            this.enderecoExtLabel.Text = "Endereço:";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(774, 270);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 31;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(855, 270);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 32;
            this.cancelarButton.Text = "Cancelar";
            // 
            // tipoInscricaoValidator
            // 
            this.tipoInscricaoValidator.ControlToValidate = this.tipoInscricaoComboBox;
            this.tipoInscricaoValidator.CustomMessage = false;
            this.tipoInscricaoValidator.Enabled = true;
            this.tipoInscricaoValidator.ErrorMessage = "É necessário informar um tipo de inscrição";
            // 
            // inscricaoCustomValidator
            // 
            this.inscricaoCustomValidator.ControlToValidate = this.inscricaoMascaraTextBox;
            this.inscricaoCustomValidator.CustomMessage = false;
            this.inscricaoCustomValidator.Enabled = true;
            this.inscricaoCustomValidator.ErrorMessage = "É necessário informar uma inscrição válida";
            this.tipoInscricaoValidator.CustomValidation += (s, e) => e.IsValid = this.TipoInscricao != TipoInscricao.Nenhum;
            this.inscricaoCustomValidator.CustomValidation += (s, e) => e.IsValid = this.inscricaoMascaraTextBox.Valido;
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] { this.tipoInscricaoValidator, this.inscricaoCustomValidator });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.label1, null);
            this.label1.Location = new System.Drawing.Point(9, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Nome:";
            // 
            // nomeTextBox
            // 
            this.formDataBinder.SetBindActions(this.nomeTextBox, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this.nomeTextBox, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this.nomeTextBox, null);
            this.nomeTextBox.Location = new System.Drawing.Point(95, 11);
            this.nomeTextBox.Name = "nomeTextBox";
            this.nomeTextBox.Size = new System.Drawing.Size(368, 20);
            this.nomeTextBox.TabIndex = 34;
            // 
            // InformacaoTerceiroForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.Read);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.None);
            this.formDataBinder.SetBindProperty(this, null);
            this.ClientSize = new System.Drawing.Size(942, 302);
            this.Controls.Add(this.nomeTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cancelarButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.labelCidade);
            this.Controls.Add(this.residenteExteriorGroupBox);
            this.Controls.Add(this.municipioLabel);
            this.Controls.Add(this.bairroTextBox);
            this.Controls.Add(this.bairroLabel);
            this.Controls.Add(this.complementoTextBox);
            this.Controls.Add(this.complementoLabel);
            this.Controls.Add(this.nroTextBox);
            this.Controls.Add(this.numeroLabel);
            this.Controls.Add(this.enderecoTextBox);
            this.Controls.Add(this.tipoLogradouroComboBox);
            this.Controls.Add(this.enderecoLabel);
            this.Controls.Add(this.cepLabel);
            this.Controls.Add(this.inscricaoMascaraTextBox);
            this.Controls.Add(this.inscricaoLabel);
            this.Controls.Add(this.tipoInscricaoComboBox);
            this.Controls.Add(this.tipoInscricaoLabel);
            this.Controls.Add(this.cepTextBox);
            this.Controls.Add(this.cidadeTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "InformacaoTerceiroForm";
            this.Text = "Informacao de Terceiros";
            this.residenteExteriorGroupBox.ResumeLayout(false);
            this.residenteExteriorGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
