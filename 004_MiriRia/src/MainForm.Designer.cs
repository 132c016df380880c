using System.Drawing;
using System.Windows.Forms;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace MiriRia
{
    public partial class MainForm
    {
        private System.ComponentModel.IContainer components;
        private MainMenu mainMenu;
        private MenuItem arquivoMenuItem;
        private MenuItem arquivoAbrirEmpresaMenuItem;
        private MenuItem arquivoFecharEmpresaMenuItem;
        private MenuItem arquivoSairMenuItem;
        private MenuItem editarMenuItem;
        private MenuItem editarIncluirMenuItem;
        private MenuItem editarExcluirMenuItem;
        private MenuItem editarLimparMenuItem;
        private MenuItem exibirMenuItem;
        private MenuItem exibirAtualizarMenuItem;
        private RadarCommandList radarCommandList;
        private RadarStatusBar radarStatusBar;
        private RadarToolBar radarToolBar;
        private WKGrid mediasGrid;
        private WKGridColumn codigoGridColumn;
        private WKGridColumn descricaoGridColumn;
        private WKGridColumn tipoGridColumn;
        private Splitter horzSplitter;
        private Panel dataPanel;
        private Label acaoLabel;
        private WKTabControl tabControl;
        private TabPage principalTabPage;
        private TabPage rubricasTabPage;
        private Label codigoLabel;
        private Label descricaoLabel;
        private Label tipoLabel;
        private Label tipoValorLabel;
        private Label tipoPeriodoLabel;
        private Label mesesPeriodoLabel;
        private Label mesesMaiorValorLabel;
        private Label mesesMediaLabel;
        private Label percentualSalarioHoraLabel;
        private Label eventoLabel;
        private WKTextBox codigoTextBox;
        private WKTextBox descricaoTextBox;
        private WKTextBox mesesPeriodoTextBox;
        private WKTextBox mesesMaiorValorTextBox;
        private WKTextBox mesesMediaTextBox;
        private EnumComboBox<TipoMedia> tipoComboBox;
        private EnumComboBox<TipoValorMedia> tipoValorComboBox;
        private EnumComboBox<TipoPeriodoMedias> tipoPeriodoComboBox;
        private CheckBox considerarMesCalculoCheckBox;
        private CheckBox somenteMesGerouAvoCheckBox;
        private CheckBox calcularNaProvisaoCheckBox;
        private WKValorTextBox percentualSalarioHoraTextBox;
        private WKGrid eventosGrid;
        private WKGridColumn codigoEventoGridColumn;
        private WKGridColumn descricaoEventoGridColumn;
        private EventoTextBox eventoTextBox;
        private Label eventoDescricaoLabel;
        private WKButton adicionarButton;
        private WKButton removerButton;
        private WKButton historicoButton;
        private WKButton okButton;
        private WKButton cancelarButton;
        private ItensEditor eventosItensEditor;
        private FormValidator formValidator;
        private RequiredFieldValidator codigoRequiredFieldValidator;
        private RequiredFieldValidator descricaoRequiredFieldValidator;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            mainMenu = new MainMenu();
            arquivoMenuItem = new MenuItem();
            arquivoAbrirEmpresaMenuItem = new MenuItem();
            arquivoFecharEmpresaMenuItem = new MenuItem();
            arquivoSairMenuItem = new MenuItem();
            editarMenuItem = new MenuItem();
            editarIncluirMenuItem = new MenuItem();
            editarExcluirMenuItem = new MenuItem();
            editarLimparMenuItem = new MenuItem();
            exibirMenuItem = new MenuItem();
            exibirAtualizarMenuItem = new MenuItem();
            radarCommandList = new RadarCommandList();
            radarStatusBar = new RadarStatusBar();
            radarToolBar = new RadarToolBar();
            mediasGrid = new WKGrid();
            codigoGridColumn = new WKGridColumn();
            descricaoGridColumn = new WKGridColumn();
            tipoGridColumn = new WKGridColumn();
            horzSplitter = new Splitter();
            dataPanel = new Panel();
            acaoLabel = new Label();
            tabControl = new WKTabControl();
            principalTabPage = new TabPage();
            rubricasTabPage = new TabPage();
            codigoLabel = new Label();
            descricaoLabel = new Label();
            tipoLabel = new Label();
            tipoValorLabel = new Label();
            tipoPeriodoLabel = new Label();
            mesesPeriodoLabel = new Label();
            mesesMaiorValorLabel = new Label();
            mesesMediaLabel = new Label();
            percentualSalarioHoraLabel = new Label();
            eventoLabel = new Label();
            codigoTextBox = new WKTextBox();
            descricaoTextBox = new WKTextBox();
            mesesPeriodoTextBox = new WKTextBox();
            mesesMaiorValorTextBox = new WKTextBox();
            mesesMediaTextBox = new WKTextBox();
            tipoComboBox = new EnumComboBox<TipoMedia>();
            tipoValorComboBox = new EnumComboBox<TipoValorMedia>();
            tipoPeriodoComboBox = new EnumComboBox<TipoPeriodoMedias>();
            considerarMesCalculoCheckBox = new CheckBox();
            somenteMesGerouAvoCheckBox = new CheckBox();
            calcularNaProvisaoCheckBox = new CheckBox();
            percentualSalarioHoraTextBox = new WKValorTextBox();
            eventosGrid = new WKGrid();
            codigoEventoGridColumn = new WKGridColumn();
            descricaoEventoGridColumn = new WKGridColumn();
            eventoTextBox = new EventoTextBox();
            eventoDescricaoLabel = new Label();
            adicionarButton = new WKButton();
            removerButton = new WKButton();
            historicoButton = new WKButton();
            okButton = new WKButton();
            cancelarButton = new WKButton();
            eventosItensEditor = new ItensEditor();
            formValidator = new FormValidator();
            codigoRequiredFieldValidator = new RequiredFieldValidator();
            descricaoRequiredFieldValidator = new RequiredFieldValidator();
            dataPanel.SuspendLayout();
            tabControl.SuspendLayout();
            principalTabPage.SuspendLayout();
            rubricasTabPage.SuspendLayout();
            SuspendLayout();
            // 
            // mainMenu
            // 
            mainMenu.MenuItems.AddRange(new MenuItem[] { arquivoMenuItem, editarMenuItem, exibirMenuItem });
            arquivoMenuItem.Text = "&Arquivo";
            arquivoMenuItem.MenuItems.AddRange(new MenuItem[] { arquivoAbrirEmpresaMenuItem, arquivoFecharEmpresaMenuItem, arquivoSairMenuItem });
            arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
            arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
            arquivoSairMenuItem.Text = "&Sair";
            editarMenuItem.Text = "&Editar";
            editarMenuItem.MenuItems.AddRange(new MenuItem[] { editarIncluirMenuItem, editarExcluirMenuItem, editarLimparMenuItem });
            editarIncluirMenuItem.Text = "&Incluir";
            editarExcluirMenuItem.Text = "&Excluir";
            editarLimparMenuItem.Text = "&Limpar";
            exibirMenuItem.Text = "E&xibir";
            exibirMenuItem.MenuItems.AddRange(new MenuItem[] { exibirAtualizarMenuItem });
            exibirAtualizarMenuItem.Text = "&Atualizar";
            // 
            // radarToolBar
            // 
            radarToolBar.Appearance = ToolBarAppearance.Flat;
            radarToolBar.Name = "radarToolBar";
            radarToolBar.RadarCommandList = radarCommandList;
            radarToolBar.ShowToolTips = true;
            // 
            // mediasGrid
            // 
            mediasGrid.Columns.AddRange(new WKGridColumn[] { codigoGridColumn, descricaoGridColumn, tipoGridColumn });
            mediasGrid.Dock = DockStyle.Top;
            mediasGrid.Name = "mediasGrid";
            mediasGrid.Size = new Size(700, 200);
            mediasGrid.LoadCellStyle += new LoadCellStyleEventHandler(mediasGrid_LoadCellStyle);
            codigoGridColumn.MappingName = "Codigo";
            codigoGridColumn.Text = "Código";
            codigoGridColumn.DefaultWidth = 60;
            descricaoGridColumn.MappingName = "Descricao";
            descricaoGridColumn.Text = "Descrição";
            descricaoGridColumn.DefaultWidth = 300;
            tipoGridColumn.Text = "Tipo";
            tipoGridColumn.DefaultWidth = 80;
            // 
            // horzSplitter
            // 
            horzSplitter.Dock = DockStyle.Top;
            horzSplitter.Name = "horzSplitter";
            // 
            // dataPanel
            // 
            dataPanel.Controls.Add(acaoLabel);
            dataPanel.Controls.Add(tabControl);
            dataPanel.Controls.Add(historicoButton);
            dataPanel.Controls.Add(okButton);
            dataPanel.Controls.Add(cancelarButton);
            dataPanel.Dock = DockStyle.Fill;
            dataPanel.Name = "dataPanel";
            dataPanel.Size = new Size(700, 377);
            acaoLabel.Location = new Point(12, 6);
            acaoLabel.Name = "acaoLabel";
            acaoLabel.Size = new Size(120, 16);
            // 
            // tabControl
            // 
            tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl.Controls.Add(principalTabPage);
            tabControl.Controls.Add(rubricasTabPage);
            tabControl.Location = new Point(12, 26);
            tabControl.Name = "tabControl";
            tabControl.Size = new Size(676, 308);
            principalTabPage.Text = "Principal";
            principalTabPage.Controls.AddRange(new Control[] { codigoLabel, codigoTextBox, descricaoLabel, descricaoTextBox, tipoLabel, tipoComboBox, tipoValorLabel, tipoValorComboBox, tipoPeriodoLabel, tipoPeriodoComboBox, mesesPeriodoLabel, mesesPeriodoTextBox, mesesMaiorValorLabel, mesesMaiorValorTextBox, mesesMediaLabel, mesesMediaTextBox, considerarMesCalculoCheckBox, somenteMesGerouAvoCheckBox, calcularNaProvisaoCheckBox, percentualSalarioHoraLabel, percentualSalarioHoraTextBox });
            rubricasTabPage.Text = "Rubricas";
            rubricasTabPage.Size = new Size(608, 243);
            rubricasTabPage.Controls.AddRange(new Control[] { eventosGrid, eventoLabel, eventoTextBox, eventoDescricaoLabel, adicionarButton, removerButton });
            codigoLabel.Location = new Point(8, 15);
            codigoLabel.Size = new Size(110, 16);
            codigoLabel.Text = "Código:";
            codigoTextBox.Location = new Point(120, 12);
            codigoTextBox.Name = "codigoTextBox";
            codigoTextBox.Size = new Size(60, 20);
            descricaoLabel.Location = new Point(8, 41);
            descricaoLabel.Size = new Size(110, 16);
            descricaoLabel.Text = "Descrição:";
            descricaoTextBox.Location = new Point(120, 38);
            descricaoTextBox.Name = "descricaoTextBox";
            descricaoTextBox.Size = new Size(360, 20);
            tipoLabel.Location = new Point(8, 67);
            tipoLabel.Size = new Size(110, 16);
            tipoLabel.Text = "Tipo:";
            tipoComboBox.Location = new Point(120, 64);
            tipoComboBox.Name = "tipoComboBox";
            tipoComboBox.Size = new Size(160, 20);
            tipoValorLabel.Location = new Point(8, 93);
            tipoValorLabel.Size = new Size(110, 16);
            tipoValorLabel.Text = "Valor:";
            tipoValorComboBox.Location = new Point(120, 90);
            tipoValorComboBox.Name = "tipoValorComboBox";
            tipoValorComboBox.Size = new Size(160, 20);
            tipoPeriodoLabel.Location = new Point(8, 119);
            tipoPeriodoLabel.Size = new Size(110, 16);
            tipoPeriodoLabel.Text = "Período:";
            tipoPeriodoComboBox.Location = new Point(120, 116);
            tipoPeriodoComboBox.Name = "tipoPeriodoComboBox";
            tipoPeriodoComboBox.Size = new Size(160, 20);
            mesesPeriodoLabel.Location = new Point(330, 67);
            mesesPeriodoLabel.Size = new Size(110, 16);
            mesesPeriodoLabel.Text = "Meses do período:";
            mesesPeriodoTextBox.Location = new Point(444, 64);
            mesesPeriodoTextBox.Name = "mesesPeriodoTextBox";
            mesesPeriodoTextBox.Size = new Size(60, 20);
            mesesMaiorValorLabel.Location = new Point(330, 93);
            mesesMaiorValorLabel.Size = new Size(110, 16);
            mesesMaiorValorLabel.Text = "Meses maior valor:";
            mesesMaiorValorTextBox.Location = new Point(444, 90);
            mesesMaiorValorTextBox.Name = "mesesMaiorValorTextBox";
            mesesMaiorValorTextBox.Size = new Size(60, 20);
            mesesMediaLabel.Location = new Point(330, 119);
            mesesMediaLabel.Size = new Size(110, 16);
            mesesMediaLabel.Text = "Meses da média:";
            mesesMediaTextBox.Location = new Point(444, 116);
            mesesMediaTextBox.Name = "mesesMediaTextBox";
            mesesMediaTextBox.Size = new Size(60, 20);
            percentualSalarioHoraLabel.Location = new Point(330, 145);
            percentualSalarioHoraLabel.Size = new Size(110, 16);
            percentualSalarioHoraLabel.Text = "% salário hora:";
            percentualSalarioHoraTextBox.Location = new Point(444, 142);
            percentualSalarioHoraTextBox.Name = "percentualSalarioHoraTextBox";
            percentualSalarioHoraTextBox.Size = new Size(60, 20);
            mesesPeriodoTextBox.Numerico = true;
            mesesMaiorValorTextBox.Numerico = true;
            mesesMediaTextBox.Numerico = true;
            codigoTextBox.Numerico = true;
            percentualSalarioHoraTextBox.CasasDecimais = 4;
            percentualSalarioHoraTextBox.TextAlign = HorizontalAlignment.Right;
            considerarMesCalculoCheckBox.Location = new Point(8, 142);
            considerarMesCalculoCheckBox.Name = "considerarMesCalculoCheckBox";
            considerarMesCalculoCheckBox.Size = new Size(240, 20);
            considerarMesCalculoCheckBox.Text = "Considerar mês do cálculo";
            somenteMesGerouAvoCheckBox.Location = new Point(8, 166);
            somenteMesGerouAvoCheckBox.Name = "somenteMesGerouAvoCheckBox";
            somenteMesGerouAvoCheckBox.Size = new Size(240, 20);
            somenteMesGerouAvoCheckBox.Text = "Somente meses que geraram avo";
            calcularNaProvisaoCheckBox.Location = new Point(8, 190);
            calcularNaProvisaoCheckBox.Name = "calcularNaProvisaoCheckBox";
            calcularNaProvisaoCheckBox.Size = new Size(240, 20);
            calcularNaProvisaoCheckBox.Text = "Calcular na provisão";
            // 
            // eventosGrid
            // 
            eventosGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            eventosGrid.Columns.AddRange(new WKGridColumn[] { codigoEventoGridColumn, descricaoEventoGridColumn });
            eventosGrid.Location = new Point(8, 8);
            eventosGrid.Name = "eventosGrid";
            eventosGrid.Size = new Size(592, 170);
            codigoEventoGridColumn.MappingName = "Codigo";
            codigoEventoGridColumn.Text = "Código";
            codigoEventoGridColumn.DefaultWidth = 60;
            descricaoEventoGridColumn.MappingName = "Descricao";
            descricaoEventoGridColumn.Text = "Descrição";
            descricaoEventoGridColumn.DefaultWidth = 300;
            eventoLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            eventoLabel.Location = new Point(8, 191);
            eventoLabel.Size = new Size(60, 16);
            eventoLabel.Text = "Rubrica:";
            eventoTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            eventoTextBox.DescricaoLabel = eventoDescricaoLabel;
            eventoTextBox.Location = new Point(70, 188);
            eventoTextBox.Name = "eventoTextBox";
            eventoTextBox.Size = new Size(60, 20);
            eventoDescricaoLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            eventoDescricaoLabel.Location = new Point(136, 191);
            eventoDescricaoLabel.Size = new Size(280, 16);
            adicionarButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            adicionarButton.Location = new Point(444, 212);
            adicionarButton.Name = "adicionarButton";
            adicionarButton.Size = new Size(75, 23);
            adicionarButton.Text = "&Adicionar";
            removerButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            removerButton.Location = new Point(525, 212);
            removerButton.Name = "removerButton";
            removerButton.Size = new Size(75, 23);
            removerButton.Text = "&Remover";
            // 
            // eventosItensEditor
            // 
            eventosItensEditor.AdicionarButton = adicionarButton;
            eventosItensEditor.RemoverButton = removerButton;
            eventosItensEditor.Grid = eventosGrid;
            eventosItensEditor.TipoDadoEdicao = typeof(Evento);
            eventosItensEditor.Acao += new ItensEditorEventHandler(eventosItensEditor_Acao);
            // 
            // historicoButton, okButton, cancelarButton
            // 
            historicoButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            historicoButton.Location = new Point(12, 342);
            historicoButton.Name = "historicoButton";
            historicoButton.Size = new Size(90, 23);
            historicoButton.Text = "&Histórico...";
            historicoButton.Click += new System.EventHandler(historicoButton_Click);
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.Location = new Point(532, 342);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.Text = "OK";
            okButton.Click += new System.EventHandler(okButton_Click);
            cancelarButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelarButton.CausesValidation = false;
            cancelarButton.Location = new Point(613, 342);
            cancelarButton.Name = "cancelarButton";
            cancelarButton.Size = new Size(75, 23);
            cancelarButton.Text = "Cancelar";
            cancelarButton.Click += new System.EventHandler(cancelarButton_Click);
            // 
            // formValidator
            // 
            formValidator.Validators.AddRange(new BaseValidator[] { codigoRequiredFieldValidator, descricaoRequiredFieldValidator });
            codigoRequiredFieldValidator.ControlToValidate = codigoTextBox;
            codigoRequiredFieldValidator.Enabled = true;
            codigoRequiredFieldValidator.ErrorMessage = "O código deve ser informado.";
            descricaoRequiredFieldValidator.ControlToValidate = descricaoTextBox;
            descricaoRequiredFieldValidator.Enabled = true;
            descricaoRequiredFieldValidator.ErrorMessage = "A descrição deve ser informada.";
            // 
            // MainForm
            // 
            ClientSize = new Size(700, 600);
            Controls.Add(dataPanel);
            Controls.Add(horzSplitter);
            Controls.Add(mediasGrid);
            Controls.Add(radarStatusBar);
            Controls.Add(radarToolBar);
            DataControlsParent = dataPanel;
            Icon = (Icon) new System.ComponentModel.ComponentResourceManager(typeof(MainForm)).GetObject("$this.Icon");
            Menu = mainMenu;
            Name = "MainForm";
            Text = "Médias";
            rubricasTabPage.ResumeLayout(false);
            principalTabPage.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            dataPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
