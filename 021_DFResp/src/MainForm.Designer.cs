namespace DFResp
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using WK.Radar;
    using WK.Radar.Objetos;
    using WK.Radar.Windows;
    using WK.Windows.Forms;

    public partial class MainForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem arquivoMenuItem;
        private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
        private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
        private System.Windows.Forms.MenuItem toolStripMenuItem2;
        private System.Windows.Forms.MenuItem arquivoSairMenuItem;
        private System.Windows.Forms.MenuItem editarMenuItem;
        private System.Windows.Forms.MenuItem editarIncluirMenuItem;
        private System.Windows.Forms.MenuItem editarExcluirMenuItem;
        private System.Windows.Forms.MenuItem editarLimparMenuItem;
        private System.Windows.Forms.MenuItem exibirMenuItem;
        private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
        private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
        private System.Windows.Forms.MenuItem toolStripMenuItem3;
        private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
        private System.Windows.Forms.MenuItem toolStripMenuItem4;
        private System.Windows.Forms.MenuItem exibirConfigurarListaMenuItem;
        private System.Windows.Forms.MenuItem exibirConfigurarListaPlaceHolderMenuItem;
        private System.Windows.Forms.MenuItem ajudaMenuItem;
        private System.Windows.Forms.MenuItem ajudaAjudaRadarMenuItem;
        private System.Windows.Forms.MenuItem ajudaConteudoIndiceMenuItem;
        private System.Windows.Forms.MenuItem toolStripMenuItem5;
        private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
        private WK.Radar.Windows.RadarToolBar radarToolBar;
        private WK.Radar.Windows.RadarCommandList radarCommandList;
        private WK.Radar.Windows.RadarStatusBar radarStatusBar;
        private WK.Windows.Forms.WKGrid wkGrid;
        private WK.Windows.Forms.WKGridColumn codigoGridColumn;
        private WK.Windows.Forms.WKGridColumn nomeGridColumn;
        private WK.Windows.Forms.WKGridColumn tipoInscricaoGridColumn;
        private WK.Windows.Forms.WKGridColumn inscricaoGridColumn;
        private WK.Windows.Forms.WKGridColumn emailGridColumn;
        private System.Windows.Forms.Splitter horzSplitter;
        private System.Windows.Forms.Panel dataPanel;
        private System.Windows.Forms.Label acaoLabel;
        private WK.Windows.Forms.WKButton okButton;
        private WK.Windows.Forms.WKButton cancelarButton;
        private WK.Windows.Forms.FormDataBinder formDataBinder;
        private WK.Windows.Forms.Validators.FormValidator formValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator codigoRequiredFieldValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator nomeRequiredFieldValidator;
        private System.Windows.Forms.Label codigoLabel;
        private WK.Windows.Forms.WKTextBox codigoTextBox;
        private System.Windows.Forms.Label nomeLabel;
        private WK.Windows.Forms.WKTextBox nomeTextBox;
        private System.Windows.Forms.Label tipoInscricaoLabel;
        private WK.Radar.Windows.TipoInscricaoComboBox tipoInscricaoComboBox;
        private System.Windows.Forms.Label inscricaoLabel;
        private WK.Radar.Windows.MascaraTextBox inscricaoMascaraTextBox;
        private System.Windows.Forms.Label dataNascimentoLabel;
        private WK.Windows.Forms.DataTextBox dataNascimentoTextBox;
        private System.Windows.Forms.Label cepLabel;
        private WK.Windows.Forms.WKTextBox cepTextBox;
        private System.Windows.Forms.Label enderecoLabel;
        private WK.Windows.Forms.WKTextBox enderecoTextBox;
        private System.Windows.Forms.Label numeroLabel;
        private WK.Windows.Forms.WKTextBox numeroTextBox;
        private System.Windows.Forms.Label complementoLabel;
        private WK.Windows.Forms.WKTextBox complementoTextBox;
        private System.Windows.Forms.Label bairroLabel;
        private WK.Windows.Forms.WKTextBox bairroTextBox;
        private System.Windows.Forms.Label cidadeLabel;
        private WK.Windows.Forms.WKTextBox cidadeTextBox;
        private System.Windows.Forms.Label foneDDDLabel;
        private WK.Windows.Forms.WKTextBox foneDDDTextBox;
        private WK.Windows.Forms.WKTextBox foneFoneTextBox;
        private System.Windows.Forms.Label ramalLabel;
        private WK.Windows.Forms.WKTextBox ramalTextBox;
        private System.Windows.Forms.Label faxDDDLabel;
        private WK.Windows.Forms.WKTextBox faxDDDTextBox;
        private WK.Windows.Forms.WKTextBox faxFoneTextBox;
        private System.Windows.Forms.Label emailLabel;
        private WK.Windows.Forms.WKTextBox emailTextBox;
        private System.Windows.Forms.Label contatoLabel;
        private WK.Windows.Forms.WKTextBox contatoTextBox;
        private System.Windows.Forms.Label inscricaoContatoLabel;
        private WK.Windows.Forms.WKTextBox inscricaoContatoTextBox;
        private System.Windows.Forms.Label foneContatoDDDLabel;
        private WK.Windows.Forms.WKTextBox foneContatoDDDTextBox;
        private WK.Windows.Forms.WKTextBox foneContatoFoneTextBox;
        private System.Windows.Forms.Label celularContatoDDDLabel;
        private WK.Windows.Forms.WKTextBox celularContatoDDDTextBox;
        private WK.Windows.Forms.WKTextBox celularContatoFoneTextBox;
        private System.Windows.Forms.GroupBox envioGroupBox;
        private System.Windows.Forms.CheckBox respEnvioCAGEDCheckBox;
        private System.Windows.Forms.CheckBox respPEnvioCAGEDCheckBox;
        private System.Windows.Forms.CheckBox respEnvioDIRFCheckBox;
        private System.Windows.Forms.CheckBox respPEnvioDIRFCheckBox;
        private System.Windows.Forms.CheckBox respEnvioGFIPCheckBox;
        private System.Windows.Forms.CheckBox respPEnvioGFIPCheckBox;
        private System.Windows.Forms.CheckBox respEnvioGRRFCheckBox;
        private System.Windows.Forms.CheckBox respPEnvioGRRFCheckBox;
        private System.Windows.Forms.CheckBox respEnvioRAISCheckBox;
        private System.Windows.Forms.CheckBox respPEnvioRAISCheckBox;
        private System.Windows.Forms.CheckBox respEnvioCRCheckBox;
        private System.Windows.Forms.CheckBox respPEnvioCRCheckBox;
        private System.Windows.Forms.CheckBox respEnvioESocialCheckBox;
        private System.Windows.Forms.CheckBox respPEnvioESocialCheckBox;
        private System.Windows.Forms.CheckBox respEnvioNISCheckBox;
        private System.Windows.Forms.CheckBox respPEnvioNISCheckBox;
        private System.Windows.Forms.GroupBox infoGroupBox;
        private System.Windows.Forms.CheckBox respInfoCAGEDCheckBox;
        private System.Windows.Forms.CheckBox respPInfoCAGEDCheckBox;
        private System.Windows.Forms.CheckBox respInfoDIRFCheckBox;
        private System.Windows.Forms.CheckBox respPInfoDIRFCheckBox;
        private System.Windows.Forms.CheckBox respInfoGFIPCheckBox;
        private System.Windows.Forms.CheckBox respPInfoGFIPCheckBox;
        private System.Windows.Forms.CheckBox respInfoGRRFCheckBox;
        private System.Windows.Forms.CheckBox respPInfoGRRFCheckBox;
        private System.Windows.Forms.CheckBox respInfoRAISCheckBox;
        private System.Windows.Forms.CheckBox respPInfoRAISCheckBox;
        private System.Windows.Forms.CheckBox respInfoCRCheckBox;
        private System.Windows.Forms.CheckBox respPInfoCRCheckBox;
        private System.Windows.Forms.CheckBox respInfoESocialCheckBox;
        private System.Windows.Forms.CheckBox respPInfoESocialCheckBox;
        private System.Windows.Forms.CheckBox respInfoNISCheckBox;
        private System.Windows.Forms.CheckBox respPInfoNISCheckBox;
        /// <summary>Document → the plain box that its principal box disables.</summary>
        private Dictionary<TipoDocumento, CheckBox> checkBoxesEnvio;
        private Dictionary<TipoDocumento, CheckBox> checkBoxesInformacao;
        private CheckBox[] principaisEnvioCheckBoxes;
        private CheckBox[] principaisInformacaoCheckBoxes;

        /// <summary>Document → the record that loses its principal flag when this one is saved.</summary>
        private readonly Dictionary<TipoDocumento, Responsavel> PrincipaisEnvio = new Dictionary<TipoDocumento, Responsavel>();
        private readonly Dictionary<TipoDocumento, Responsavel> PrincipaisInformacao = new Dictionary<TipoDocumento, Responsavel>();

        public MainForm()
        {
            base.Editor = new ResponsavelRegistroEditor();
            InitializeComponent();

            checkBoxesEnvio = new Dictionary<TipoDocumento, CheckBox>
            {
                { TipoDocumento.CAGED, respEnvioCAGEDCheckBox }, { TipoDocumento.DIRF, respEnvioDIRFCheckBox },
                { TipoDocumento.GFIP, respEnvioGFIPCheckBox }, { TipoDocumento.GRRF, respEnvioGRRFCheckBox },
                { TipoDocumento.RAIS, respEnvioRAISCheckBox }, { TipoDocumento.CR, respEnvioCRCheckBox },
                { TipoDocumento.eSocial, respEnvioESocialCheckBox }, { TipoDocumento.NIS, respEnvioNISCheckBox },
            };
            checkBoxesInformacao = new Dictionary<TipoDocumento, CheckBox>
            {
                { TipoDocumento.CAGED, respInfoCAGEDCheckBox }, { TipoDocumento.DIRF, respInfoDIRFCheckBox },
                { TipoDocumento.GFIP, respInfoGFIPCheckBox }, { TipoDocumento.GRRF, respInfoGRRFCheckBox },
                { TipoDocumento.RAIS, respInfoRAISCheckBox }, { TipoDocumento.CR, respInfoCRCheckBox },
                { TipoDocumento.eSocial, respInfoESocialCheckBox }, { TipoDocumento.NIS, respInfoNISCheckBox },
            };
            principaisEnvioCheckBoxes = new[] { respPEnvioCAGEDCheckBox, respPEnvioDIRFCheckBox, respPEnvioGFIPCheckBox, respPEnvioGRRFCheckBox, respPEnvioRAISCheckBox, respPEnvioCRCheckBox, respPEnvioESocialCheckBox, respPEnvioNISCheckBox };
            principaisInformacaoCheckBoxes = new[] { respPInfoCAGEDCheckBox, respPInfoDIRFCheckBox, respPInfoGFIPCheckBox, respPInfoGRRFCheckBox, respPInfoRAISCheckBox, respPInfoCRCheckBox, respPInfoESocialCheckBox, respPInfoNISCheckBox };

            ((RadarRegistroEditor) Editor).StatusBar = radarStatusBar;
            wkGrid.Editor = Editor;
            Editor.MostraRegistros += OnMostraRegistros;
            Editor.RecuperaRegistros += OnRecuperaRegistros;
            Editor.RegistrosGravados += OnRegistrosGravados;
            Editor.RegistrosExcluidos += OnLimpar;
            radarCommandList.Grid = wkGrid;
            radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
            radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
            radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
            radarCommandList.SetCommand(acaoLabel, radarCommandList.AlteracaoConsultaCommand);
            radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
            radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);
            radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
            radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
            radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
            radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
            radarCommandList.SetCommand(ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand);
            radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand);
            radarCommandList.SetCommand(exibirConfigurarListaMenuItem, radarCommandList.EmptyCommand);
            radarCommandList.IncluirCommand.CommandExecute += OnLimpar;
            radarCommandList.LimparCommand.CommandExecute += OnLimpar;
            arquivoSairMenuItem.Click += OnSair;
            cancelarButton.Click += OnSair;
            radarToolBar.SobreToolBarButton.Visible = false;
            radarToolBar.FiltroToolBarButton.Visible = false;
            radarToolBar.LocalizarToolBarButton.Visible = false;
            RadarInstance.InicializouEmpresa += OnEmpresaInicializada;
            SubscribePrincipaisEnvio();
            SubscribePrincipaisInformacao();
        }

        private void SubscribePrincipaisEnvio()
        {
            foreach (var checkBox in principaisEnvioCheckBoxes)
                checkBox.CheckedChanged += respPEnvioCheckBox_CheckedChanged;
        }

        private void UnsubscribePrincipaisEnvio()
        {
            foreach (var checkBox in principaisEnvioCheckBoxes)
                checkBox.CheckedChanged -= respPEnvioCheckBox_CheckedChanged;
        }

        private void AdicionaPrincipalEnvioParaSubstituicao(TipoDocumento tipoDocumento, Responsavel responsavel)
        {
            PrincipaisEnvio[tipoDocumento] = responsavel;
        }

        private void AdicionaPrincipalInformacaoParaSubstituicao(TipoDocumento tipoDocumento, Responsavel responsavel)
        {
            PrincipaisInformacao[tipoDocumento] = responsavel;
        }

        private void RemoverPrincipalEnvioDaSubstituicao(TipoDocumento tipoDocumento)
        {
            PrincipaisEnvio.Remove(tipoDocumento);
        }

        private void RemoverPrincipalInformacaoDaSubstituicao(TipoDocumento tipoDocumento)
        {
            PrincipaisInformacao.Remove(tipoDocumento);
        }

        /// <summary>The records that lost a principal flag to this one are stored without it by the save that stores this one (not by a refused one).</summary>
        private void ProcessaPrincipaisEnvio()
        {
            foreach (var par in PrincipaisEnvio)
                ((ResponsavelRegistroEditor) Editor).Substitui(par.Value, r => r.PrincipalResponsavelEnvio &= ~par.Key);
            PrincipaisEnvio.Clear();
        }

        private void ProcessaPrincipaisInformacao()
        {
            foreach (var par in PrincipaisInformacao)
                ((ResponsavelRegistroEditor) Editor).Substitui(par.Value, r => r.PrincipalResponsavelInformacao &= ~par.Key);
            PrincipaisInformacao.Clear();
        }

        /// <summary>
        /// Opens only the document boxes the registration type may hold: a CPF the eSocial, DIRF,
        /// CR and NIS ones, a CNPJ or CEI the CAGED, GFIP, GRRF and RAIS ones. A plain box stays
        /// closed while its principal box is ticked.
        /// </summary>
        private void HabilitaCheckDeclaracao()
        {
            var tipo = tipoInscricaoComboBox.TipoInscricaoSelecionada;
            var permitidos = tipo == TipoInscricao.CPF ? TipoDocumento.eSocial | TipoDocumento.DIRF | TipoDocumento.CR | TipoDocumento.NIS
                : tipo == TipoInscricao.CNPJ || tipo == TipoInscricao.CEI ? TipoDocumento.CAGED | TipoDocumento.GFIP | TipoDocumento.GRRF | TipoDocumento.RAIS
                : TipoDocumento.Nenhum;
            Habilita(principaisEnvioCheckBoxes, checkBoxesEnvio, permitidos);
            Habilita(principaisInformacaoCheckBoxes, checkBoxesInformacao, permitidos);
        }

        private void Habilita(CheckBox[] principais, Dictionary<TipoDocumento, CheckBox> checkBoxes, TipoDocumento permitidos)
        {
            foreach (var principal in principais)
            {
                var tipoDocumento = ObterTipoDocumentoPelaTag(principal);
                principal.Enabled = permitidos.HasFlag(tipoDocumento);
                checkBoxes[tipoDocumento].Enabled = principal.Enabled && !principal.Checked;
            }
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RadarInstance.InicializouEmpresa -= OnEmpresaInicializada;
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.editarMenuItem = new System.Windows.Forms.MenuItem();
            this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.wkGrid = new WK.Windows.Forms.WKGrid();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.nomeGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoInscricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.inscricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.emailGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.horzSplitter = new System.Windows.Forms.Splitter();
            this.dataPanel = new System.Windows.Forms.Panel();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.okButton = new WK.Windows.Forms.WKButton();
            this.cancelarButton = new WK.Windows.Forms.WKButton();
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder(this.components);
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.codigoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.nomeRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.codigoLabel = new System.Windows.Forms.Label();
            this.codigoTextBox = new WK.Windows.Forms.WKTextBox();
            this.nomeLabel = new System.Windows.Forms.Label();
            this.nomeTextBox = new WK.Windows.Forms.WKTextBox();
            this.tipoInscricaoLabel = new System.Windows.Forms.Label();
            this.tipoInscricaoComboBox = new WK.Radar.Windows.TipoInscricaoComboBox();
            this.inscricaoLabel = new System.Windows.Forms.Label();
            this.inscricaoMascaraTextBox = new WK.Radar.Windows.MascaraTextBox();
            this.dataNascimentoLabel = new System.Windows.Forms.Label();
            this.dataNascimentoTextBox = new WK.Windows.Forms.DataTextBox();
            this.cepLabel = new System.Windows.Forms.Label();
            this.cepTextBox = new WK.Windows.Forms.WKTextBox();
            this.enderecoLabel = new System.Windows.Forms.Label();
            this.enderecoTextBox = new WK.Windows.Forms.WKTextBox();
            this.numeroLabel = new System.Windows.Forms.Label();
            this.numeroTextBox = new WK.Windows.Forms.WKTextBox();
            this.complementoLabel = new System.Windows.Forms.Label();
            this.complementoTextBox = new WK.Windows.Forms.WKTextBox();
            this.bairroLabel = new System.Windows.Forms.Label();
            this.bairroTextBox = new WK.Windows.Forms.WKTextBox();
            this.cidadeLabel = new System.Windows.Forms.Label();
            this.cidadeTextBox = new WK.Windows.Forms.WKTextBox();
            this.foneDDDLabel = new System.Windows.Forms.Label();
            this.foneDDDTextBox = new WK.Windows.Forms.WKTextBox();
            this.foneFoneTextBox = new WK.Windows.Forms.WKTextBox();
            this.ramalLabel = new System.Windows.Forms.Label();
            this.ramalTextBox = new WK.Windows.Forms.WKTextBox();
            this.faxDDDLabel = new System.Windows.Forms.Label();
            this.faxDDDTextBox = new WK.Windows.Forms.WKTextBox();
            this.faxFoneTextBox = new WK.Windows.Forms.WKTextBox();
            this.emailLabel = new System.Windows.Forms.Label();
            this.emailTextBox = new WK.Windows.Forms.WKTextBox();
            this.contatoLabel = new System.Windows.Forms.Label();
            this.contatoTextBox = new WK.Windows.Forms.WKTextBox();
            this.inscricaoContatoLabel = new System.Windows.Forms.Label();
            this.inscricaoContatoTextBox = new WK.Windows.Forms.WKTextBox();
            this.foneContatoDDDLabel = new System.Windows.Forms.Label();
            this.foneContatoDDDTextBox = new WK.Windows.Forms.WKTextBox();
            this.foneContatoFoneTextBox = new WK.Windows.Forms.WKTextBox();
            this.celularContatoDDDLabel = new System.Windows.Forms.Label();
            this.celularContatoDDDTextBox = new WK.Windows.Forms.WKTextBox();
            this.celularContatoFoneTextBox = new WK.Windows.Forms.WKTextBox();
            this.envioGroupBox = new System.Windows.Forms.GroupBox();
            this.respEnvioCAGEDCheckBox = new System.Windows.Forms.CheckBox();
            this.respPEnvioCAGEDCheckBox = new System.Windows.Forms.CheckBox();
            this.respEnvioDIRFCheckBox = new System.Windows.Forms.CheckBox();
            this.respPEnvioDIRFCheckBox = new System.Windows.Forms.CheckBox();
            this.respEnvioGFIPCheckBox = new System.Windows.Forms.CheckBox();
            this.respPEnvioGFIPCheckBox = new System.Windows.Forms.CheckBox();
            this.respEnvioGRRFCheckBox = new System.Windows.Forms.CheckBox();
            this.respPEnvioGRRFCheckBox = new System.Windows.Forms.CheckBox();
            this.respEnvioRAISCheckBox = new System.Windows.Forms.CheckBox();
            this.respPEnvioRAISCheckBox = new System.Windows.Forms.CheckBox();
            this.respEnvioCRCheckBox = new System.Windows.Forms.CheckBox();
            this.respPEnvioCRCheckBox = new System.Windows.Forms.CheckBox();
            this.respEnvioESocialCheckBox = new System.Windows.Forms.CheckBox();
            this.respPEnvioESocialCheckBox = new System.Windows.Forms.CheckBox();
            this.respEnvioNISCheckBox = new System.Windows.Forms.CheckBox();
            this.respPEnvioNISCheckBox = new System.Windows.Forms.CheckBox();
            this.infoGroupBox = new System.Windows.Forms.GroupBox();
            this.respInfoCAGEDCheckBox = new System.Windows.Forms.CheckBox();
            this.respPInfoCAGEDCheckBox = new System.Windows.Forms.CheckBox();
            this.respInfoDIRFCheckBox = new System.Windows.Forms.CheckBox();
            this.respPInfoDIRFCheckBox = new System.Windows.Forms.CheckBox();
            this.respInfoGFIPCheckBox = new System.Windows.Forms.CheckBox();
            this.respPInfoGFIPCheckBox = new System.Windows.Forms.CheckBox();
            this.respInfoGRRFCheckBox = new System.Windows.Forms.CheckBox();
            this.respPInfoGRRFCheckBox = new System.Windows.Forms.CheckBox();
            this.respInfoRAISCheckBox = new System.Windows.Forms.CheckBox();
            this.respPInfoRAISCheckBox = new System.Windows.Forms.CheckBox();
            this.respInfoCRCheckBox = new System.Windows.Forms.CheckBox();
            this.respPInfoCRCheckBox = new System.Windows.Forms.CheckBox();
            this.respInfoESocialCheckBox = new System.Windows.Forms.CheckBox();
            this.respPInfoESocialCheckBox = new System.Windows.Forms.CheckBox();
            this.respInfoNISCheckBox = new System.Windows.Forms.CheckBox();
            this.respPInfoNISCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            this.envioGroupBox.SuspendLayout();
            this.infoGroupBox.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoMenuItem,
            this.editarMenuItem,
            this.exibirMenuItem,
            this.ajudaMenuItem});
            this.arquivoMenuItem.Index = 0;
            this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.toolStripMenuItem2,
            this.arquivoSairMenuItem});
            this.arquivoMenuItem.Text = "&Arquivo";
            this.arquivoAbrirEmpresaMenuItem.Index = 0;
            this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
            this.arquivoFecharEmpresaMenuItem.Index = 1;
            this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
            this.toolStripMenuItem2.Index = 2;
            this.toolStripMenuItem2.Text = "-";
            this.arquivoSairMenuItem.Index = 3;
            this.arquivoSairMenuItem.Text = "&Sair";
            this.editarMenuItem.Index = 1;
            this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.editarIncluirMenuItem,
            this.editarExcluirMenuItem,
            this.editarLimparMenuItem});
            this.editarMenuItem.Text = "&Editar";
            this.editarIncluirMenuItem.Index = 0;
            this.editarIncluirMenuItem.Text = "&Incluir";
            this.editarExcluirMenuItem.Index = 1;
            this.editarExcluirMenuItem.Text = "&Excluir";
            this.editarLimparMenuItem.Index = 2;
            this.editarLimparMenuItem.Text = "&Limpar";
            this.exibirMenuItem.Index = 2;
            this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirBarraStatusMenuItem,
            this.exibirBarraFerramentasMenuItem,
            this.toolStripMenuItem3,
            this.exibirAtualizarMenuItem,
            this.toolStripMenuItem4,
            this.exibirConfigurarListaMenuItem});
            this.exibirMenuItem.Text = "E&xibir";
            this.exibirBarraStatusMenuItem.Index = 0;
            this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
            this.exibirBarraFerramentasMenuItem.Index = 1;
            this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
            this.toolStripMenuItem3.Index = 2;
            this.toolStripMenuItem3.Text = "-";
            this.exibirAtualizarMenuItem.Index = 3;
            this.exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.exibirAtualizarMenuItem.Text = "&Atualizar";
            this.toolStripMenuItem4.Index = 4;
            this.toolStripMenuItem4.Text = "-";
            this.exibirConfigurarListaMenuItem.Index = 5;
            this.exibirConfigurarListaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirConfigurarListaPlaceHolderMenuItem});
            this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
            this.exibirConfigurarListaMenuItem.Select += new System.EventHandler(this.exibirConfigurarListaMenuItem_Select);
            this.exibirConfigurarListaPlaceHolderMenuItem.Index = 0;
            this.exibirConfigurarListaPlaceHolderMenuItem.Text = " ";
            this.ajudaMenuItem.Index = 3;
            this.ajudaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ajudaAjudaRadarMenuItem,
            this.ajudaConteudoIndiceMenuItem,
            this.toolStripMenuItem5,
            this.ajudaSobreMenuItem});
            this.ajudaMenuItem.Text = "Aj&uda";
            this.ajudaAjudaRadarMenuItem.Index = 0;
            this.ajudaAjudaRadarMenuItem.Text = "&Ajuda do Radar";
            this.ajudaConteudoIndiceMenuItem.Index = 1;
            this.ajudaConteudoIndiceMenuItem.Text = "&Conteúdo e Índice";
            this.toolStripMenuItem5.Index = 2;
            this.toolStripMenuItem5.Text = "-";
            this.ajudaSobreMenuItem.Index = 3;
            this.ajudaSobreMenuItem.Text = "&Sobre";
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(700, 27);
            this.radarToolBar.TabIndex = 2;
            // 
            // radarCommandList
            // 
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // radarStatusBar
            // 
            this.radarStatusBar.Location = new System.Drawing.Point(0, 698);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(700, 22);
            this.radarStatusBar.TabIndex = 4;
            // 
            // wkGrid
            // 
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.nomeGridColumn,
            this.tipoInscricaoGridColumn,
            this.inscricaoGridColumn,
            this.emailGridColumn});
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkGrid.Location = new System.Drawing.Point(0, 27);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(700, 150);
            this.wkGrid.TabIndex = 1;
            this.wkGrid.TabStop = false;
            this.codigoGridColumn.DefaultWidth = 60;
            this.codigoGridColumn.MappingName = "Codigo";
            this.codigoGridColumn.Text = "Código";
            this.nomeGridColumn.DefaultWidth = 250;
            this.nomeGridColumn.MappingName = "Nome";
            this.nomeGridColumn.Text = "Nome";
            this.tipoInscricaoGridColumn.DefaultWidth = 60;
            this.tipoInscricaoGridColumn.MappingName = "TipoInscricao";
            this.tipoInscricaoGridColumn.Text = "Tipo";
            this.inscricaoGridColumn.DefaultWidth = 130;
            this.inscricaoGridColumn.MappingName = "NumeroInscricao";
            this.inscricaoGridColumn.Text = "Inscrição";
            this.emailGridColumn.DefaultWidth = 180;
            this.emailGridColumn.MappingName = "Email";
            this.emailGridColumn.Text = "E-mail";
            // 
            // horzSplitter
            // 
            this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.horzSplitter.Location = new System.Drawing.Point(0, 177);
            this.horzSplitter.Name = "horzSplitter";
            this.horzSplitter.Size = new System.Drawing.Size(700, 3);
            this.horzSplitter.TabIndex = 2;
            this.horzSplitter.TabStop = false;
            // 
            // acaoLabel
            // 
            this.acaoLabel.AutoSize = true;
            this.acaoLabel.Location = new System.Drawing.Point(12, 8);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.TabIndex = 0;
            this.acaoLabel.Text = "Inclusão";
            // 
            // codigoLabel
            // 
            this.codigoLabel.AutoSize = true;
            this.codigoLabel.Location = new System.Drawing.Point(12, 36);
            this.codigoLabel.Name = "codigoLabel";
            this.codigoLabel.TabIndex = 1;
            this.codigoLabel.Text = "Código:";
            // 
            // codigoTextBox
            // 
            this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
            this.codigoTextBox.Location = new System.Drawing.Point(95, 33);
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.Size = new System.Drawing.Size(60, 20);
            this.codigoTextBox.TabIndex = 2;
            this.codigoTextBox.Numerico = true;
            // 
            // nomeLabel
            // 
            this.nomeLabel.AutoSize = true;
            this.nomeLabel.Location = new System.Drawing.Point(180, 36);
            this.nomeLabel.Name = "nomeLabel";
            this.nomeLabel.TabIndex = 3;
            this.nomeLabel.Text = "Nome:";
            // 
            // nomeTextBox
            // 
            this.formDataBinder.SetBindProperty(this.nomeTextBox, "Nome");
            this.nomeTextBox.Location = new System.Drawing.Point(240, 33);
            this.nomeTextBox.Name = "nomeTextBox";
            this.nomeTextBox.Size = new System.Drawing.Size(420, 20);
            this.nomeTextBox.TabIndex = 4;
            // 
            // tipoInscricaoLabel
            // 
            this.tipoInscricaoLabel.AutoSize = true;
            this.tipoInscricaoLabel.Location = new System.Drawing.Point(12, 62);
            this.tipoInscricaoLabel.Name = "tipoInscricaoLabel";
            this.tipoInscricaoLabel.TabIndex = 5;
            this.tipoInscricaoLabel.Text = "Tipo Inscrição:";
            // 
            // tipoInscricaoComboBox
            // 
            this.formDataBinder.SetBindProperty(this.tipoInscricaoComboBox, "TipoInscricao");
            this.tipoInscricaoComboBox.Location = new System.Drawing.Point(95, 59);
            this.tipoInscricaoComboBox.Name = "tipoInscricaoComboBox";
            this.tipoInscricaoComboBox.Size = new System.Drawing.Size(100, 20);
            this.tipoInscricaoComboBox.TabIndex = 6;
            this.tipoInscricaoComboBox.SelectedIndexChanged += new System.EventHandler(this.tipoInscricaoComboBox_SelectedIndexChanged);
            // 
            // inscricaoLabel
            // 
            this.inscricaoLabel.AutoSize = true;
            this.inscricaoLabel.Location = new System.Drawing.Point(215, 62);
            this.inscricaoLabel.Name = "inscricaoLabel";
            this.inscricaoLabel.TabIndex = 7;
            this.inscricaoLabel.Text = "Inscrição:";
            // 
            // inscricaoMascaraTextBox
            // 
            this.inscricaoMascaraTextBox.Location = new System.Drawing.Point(280, 59);
            this.inscricaoMascaraTextBox.Name = "inscricaoMascaraTextBox";
            this.inscricaoMascaraTextBox.Size = new System.Drawing.Size(140, 20);
            this.inscricaoMascaraTextBox.TabIndex = 8;
            this.inscricaoMascaraTextBox.Leave += new System.EventHandler(this.inscricaoMascaraTextBox_Leave);
            // 
            // dataNascimentoLabel
            // 
            this.dataNascimentoLabel.AutoSize = true;
            this.dataNascimentoLabel.Location = new System.Drawing.Point(480, 62);
            this.dataNascimentoLabel.Name = "dataNascimentoLabel";
            this.dataNascimentoLabel.TabIndex = 9;
            this.dataNascimentoLabel.Text = "Data Nasc.:";
            // 
            // dataNascimentoTextBox
            // 
            this.formDataBinder.SetBindProperty(this.dataNascimentoTextBox, "DataNascimento");
            this.dataNascimentoTextBox.Location = new System.Drawing.Point(560, 59);
            this.dataNascimentoTextBox.Name = "dataNascimentoTextBox";
            this.dataNascimentoTextBox.Size = new System.Drawing.Size(100, 20);
            this.dataNascimentoTextBox.TabIndex = 10;
            this.dataNascimentoTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.Data;
            // 
            // cepLabel
            // 
            this.cepLabel.AutoSize = true;
            this.cepLabel.Location = new System.Drawing.Point(12, 88);
            this.cepLabel.Name = "cepLabel";
            this.cepLabel.TabIndex = 11;
            this.cepLabel.Text = "CEP:";
            // 
            // cepTextBox
            // 
            this.formDataBinder.SetBindProperty(this.cepTextBox, "Cep");
            this.cepTextBox.Location = new System.Drawing.Point(95, 85);
            this.cepTextBox.Name = "cepTextBox";
            this.cepTextBox.Size = new System.Drawing.Size(80, 20);
            this.cepTextBox.TabIndex = 12;
            // 
            // enderecoLabel
            // 
            this.enderecoLabel.AutoSize = true;
            this.enderecoLabel.Location = new System.Drawing.Point(180, 88);
            this.enderecoLabel.Name = "enderecoLabel";
            this.enderecoLabel.TabIndex = 13;
            this.enderecoLabel.Text = "Endereço:";
            // 
            // enderecoTextBox
            // 
            this.formDataBinder.SetBindProperty(this.enderecoTextBox, "Endereco");
            this.enderecoTextBox.Location = new System.Drawing.Point(240, 85);
            this.enderecoTextBox.Name = "enderecoTextBox";
            this.enderecoTextBox.Size = new System.Drawing.Size(320, 20);
            this.enderecoTextBox.TabIndex = 14;
            // 
            // numeroLabel
            // 
            this.numeroLabel.AutoSize = true;
            this.numeroLabel.Location = new System.Drawing.Point(570, 88);
            this.numeroLabel.Name = "numeroLabel";
            this.numeroLabel.TabIndex = 15;
            this.numeroLabel.Text = "Nº:";
            // 
            // numeroTextBox
            // 
            this.formDataBinder.SetBindProperty(this.numeroTextBox, "Numero");
            this.numeroTextBox.Location = new System.Drawing.Point(600, 85);
            this.numeroTextBox.Name = "numeroTextBox";
            this.numeroTextBox.Size = new System.Drawing.Size(60, 20);
            this.numeroTextBox.TabIndex = 16;
            // 
            // complementoLabel
            // 
            this.complementoLabel.AutoSize = true;
            this.complementoLabel.Location = new System.Drawing.Point(12, 114);
            this.complementoLabel.Name = "complementoLabel";
            this.complementoLabel.TabIndex = 17;
            this.complementoLabel.Text = "Complemento:";
            // 
            // complementoTextBox
            // 
            this.formDataBinder.SetBindProperty(this.complementoTextBox, "Complemento");
            this.complementoTextBox.Location = new System.Drawing.Point(95, 111);
            this.complementoTextBox.Name = "complementoTextBox";
            this.complementoTextBox.Size = new System.Drawing.Size(150, 20);
            this.complementoTextBox.TabIndex = 18;
            // 
            // bairroLabel
            // 
            this.bairroLabel.AutoSize = true;
            this.bairroLabel.Location = new System.Drawing.Point(255, 114);
            this.bairroLabel.Name = "bairroLabel";
            this.bairroLabel.TabIndex = 19;
            this.bairroLabel.Text = "Bairro:";
            // 
            // bairroTextBox
            // 
            this.formDataBinder.SetBindProperty(this.bairroTextBox, "Bairro");
            this.bairroTextBox.Location = new System.Drawing.Point(300, 111);
            this.bairroTextBox.Name = "bairroTextBox";
            this.bairroTextBox.Size = new System.Drawing.Size(150, 20);
            this.bairroTextBox.TabIndex = 20;
            // 
            // cidadeLabel
            // 
            this.cidadeLabel.AutoSize = true;
            this.cidadeLabel.Location = new System.Drawing.Point(460, 114);
            this.cidadeLabel.Name = "cidadeLabel";
            this.cidadeLabel.TabIndex = 21;
            this.cidadeLabel.Text = "Cidade:";
            // 
            // cidadeTextBox
            // 
            this.formDataBinder.SetBindProperty(this.cidadeTextBox, "Cidade");
            this.cidadeTextBox.Location = new System.Drawing.Point(510, 111);
            this.cidadeTextBox.Name = "cidadeTextBox";
            this.cidadeTextBox.Size = new System.Drawing.Size(150, 20);
            this.cidadeTextBox.TabIndex = 22;
            // 
            // foneDDDLabel
            // 
            this.foneDDDLabel.AutoSize = true;
            this.foneDDDLabel.Location = new System.Drawing.Point(12, 140);
            this.foneDDDLabel.Name = "foneDDDLabel";
            this.foneDDDLabel.TabIndex = 23;
            this.foneDDDLabel.Text = "Fone:";
            // 
            // foneDDDTextBox
            // 
            this.formDataBinder.SetBindProperty(this.foneDDDTextBox, "FoneDDD");
            this.foneDDDTextBox.Location = new System.Drawing.Point(95, 137);
            this.foneDDDTextBox.Name = "foneDDDTextBox";
            this.foneDDDTextBox.Size = new System.Drawing.Size(35, 20);
            this.foneDDDTextBox.TabIndex = 24;
            this.foneDDDTextBox.Numerico = true;
            // 
            // foneFoneTextBox
            // 
            this.formDataBinder.SetBindProperty(this.foneFoneTextBox, "Fone");
            this.foneFoneTextBox.Location = new System.Drawing.Point(135, 137);
            this.foneFoneTextBox.Name = "foneFoneTextBox";
            this.foneFoneTextBox.Size = new System.Drawing.Size(90, 20);
            this.foneFoneTextBox.TabIndex = 25;
            this.foneFoneTextBox.Numerico = true;
            // 
            // ramalLabel
            // 
            this.ramalLabel.AutoSize = true;
            this.ramalLabel.Location = new System.Drawing.Point(235, 140);
            this.ramalLabel.Name = "ramalLabel";
            this.ramalLabel.TabIndex = 26;
            this.ramalLabel.Text = "Ramal:";
            // 
            // ramalTextBox
            // 
            this.formDataBinder.SetBindProperty(this.ramalTextBox, "Ramal");
            this.ramalTextBox.Location = new System.Drawing.Point(280, 137);
            this.ramalTextBox.Name = "ramalTextBox";
            this.ramalTextBox.Size = new System.Drawing.Size(50, 20);
            this.ramalTextBox.TabIndex = 27;
            this.ramalTextBox.Numerico = true;
            // 
            // faxDDDLabel
            // 
            this.faxDDDLabel.AutoSize = true;
            this.faxDDDLabel.Location = new System.Drawing.Point(360, 140);
            this.faxDDDLabel.Name = "faxDDDLabel";
            this.faxDDDLabel.TabIndex = 28;
            this.faxDDDLabel.Text = "Fax:";
            // 
            // faxDDDTextBox
            // 
            this.formDataBinder.SetBindProperty(this.faxDDDTextBox, "FaxDDD");
            this.faxDDDTextBox.Location = new System.Drawing.Point(400, 137);
            this.faxDDDTextBox.Name = "faxDDDTextBox";
            this.faxDDDTextBox.Size = new System.Drawing.Size(35, 20);
            this.faxDDDTextBox.TabIndex = 29;
            this.faxDDDTextBox.Numerico = true;
            // 
            // faxFoneTextBox
            // 
            this.formDataBinder.SetBindProperty(this.faxFoneTextBox, "Fax");
            this.faxFoneTextBox.Location = new System.Drawing.Point(440, 137);
            this.faxFoneTextBox.Name = "faxFoneTextBox";
            this.faxFoneTextBox.Size = new System.Drawing.Size(90, 20);
            this.faxFoneTextBox.TabIndex = 30;
            this.faxFoneTextBox.Numerico = true;
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(12, 166);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.TabIndex = 31;
            this.emailLabel.Text = "E-mail:";
            // 
            // emailTextBox
            // 
            this.formDataBinder.SetBindProperty(this.emailTextBox, "Email");
            this.emailTextBox.Location = new System.Drawing.Point(95, 163);
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(565, 20);
            this.emailTextBox.TabIndex = 32;
            this.emailTextBox.MaxLength = 100;
            // 
            // contatoLabel
            // 
            this.contatoLabel.AutoSize = true;
            this.contatoLabel.Location = new System.Drawing.Point(12, 192);
            this.contatoLabel.Name = "contatoLabel";
            this.contatoLabel.TabIndex = 33;
            this.contatoLabel.Text = "Contato:";
            // 
            // contatoTextBox
            // 
            this.formDataBinder.SetBindProperty(this.contatoTextBox, "Contato");
            this.contatoTextBox.Location = new System.Drawing.Point(95, 189);
            this.contatoTextBox.Name = "contatoTextBox";
            this.contatoTextBox.Size = new System.Drawing.Size(320, 20);
            this.contatoTextBox.TabIndex = 34;
            // 
            // inscricaoContatoLabel
            // 
            this.inscricaoContatoLabel.AutoSize = true;
            this.inscricaoContatoLabel.Location = new System.Drawing.Point(440, 192);
            this.inscricaoContatoLabel.Name = "inscricaoContatoLabel";
            this.inscricaoContatoLabel.TabIndex = 35;
            this.inscricaoContatoLabel.Text = "CPF Contato:";
            // 
            // inscricaoContatoTextBox
            // 
            this.formDataBinder.SetBindProperty(this.inscricaoContatoTextBox, "InscricaoContato");
            this.inscricaoContatoTextBox.Location = new System.Drawing.Point(520, 189);
            this.inscricaoContatoTextBox.Name = "inscricaoContatoTextBox";
            this.inscricaoContatoTextBox.Size = new System.Drawing.Size(140, 20);
            this.inscricaoContatoTextBox.TabIndex = 36;
            // 
            // foneContatoDDDLabel
            // 
            this.foneContatoDDDLabel.AutoSize = true;
            this.foneContatoDDDLabel.Location = new System.Drawing.Point(12, 218);
            this.foneContatoDDDLabel.Name = "foneContatoDDDLabel";
            this.foneContatoDDDLabel.TabIndex = 37;
            this.foneContatoDDDLabel.Text = "Fone Contato:";
            // 
            // foneContatoDDDTextBox
            // 
            this.formDataBinder.SetBindProperty(this.foneContatoDDDTextBox, "FoneContatoDDD");
            this.foneContatoDDDTextBox.Location = new System.Drawing.Point(95, 215);
            this.foneContatoDDDTextBox.Name = "foneContatoDDDTextBox";
            this.foneContatoDDDTextBox.Size = new System.Drawing.Size(35, 20);
            this.foneContatoDDDTextBox.TabIndex = 38;
            this.foneContatoDDDTextBox.Numerico = true;
            // 
            // foneContatoFoneTextBox
            // 
            this.formDataBinder.SetBindProperty(this.foneContatoFoneTextBox, "FoneContato");
            this.foneContatoFoneTextBox.Location = new System.Drawing.Point(135, 215);
            this.foneContatoFoneTextBox.Name = "foneContatoFoneTextBox";
            this.foneContatoFoneTextBox.Size = new System.Drawing.Size(90, 20);
            this.foneContatoFoneTextBox.TabIndex = 39;
            this.foneContatoFoneTextBox.Numerico = true;
            // 
            // celularContatoDDDLabel
            // 
            this.celularContatoDDDLabel.AutoSize = true;
            this.celularContatoDDDLabel.Location = new System.Drawing.Point(245, 218);
            this.celularContatoDDDLabel.Name = "celularContatoDDDLabel";
            this.celularContatoDDDLabel.TabIndex = 40;
            this.celularContatoDDDLabel.Text = "Celular:";
            // 
            // celularContatoDDDTextBox
            // 
            this.formDataBinder.SetBindProperty(this.celularContatoDDDTextBox, "CelularContatoDDD");
            this.celularContatoDDDTextBox.Location = new System.Drawing.Point(300, 215);
            this.celularContatoDDDTextBox.Name = "celularContatoDDDTextBox";
            this.celularContatoDDDTextBox.Size = new System.Drawing.Size(35, 20);
            this.celularContatoDDDTextBox.TabIndex = 41;
            this.celularContatoDDDTextBox.Numerico = true;
            // 
            // celularContatoFoneTextBox
            // 
            this.formDataBinder.SetBindProperty(this.celularContatoFoneTextBox, "CelularContato");
            this.celularContatoFoneTextBox.Location = new System.Drawing.Point(340, 215);
            this.celularContatoFoneTextBox.Name = "celularContatoFoneTextBox";
            this.celularContatoFoneTextBox.Size = new System.Drawing.Size(90, 20);
            this.celularContatoFoneTextBox.TabIndex = 42;
            this.celularContatoFoneTextBox.Numerico = true;
            // 
            // respEnvioCAGEDCheckBox
            // 
            this.respEnvioCAGEDCheckBox.AutoSize = true;
            this.respEnvioCAGEDCheckBox.Location = new System.Drawing.Point(12, 20);
            this.respEnvioCAGEDCheckBox.Name = "respEnvioCAGEDCheckBox";
            this.respEnvioCAGEDCheckBox.TabIndex = 0;
            this.respEnvioCAGEDCheckBox.Text = "CAGED";
            // 
            // respPEnvioCAGEDCheckBox
            // 
            this.respPEnvioCAGEDCheckBox.AutoSize = true;
            this.respPEnvioCAGEDCheckBox.Location = new System.Drawing.Point(150, 20);
            this.respPEnvioCAGEDCheckBox.Name = "respPEnvioCAGEDCheckBox";
            this.respPEnvioCAGEDCheckBox.TabIndex = 1;
            this.respPEnvioCAGEDCheckBox.Tag = "1";
            this.respPEnvioCAGEDCheckBox.Text = "Principal";
            // 
            // respEnvioDIRFCheckBox
            // 
            this.respEnvioDIRFCheckBox.AutoSize = true;
            this.respEnvioDIRFCheckBox.Location = new System.Drawing.Point(12, 42);
            this.respEnvioDIRFCheckBox.Name = "respEnvioDIRFCheckBox";
            this.respEnvioDIRFCheckBox.TabIndex = 2;
            this.respEnvioDIRFCheckBox.Text = "DIRF";
            // 
            // respPEnvioDIRFCheckBox
            // 
            this.respPEnvioDIRFCheckBox.AutoSize = true;
            this.respPEnvioDIRFCheckBox.Location = new System.Drawing.Point(150, 42);
            this.respPEnvioDIRFCheckBox.Name = "respPEnvioDIRFCheckBox";
            this.respPEnvioDIRFCheckBox.TabIndex = 3;
            this.respPEnvioDIRFCheckBox.Tag = "2";
            this.respPEnvioDIRFCheckBox.Text = "Principal";
            // 
            // respEnvioGFIPCheckBox
            // 
            this.respEnvioGFIPCheckBox.AutoSize = true;
            this.respEnvioGFIPCheckBox.Location = new System.Drawing.Point(12, 64);
            this.respEnvioGFIPCheckBox.Name = "respEnvioGFIPCheckBox";
            this.respEnvioGFIPCheckBox.TabIndex = 4;
            this.respEnvioGFIPCheckBox.Text = "GFIP";
            // 
            // respPEnvioGFIPCheckBox
            // 
            this.respPEnvioGFIPCheckBox.AutoSize = true;
            this.respPEnvioGFIPCheckBox.Location = new System.Drawing.Point(150, 64);
            this.respPEnvioGFIPCheckBox.Name = "respPEnvioGFIPCheckBox";
            this.respPEnvioGFIPCheckBox.TabIndex = 5;
            this.respPEnvioGFIPCheckBox.Tag = "4";
            this.respPEnvioGFIPCheckBox.Text = "Principal";
            // 
            // respEnvioGRRFCheckBox
            // 
            this.respEnvioGRRFCheckBox.AutoSize = true;
            this.respEnvioGRRFCheckBox.Location = new System.Drawing.Point(12, 86);
            this.respEnvioGRRFCheckBox.Name = "respEnvioGRRFCheckBox";
            this.respEnvioGRRFCheckBox.TabIndex = 6;
            this.respEnvioGRRFCheckBox.Text = "GRRF";
            // 
            // respPEnvioGRRFCheckBox
            // 
            this.respPEnvioGRRFCheckBox.AutoSize = true;
            this.respPEnvioGRRFCheckBox.Location = new System.Drawing.Point(150, 86);
            this.respPEnvioGRRFCheckBox.Name = "respPEnvioGRRFCheckBox";
            this.respPEnvioGRRFCheckBox.TabIndex = 7;
            this.respPEnvioGRRFCheckBox.Tag = "8";
            this.respPEnvioGRRFCheckBox.Text = "Principal";
            // 
            // respEnvioRAISCheckBox
            // 
            this.respEnvioRAISCheckBox.AutoSize = true;
            this.respEnvioRAISCheckBox.Location = new System.Drawing.Point(12, 108);
            this.respEnvioRAISCheckBox.Name = "respEnvioRAISCheckBox";
            this.respEnvioRAISCheckBox.TabIndex = 8;
            this.respEnvioRAISCheckBox.Text = "RAIS";
            // 
            // respPEnvioRAISCheckBox
            // 
            this.respPEnvioRAISCheckBox.AutoSize = true;
            this.respPEnvioRAISCheckBox.Location = new System.Drawing.Point(150, 108);
            this.respPEnvioRAISCheckBox.Name = "respPEnvioRAISCheckBox";
            this.respPEnvioRAISCheckBox.TabIndex = 9;
            this.respPEnvioRAISCheckBox.Tag = "16";
            this.respPEnvioRAISCheckBox.Text = "Principal";
            // 
            // respEnvioCRCheckBox
            // 
            this.respEnvioCRCheckBox.AutoSize = true;
            this.respEnvioCRCheckBox.Location = new System.Drawing.Point(12, 130);
            this.respEnvioCRCheckBox.Name = "respEnvioCRCheckBox";
            this.respEnvioCRCheckBox.TabIndex = 10;
            this.respEnvioCRCheckBox.Text = "CR";
            // 
            // respPEnvioCRCheckBox
            // 
            this.respPEnvioCRCheckBox.AutoSize = true;
            this.respPEnvioCRCheckBox.Location = new System.Drawing.Point(150, 130);
            this.respPEnvioCRCheckBox.Name = "respPEnvioCRCheckBox";
            this.respPEnvioCRCheckBox.TabIndex = 11;
            this.respPEnvioCRCheckBox.Tag = "32";
            this.respPEnvioCRCheckBox.Text = "Principal";
            // 
            // respEnvioESocialCheckBox
            // 
            this.respEnvioESocialCheckBox.AutoSize = true;
            this.respEnvioESocialCheckBox.Location = new System.Drawing.Point(12, 152);
            this.respEnvioESocialCheckBox.Name = "respEnvioESocialCheckBox";
            this.respEnvioESocialCheckBox.TabIndex = 12;
            this.respEnvioESocialCheckBox.Text = "eSocial";
            // 
            // respPEnvioESocialCheckBox
            // 
            this.respPEnvioESocialCheckBox.AutoSize = true;
            this.respPEnvioESocialCheckBox.Location = new System.Drawing.Point(150, 152);
            this.respPEnvioESocialCheckBox.Name = "respPEnvioESocialCheckBox";
            this.respPEnvioESocialCheckBox.TabIndex = 13;
            this.respPEnvioESocialCheckBox.Tag = "64";
            this.respPEnvioESocialCheckBox.Text = "Principal";
            // 
            // respEnvioNISCheckBox
            // 
            this.respEnvioNISCheckBox.AutoSize = true;
            this.respEnvioNISCheckBox.Location = new System.Drawing.Point(12, 174);
            this.respEnvioNISCheckBox.Name = "respEnvioNISCheckBox";
            this.respEnvioNISCheckBox.TabIndex = 14;
            this.respEnvioNISCheckBox.Text = "NIS";
            // 
            // respPEnvioNISCheckBox
            // 
            this.respPEnvioNISCheckBox.AutoSize = true;
            this.respPEnvioNISCheckBox.Location = new System.Drawing.Point(150, 174);
            this.respPEnvioNISCheckBox.Name = "respPEnvioNISCheckBox";
            this.respPEnvioNISCheckBox.TabIndex = 15;
            this.respPEnvioNISCheckBox.Tag = "128";
            this.respPEnvioNISCheckBox.Text = "Principal";
            // 
            // envioGroupBox
            // 
            this.envioGroupBox.Controls.Add(this.respEnvioCAGEDCheckBox);
            this.envioGroupBox.Controls.Add(this.respPEnvioCAGEDCheckBox);
            this.envioGroupBox.Controls.Add(this.respEnvioDIRFCheckBox);
            this.envioGroupBox.Controls.Add(this.respPEnvioDIRFCheckBox);
            this.envioGroupBox.Controls.Add(this.respEnvioGFIPCheckBox);
            this.envioGroupBox.Controls.Add(this.respPEnvioGFIPCheckBox);
            this.envioGroupBox.Controls.Add(this.respEnvioGRRFCheckBox);
            this.envioGroupBox.Controls.Add(this.respPEnvioGRRFCheckBox);
            this.envioGroupBox.Controls.Add(this.respEnvioRAISCheckBox);
            this.envioGroupBox.Controls.Add(this.respPEnvioRAISCheckBox);
            this.envioGroupBox.Controls.Add(this.respEnvioCRCheckBox);
            this.envioGroupBox.Controls.Add(this.respPEnvioCRCheckBox);
            this.envioGroupBox.Controls.Add(this.respEnvioESocialCheckBox);
            this.envioGroupBox.Controls.Add(this.respPEnvioESocialCheckBox);
            this.envioGroupBox.Controls.Add(this.respEnvioNISCheckBox);
            this.envioGroupBox.Controls.Add(this.respPEnvioNISCheckBox);
            this.envioGroupBox.Location = new System.Drawing.Point(12, 245);
            this.envioGroupBox.Name = "envioGroupBox";
            this.envioGroupBox.Size = new System.Drawing.Size(310, 200);
            this.envioGroupBox.TabIndex = 43;
            this.envioGroupBox.TabStop = false;
            this.envioGroupBox.Text = "Responsável pelo envio";
            // 
            // respInfoCAGEDCheckBox
            // 
            this.respInfoCAGEDCheckBox.AutoSize = true;
            this.respInfoCAGEDCheckBox.Location = new System.Drawing.Point(12, 20);
            this.respInfoCAGEDCheckBox.Name = "respInfoCAGEDCheckBox";
            this.respInfoCAGEDCheckBox.TabIndex = 0;
            this.respInfoCAGEDCheckBox.Text = "CAGED";
            // 
            // respPInfoCAGEDCheckBox
            // 
            this.respPInfoCAGEDCheckBox.AutoSize = true;
            this.respPInfoCAGEDCheckBox.Location = new System.Drawing.Point(150, 20);
            this.respPInfoCAGEDCheckBox.Name = "respPInfoCAGEDCheckBox";
            this.respPInfoCAGEDCheckBox.TabIndex = 1;
            this.respPInfoCAGEDCheckBox.Tag = "1";
            this.respPInfoCAGEDCheckBox.Text = "Principal";
            // 
            // respInfoDIRFCheckBox
            // 
            this.respInfoDIRFCheckBox.AutoSize = true;
            this.respInfoDIRFCheckBox.Location = new System.Drawing.Point(12, 42);
            this.respInfoDIRFCheckBox.Name = "respInfoDIRFCheckBox";
            this.respInfoDIRFCheckBox.TabIndex = 2;
            this.respInfoDIRFCheckBox.Text = "DIRF";
            // 
            // respPInfoDIRFCheckBox
            // 
            this.respPInfoDIRFCheckBox.AutoSize = true;
            this.respPInfoDIRFCheckBox.Location = new System.Drawing.Point(150, 42);
            this.respPInfoDIRFCheckBox.Name = "respPInfoDIRFCheckBox";
            this.respPInfoDIRFCheckBox.TabIndex = 3;
            this.respPInfoDIRFCheckBox.Tag = "2";
            this.respPInfoDIRFCheckBox.Text = "Principal";
            // 
            // respInfoGFIPCheckBox
            // 
            this.respInfoGFIPCheckBox.AutoSize = true;
            this.respInfoGFIPCheckBox.Location = new System.Drawing.Point(12, 64);
            this.respInfoGFIPCheckBox.Name = "respInfoGFIPCheckBox";
            this.respInfoGFIPCheckBox.TabIndex = 4;
            this.respInfoGFIPCheckBox.Text = "GFIP";
            // 
            // respPInfoGFIPCheckBox
            // 
            this.respPInfoGFIPCheckBox.AutoSize = true;
            this.respPInfoGFIPCheckBox.Location = new System.Drawing.Point(150, 64);
            this.respPInfoGFIPCheckBox.Name = "respPInfoGFIPCheckBox";
            this.respPInfoGFIPCheckBox.TabIndex = 5;
            this.respPInfoGFIPCheckBox.Tag = "4";
            this.respPInfoGFIPCheckBox.Text = "Principal";
            // 
            // respInfoGRRFCheckBox
            // 
            this.respInfoGRRFCheckBox.AutoSize = true;
            this.respInfoGRRFCheckBox.Location = new System.Drawing.Point(12, 86);
            this.respInfoGRRFCheckBox.Name = "respInfoGRRFCheckBox";
            this.respInfoGRRFCheckBox.TabIndex = 6;
            this.respInfoGRRFCheckBox.Text = "GRRF";
            // 
            // respPInfoGRRFCheckBox
            // 
            this.respPInfoGRRFCheckBox.AutoSize = true;
            this.respPInfoGRRFCheckBox.Location = new System.Drawing.Point(150, 86);
            this.respPInfoGRRFCheckBox.Name = "respPInfoGRRFCheckBox";
            this.respPInfoGRRFCheckBox.TabIndex = 7;
            this.respPInfoGRRFCheckBox.Tag = "8";
            this.respPInfoGRRFCheckBox.Text = "Principal";
            // 
            // respInfoRAISCheckBox
            // 
            this.respInfoRAISCheckBox.AutoSize = true;
            this.respInfoRAISCheckBox.Location = new System.Drawing.Point(12, 108);
            this.respInfoRAISCheckBox.Name = "respInfoRAISCheckBox";
            this.respInfoRAISCheckBox.TabIndex = 8;
            this.respInfoRAISCheckBox.Text = "RAIS";
            // 
            // respPInfoRAISCheckBox
            // 
            this.respPInfoRAISCheckBox.AutoSize = true;
            this.respPInfoRAISCheckBox.Location = new System.Drawing.Point(150, 108);
            this.respPInfoRAISCheckBox.Name = "respPInfoRAISCheckBox";
            this.respPInfoRAISCheckBox.TabIndex = 9;
            this.respPInfoRAISCheckBox.Tag = "16";
            this.respPInfoRAISCheckBox.Text = "Principal";
            // 
            // respInfoCRCheckBox
            // 
            this.respInfoCRCheckBox.AutoSize = true;
            this.respInfoCRCheckBox.Location = new System.Drawing.Point(12, 130);
            this.respInfoCRCheckBox.Name = "respInfoCRCheckBox";
            this.respInfoCRCheckBox.TabIndex = 10;
            this.respInfoCRCheckBox.Text = "CR";
            // 
            // respPInfoCRCheckBox
            // 
            this.respPInfoCRCheckBox.AutoSize = true;
            this.respPInfoCRCheckBox.Location = new System.Drawing.Point(150, 130);
            this.respPInfoCRCheckBox.Name = "respPInfoCRCheckBox";
            this.respPInfoCRCheckBox.TabIndex = 11;
            this.respPInfoCRCheckBox.Tag = "32";
            this.respPInfoCRCheckBox.Text = "Principal";
            // 
            // respInfoESocialCheckBox
            // 
            this.respInfoESocialCheckBox.AutoSize = true;
            this.respInfoESocialCheckBox.Location = new System.Drawing.Point(12, 152);
            this.respInfoESocialCheckBox.Name = "respInfoESocialCheckBox";
            this.respInfoESocialCheckBox.TabIndex = 12;
            this.respInfoESocialCheckBox.Text = "eSocial";
            // 
            // respPInfoESocialCheckBox
            // 
            this.respPInfoESocialCheckBox.AutoSize = true;
            this.respPInfoESocialCheckBox.Location = new System.Drawing.Point(150, 152);
            this.respPInfoESocialCheckBox.Name = "respPInfoESocialCheckBox";
            this.respPInfoESocialCheckBox.TabIndex = 13;
            this.respPInfoESocialCheckBox.Tag = "64";
            this.respPInfoESocialCheckBox.Text = "Principal";
            // 
            // respInfoNISCheckBox
            // 
            this.respInfoNISCheckBox.AutoSize = true;
            this.respInfoNISCheckBox.Location = new System.Drawing.Point(12, 174);
            this.respInfoNISCheckBox.Name = "respInfoNISCheckBox";
            this.respInfoNISCheckBox.TabIndex = 14;
            this.respInfoNISCheckBox.Text = "NIS";
            // 
            // respPInfoNISCheckBox
            // 
            this.respPInfoNISCheckBox.AutoSize = true;
            this.respPInfoNISCheckBox.Location = new System.Drawing.Point(150, 174);
            this.respPInfoNISCheckBox.Name = "respPInfoNISCheckBox";
            this.respPInfoNISCheckBox.TabIndex = 15;
            this.respPInfoNISCheckBox.Tag = "128";
            this.respPInfoNISCheckBox.Text = "Principal";
            // 
            // infoGroupBox
            // 
            this.infoGroupBox.Controls.Add(this.respInfoCAGEDCheckBox);
            this.infoGroupBox.Controls.Add(this.respPInfoCAGEDCheckBox);
            this.infoGroupBox.Controls.Add(this.respInfoDIRFCheckBox);
            this.infoGroupBox.Controls.Add(this.respPInfoDIRFCheckBox);
            this.infoGroupBox.Controls.Add(this.respInfoGFIPCheckBox);
            this.infoGroupBox.Controls.Add(this.respPInfoGFIPCheckBox);
            this.infoGroupBox.Controls.Add(this.respInfoGRRFCheckBox);
            this.infoGroupBox.Controls.Add(this.respPInfoGRRFCheckBox);
            this.infoGroupBox.Controls.Add(this.respInfoRAISCheckBox);
            this.infoGroupBox.Controls.Add(this.respPInfoRAISCheckBox);
            this.infoGroupBox.Controls.Add(this.respInfoCRCheckBox);
            this.infoGroupBox.Controls.Add(this.respPInfoCRCheckBox);
            this.infoGroupBox.Controls.Add(this.respInfoESocialCheckBox);
            this.infoGroupBox.Controls.Add(this.respPInfoESocialCheckBox);
            this.infoGroupBox.Controls.Add(this.respInfoNISCheckBox);
            this.infoGroupBox.Controls.Add(this.respPInfoNISCheckBox);
            this.infoGroupBox.Location = new System.Drawing.Point(340, 245);
            this.infoGroupBox.Name = "infoGroupBox";
            this.infoGroupBox.Size = new System.Drawing.Size(310, 200);
            this.infoGroupBox.TabIndex = 44;
            this.infoGroupBox.TabStop = false;
            this.infoGroupBox.Text = "Responsável pela informação";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(532, 480);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 45;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(613, 480);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 46;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.UseVisualStyleBackColor = true;
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.acaoLabel);
            this.dataPanel.Controls.Add(this.codigoLabel);
            this.dataPanel.Controls.Add(this.codigoTextBox);
            this.dataPanel.Controls.Add(this.nomeLabel);
            this.dataPanel.Controls.Add(this.nomeTextBox);
            this.dataPanel.Controls.Add(this.tipoInscricaoLabel);
            this.dataPanel.Controls.Add(this.tipoInscricaoComboBox);
            this.dataPanel.Controls.Add(this.inscricaoLabel);
            this.dataPanel.Controls.Add(this.inscricaoMascaraTextBox);
            this.dataPanel.Controls.Add(this.dataNascimentoLabel);
            this.dataPanel.Controls.Add(this.dataNascimentoTextBox);
            this.dataPanel.Controls.Add(this.cepLabel);
            this.dataPanel.Controls.Add(this.cepTextBox);
            this.dataPanel.Controls.Add(this.enderecoLabel);
            this.dataPanel.Controls.Add(this.enderecoTextBox);
            this.dataPanel.Controls.Add(this.numeroLabel);
            this.dataPanel.Controls.Add(this.numeroTextBox);
            this.dataPanel.Controls.Add(this.complementoLabel);
            this.dataPanel.Controls.Add(this.complementoTextBox);
            this.dataPanel.Controls.Add(this.bairroLabel);
            this.dataPanel.Controls.Add(this.bairroTextBox);
            this.dataPanel.Controls.Add(this.cidadeLabel);
            this.dataPanel.Controls.Add(this.cidadeTextBox);
            this.dataPanel.Controls.Add(this.foneDDDLabel);
            this.dataPanel.Controls.Add(this.foneDDDTextBox);
            this.dataPanel.Controls.Add(this.foneFoneTextBox);
            this.dataPanel.Controls.Add(this.ramalLabel);
            this.dataPanel.Controls.Add(this.ramalTextBox);
            this.dataPanel.Controls.Add(this.faxDDDLabel);
            this.dataPanel.Controls.Add(this.faxDDDTextBox);
            this.dataPanel.Controls.Add(this.faxFoneTextBox);
            this.dataPanel.Controls.Add(this.emailLabel);
            this.dataPanel.Controls.Add(this.emailTextBox);
            this.dataPanel.Controls.Add(this.contatoLabel);
            this.dataPanel.Controls.Add(this.contatoTextBox);
            this.dataPanel.Controls.Add(this.inscricaoContatoLabel);
            this.dataPanel.Controls.Add(this.inscricaoContatoTextBox);
            this.dataPanel.Controls.Add(this.foneContatoDDDLabel);
            this.dataPanel.Controls.Add(this.foneContatoDDDTextBox);
            this.dataPanel.Controls.Add(this.foneContatoFoneTextBox);
            this.dataPanel.Controls.Add(this.celularContatoDDDLabel);
            this.dataPanel.Controls.Add(this.celularContatoDDDTextBox);
            this.dataPanel.Controls.Add(this.celularContatoFoneTextBox);
            this.dataPanel.Controls.Add(this.envioGroupBox);
            this.dataPanel.Controls.Add(this.infoGroupBox);
            this.dataPanel.Controls.Add(this.okButton);
            this.dataPanel.Controls.Add(this.cancelarButton);
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Location = new System.Drawing.Point(0, 180);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(700, 518);
            this.dataPanel.TabIndex = 0;
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.codigoRequiredFieldValidator,
            this.nomeRequiredFieldValidator});
            this.codigoRequiredFieldValidator.ControlToValidate = this.codigoTextBox;
            this.codigoRequiredFieldValidator.ErrorMessage = "O código deve ser informado.";
            this.nomeRequiredFieldValidator.ControlToValidate = this.nomeTextBox;
            this.nomeRequiredFieldValidator.ErrorMessage = "O nome deve ser informado.";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 720);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.horzSplitter);
            this.Controls.Add(this.wkGrid);
            this.Controls.Add(this.radarToolBar);
            this.Controls.Add(this.radarStatusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.Text = "Responsáveis";
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            this.envioGroupBox.ResumeLayout(false);
            this.envioGroupBox.PerformLayout();
            this.infoGroupBox.ResumeLayout(false);
            this.infoGroupBox.PerformLayout();
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
