/*
 * Edits report groupings for the open company: a tree on the left lists the grouping types, a grid
 * shows the groupings of the selected type, and a panel edits one record. A lazily created editor
 * drives the record cycle, and its MostraRegistros, RecuperaRegistros and RegistrosGravados events
 * are handled here. Those handlers move values between controls and records through
 * formDataBinder, and pass the same calls on to the embedded report user control. The two code
 * boxes share the Codigo binding; OKButton_Click drops one binding before saving and
 * OnMostraRegistros restores both. Tree node texts are enum descriptions that are turned back into
 * TipoAgrupamentoRelatorios values.
 */
#region Using directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

using WK.Radar.Windows;
#endregion

namespace FPAgrRel
{
    public class MainForm : RadarMainForm
    {
        private AgupamentoRelatoriosRegistroEditor registroEditor;
        /// <summary>
        /// Creates the editor on first access and then returns the same instance, so the base
        /// Editor, the grid and the event handlers all work with one object.
        /// </summary>
        private AgupamentoRelatoriosRegistroEditor AgrupamentoRelatoriosRegistroEditor
        {
            get
            {
                return registroEditor ?? (registroEditor = new AgupamentoRelatoriosRegistroEditor ());
            }
        }

        #region Controles
        private RadarStatusBar radarStatusBar;
        private RadarCommandList radarCommandList;
        private RadarToolBar radarToolBar;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem arquivoMenuItem;
        private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
        private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
        private System.Windows.Forms.MenuItem arquivoSairMenuItem;
        private System.Windows.Forms.MenuItem editarMenuItem;
        private System.Windows.Forms.MenuItem editarIncluirMenuItem;
        private System.Windows.Forms.MenuItem editarExcluirMenuItem;
        private System.Windows.Forms.MenuItem exibirMenuItem;
        private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
        private System.Windows.Forms.MenuItem separator2MenuItem;
        private System.Windows.Forms.MenuItem separadorMenuItem4;
        private System.Windows.Forms.MenuItem ajudaMenuItem;
        private System.Windows.Forms.MenuItem ajudaAjudaRadarMenuItem;
        private System.Windows.Forms.MenuItem ajudaConteudoIndiceMenuItem;
        private System.Windows.Forms.MenuItem separator5MenuItem;
        private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
        private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
        private System.Windows.Forms.MenuItem editarLimparMenuItem;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolBarButton ToolBarButtonRescisao;
        private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
        private System.Windows.Forms.Panel treePanel;
        private WKTreeView agrupamentoTreeView;
        private FormDataBinder formDataBinder;
        private FormValidator formValidator;
        private WKGridColumn codigoGridColumn;
        private WKGridColumn nomeGridColumn;
        private WKGridColumn tipoGridColumn;
        private WKGridColumn descricaoGridColumn;
        private System.Windows.Forms.Panel dataPanel;
        private System.Windows.Forms.Label label7;
        private TipoAgrupamentoRelatoriosComboBox tipoAgrupamentoRelatoriosComboBox;
        private WKTextBox descricaoTextBox;
        private System.Windows.Forms.Label label6;
        private WKTextBox nomeTextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private WKTextBox novoCodigoTextBox;
        private System.Windows.Forms.Label label2;
        private WKTextBox codigoTextBox;
        private System.Windows.Forms.Label acaoLabel;
        private WKGrid agrupamentoGrid;
        private WKSplitter wkSplitter;
        private WKButton okButton;
        private WKButton cancelarButton;
        private RequiredFieldValidator codigoRequiredFieldValidator;
        private RequiredFieldValidator novoCodigoRequiredFieldValidator;
        private RequiredFieldValidator nomeRequiredFieldValidator;
        private CustomValidator tipoCustomValidator;
        private RelatorioAgrupamentoUserControl relatorioAgrupamentoUserControl;
        #endregion

        /// <summary>
        /// True only when a company is open and it grants the FolhaPagamento AgrupamentosRelatorios
        /// permission; the &amp;&amp; stops the permission check from receiving a null company.
        /// </summary>
        public override bool PodeIncluirRegistros()
        {
            return RadarInstance.EmpresaAtual != null &&
            RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso (Modulo.FolhaPagamento, TipoPermissaoFolha.AgrupamentosRelatorios));
        }

        /// <summary>
        /// The order matters: WKInitializeForm and the later steps use controls that exist only
        /// after InitializeComponent has run.
        /// </summary>
        public MainForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            WKInitializeForm();

            // WKInitializeForm has already called OnInclusao at its end, so the editor enters
            // inclusion a second time here.
            AgrupamentoRelatoriosRegistroEditor.OnInclusao();

            // The designer sets AlterouListaRelatorios to null inside InitializeComponent, so
            // subscribing must happen afterwards or the handler would be erased.
            relatorioAgrupamentoUserControl.AlterouListaRelatorios += AlterouListaRelatorios;

            PopulateTree();
        }

        /// <summary>
        /// Builds one root node with one child per TipoAgrupamentoRelatorios description, excluding
        /// "Nenhum". Clearing first lets the method run again without duplicating nodes.
        /// BeginUpdate and EndUpdate hold back repainting while the nodes are added.
        /// </summary>
        public void PopulateTree()
        {
            agrupamentoTreeView.BeginUpdate();
            agrupamentoTreeView.Nodes.Clear();
            agrupamentoTreeView.Nodes.Add("Agrupamento de Relatórios");
            var nomes = EnumHelper.GetDescricoes(typeof(TipoAgrupamentoRelatorios), new[] { "Nenhum" });
            foreach (var nome in nomes)
                agrupamentoTreeView.Nodes[0].Nodes.Add(nome);
            agrupamentoTreeView.ExpandAll();
            agrupamentoTreeView.EndUpdate();
        }

        /// <summary>
        /// Always grants opening the form; the per-company check sits in PodeIncluirRegistros.
        /// </summary>
        public override bool PossuiPermissao()
        {
            return true;
        }

        private void WKInitializeForm()
        {
            // Editor must be assigned before the grid and the event subscriptions below read it.
            Editor = AgrupamentoRelatoriosRegistroEditor;
            AgrupamentoRelatoriosRegistroEditor.StatusBar = radarStatusBar;

            agrupamentoGrid.Editor = Editor;

            Editor.MostraRegistros += OnMostraRegistros;
            Editor.RecuperaRegistros += OnRecuperaRegistros;
            Editor.RegistrosGravados += OnRegistrosGravados;

            radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
            radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);

            radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);

            radarCommandList.SetCommand(acaoLabel, radarCommandList.AlteracaoConsultaCommand);

            radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
            radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);

            radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
            radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);

            radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
            radarCommandList.SetCommand(ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand);
            radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand);
            radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);

            radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);

            // The Sobre menu text becomes "&Sobre " followed by the application name, with &
            // marking S as the access key.
            ajudaSobreMenuItem.Text = String.Concat("&Sobre " + WinApp.Current.Nome);

            // The print, filter, find and about buttons and the actions separator are hidden;
            // GetFiltroForm likewise supplies no filter form.
            radarToolBar.ImprimirToolBarButton.Visible = false;
            radarToolBar.FiltroToolBarButton.Visible = false;
            radarToolBar.LocalizarToolBarButton.Visible = false;
            radarToolBar.SobreToolBarButton.Visible = false;
            radarToolBar.AcoesSeparatorToolBarButton.Visible = false;

            radarCommandList.Grid = agrupamentoGrid;
            AgrupamentoRelatoriosRegistroEditor.OnInclusao();

            // Opening a company resets the form through OnInicializouEmpresa.
            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
        }

        /// <summary>
        /// Clears the report user control before the base fields; the null guard lets this run
        /// before InitializeComponent has created the control.
        /// </summary>
        public override void LimpaCampos()
        {
            if (relatorioAgrupamentoUserControl != null)
            {
                relatorioAgrupamentoUserControl.LimpaCampos();
            }
            base.LimpaCampos();
        }

        #region Eventos

        /// <summary>
        /// After a save, puts the editor back into inclusion. The finally block restores the cursor
        /// whether or not OnInclusao fails.
        /// </summary>
        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                Editor.OnInclusao();
            }
            catch (Exception)
            {

            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies control values into e.Registros, then lets the user control add its own part of
        /// the same records.
        /// </summary>
        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            formDataBinder.Recupera(e.Registros);
            relatorioAgrupamentoUserControl.OnRecuperaRegistros(e);
        }

        /// <summary>
        /// Both code boxes are bound to Codigo again because OKButton_Click removes one of the
        /// bindings before saving; without this, the box unbound at the last save would show
        /// nothing.
        /// </summary>
        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            //Muda Bindigs somente na leitura para gerenciar Codigo ou Novo Codigo

            formDataBinder.SetBindProperty(codigoTextBox, "Codigo");
            formDataBinder.SetBindProperty(novoCodigoTextBox, "Codigo");

            formDataBinder.Mostra(e.Registros);

            //Desabilita um caso esteja em Inclusao
            codigoTextBox.Enabled = Editor.EmInclusao;
            novoCodigoTextBox.Enabled = !Editor.EmInclusao;

            // A new record clears the grid selection and, when the code is empty or "0", fills in
            // a suggested code.
            if (Editor.EmInclusao)
            {
                agrupamentoGrid.Selections.Clear();
                if (codigoTextBox.Text == "0" || codigoTextBox.Text == "")
                    SugereNovoCodigo();
            }

            // The user control is adjusted to the type shown in the combo before it displays its
            // records.
            relatorioAgrupamentoUserControl
                .AjustaUserControlConformeTipo(tipoAgrupamentoRelatoriosComboBox.TipoAgrupamentoSelecionado);

            relatorioAgrupamentoUserControl.OnMostraRegistros(e);
        }

        private void SugereNovoCodigo()
        {
            // Does nothing without an open company, because the business object needs one to
            // suggest a code.
            if (RadarInstance.TemEmpresaAberta)
                codigoTextBox.Text = AgrupamentoRelatoriosRegistroEditor.AgrupamentoRelatoriosBiz.SugereNovoCodigo().ToString();
        }

        /// <summary>
        /// Resets the editor to inclusion and selects the root node. It then lists the Nenhum
        /// groupings, the same choice AfterSelect makes for the root, and reloads the grid.
        /// </summary>
        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            Editor.OnInclusao();
            agrupamentoTreeView.SelectedNode = agrupamentoTreeView.Nodes[0];
            AgrupamentoRelatoriosRegistroEditor.MostraAgrupamentosDoTipo(TipoAgrupamentoRelatorios.Nenhum);
            agrupamentoGrid.Reload();
        }

        private void command_CommandUpdate(object sender, CommandUpdateEventArgs e)
        {
            // Enables the command only while a company is open.
            e.Enabled = RadarInstance.TemEmpresaAberta;
        }

        private void OnSair(object sender, EventArgs e)
        {
            Application.Exit();
        }

        public override Form GetFiltroForm()
        {
            return null;
        }

        /// <summary>
        /// Nothing happens unless all four validators pass, so code, new code and name must be
        /// filled and the type must not be Nenhum.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            if (formValidator.IsValid)
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    // Removes the binding from the disabled box so that Recupera writes Codigo
                    // from the editable one only. In inclusion that is Código; when altering it is
                    // Novo Código, so the typed new code replaces the record's code.
                    if (Editor.EmInclusao)
                        formDataBinder.SetBindProperty(novoCodigoTextBox, String.Empty);
                    else
                        formDataBinder.SetBindProperty(codigoTextBox, String.Empty);

                    // The fields are read into the record, the record is saved, and the form is
                    // reset for the next inclusion. If Grava throws, the finally block still
                    // restores the cursor and the exception propagates.
                    Editor.Recupera();
                    Editor.Grava();
                    Editor.OnInclusao();
                }
                finally
                {
                    Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Cancelar closes the whole application rather than discarding the current edit.
        /// </summary>
        private void cancelarButton_Click (object sender, EventArgs e)
        {
            Application.Exit ();
        }

        private void tipoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Fails only when the selected type is Nenhum.
            e.IsValid = tipoAgrupamentoRelatoriosComboBox.TipoAgrupamentoSelecionado != TipoAgrupamentoRelatorios.Nenhum;
        }

        /// <summary>
        /// Leaving the code box looks the typed code up. If the grouping exists, its type node is
        /// selected, which through AfterSelect reloads the grid for that type, and then the record
        /// is opened for editing. For example, typing 5 for an existing grouping selects that
        /// grouping's type node and loads grouping 5 into the form. Without an open company the
        /// method returns at once.
        /// </summary>
        private void codigoTextBox_Leave(object sender, EventArgs e)
        {
            if (!RadarInstance.TemEmpresaAberta) return;

            var agrupamentoRelatorios = AgrupamentoRelatoriosRegistroEditor.AgrupamentoRelatoriosBiz.ExisteCodigo(Conversao.ParaUint(codigoTextBox.Text));
            if (agrupamentoRelatorios != null)
            {
                    // Nodes are matched by comparing text with the type description, so tree texts
                    // must stay equal to the EnumHelper descriptions.
                    foreach (TreeNode item in agrupamentoTreeView.Nodes[0].Nodes)
                        if (item.Text == EnumHelper.GetDescricao(agrupamentoRelatorios.Tipo))
                        {
                            agrupamentoTreeView.SelectedNode = item;
                            break;
                        }
                    Editor.EditaRegistros(agrupamentoRelatorios);
            }
        }

        private void agrupamentoTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root node lists Nenhum; a child node's text is converted back to its enum value.
            if (e.Node != agrupamentoTreeView.Nodes[0])
            {
                var node = e.Node.Text as string;
                var tipo = EnumHelper.GetValor<TipoAgrupamentoRelatorios>(node);
                AgrupamentoRelatoriosRegistroEditor.MostraAgrupamentosDoTipo(tipo);
            }
            else
                AgrupamentoRelatoriosRegistroEditor.MostraAgrupamentosDoTipo(TipoAgrupamentoRelatorios.Nenhum);

            // The grid is reloaded in both branches so it reflects the type just chosen.
            agrupamentoGrid.Reload();
        }

        private void agrupamentoGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            // The Tipo column has no MappingName, so its text is filled here from the row's enum
            // description; rows that are not AgrupamentoRelatorios are left untouched.
            if (e.Column == tipoGridColumn)
            {
                var agrupamentoRelatorio = e.DataSource as AgrupamentoRelatorios;
                if (agrupamentoRelatorio != null)
                    e.Style.Text = EnumHelper.GetDescricao(agrupamentoRelatorio.Tipo);
            }
        }

        private void tipoAgrupamentoRelatoriosComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the type reshapes the user control immediately, not only when a record is
            // shown.
            relatorioAgrupamentoUserControl.AjustaUserControlConformeTipo(tipoAgrupamentoRelatoriosComboBox.TipoAgrupamentoSelecionado);
        }

        /// <summary>
        /// The user control reports through this callback whether the type combo may be changed.
        /// </summary>
        private void AlterouListaRelatorios(bool habilitar)
        {
            tipoAgrupamentoRelatoriosComboBox.Enabled = habilitar;
        }
        #endregion

        #region Inicialização
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases the components container, which holds the command
            // list, the main menu and the image list.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.radarToolBar = new global::WK.Radar.Windows.RadarToolBar();
            this.radarCommandList = new global::WK.Radar.Windows.RadarCommandList(this.components);
            this.radarStatusBar = new global::WK.Radar.Windows.RadarStatusBar();
            this.ToolBarButtonRescisao = new System.Windows.Forms.ToolBarButton();
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.separator2MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.editarMenuItem = new System.Windows.Forms.MenuItem();
            this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            this.separator5MenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.agrupamentoTreeView = new global::WK.Windows.Forms.WKTreeView();
            this.label7 = new System.Windows.Forms.Label();
            this.descricaoTextBox = new global::WK.Windows.Forms.WKTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.nomeTextBox = new global::WK.Windows.Forms.WKTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.novoCodigoTextBox = new global::WK.Windows.Forms.WKTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.codigoTextBox = new global::WK.Windows.Forms.WKTextBox();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.agrupamentoGrid = new global::WK.Windows.Forms.WKGrid();
            this.codigoGridColumn = new global::WK.Windows.Forms.WKGridColumn();
            this.nomeGridColumn = new global::WK.Windows.Forms.WKGridColumn();
            this.tipoGridColumn = new global::WK.Windows.Forms.WKGridColumn();
            this.descricaoGridColumn = new global::WK.Windows.Forms.WKGridColumn();
            this.wkSplitter = new global::WK.Windows.Forms.WKSplitter();
            this.cancelarButton = new global::WK.Windows.Forms.WKButton();
            this.okButton = new global::WK.Windows.Forms.WKButton();
            this.relatorioAgrupamentoUserControl = new RelatorioAgrupamentoUserControl();
            this.tipoAgrupamentoRelatoriosComboBox = new global::WK.Radar.Folha.Windows.TipoAgrupamentoRelatoriosComboBox();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.treePanel = new System.Windows.Forms.Panel();
            this.formDataBinder = new global::WK.Windows.Forms.FormDataBinder();
            this.formValidator = new global::WK.Windows.Forms.Validators.FormValidator();
            this.codigoRequiredFieldValidator = new global::WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.novoCodigoRequiredFieldValidator = new global::WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.nomeRequiredFieldValidator = new global::WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.tipoCustomValidator = new global::WK.Windows.Forms.Validators.CustomValidator();
            this.dataPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agrupamentoGrid)).BeginInit();
            this.treePanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.radarToolBar, null);
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(1008, 27);
            this.radarToolBar.TabIndex = 0;
            // 
            // radarCommandList
            // 
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // radarStatusBar
            // 
            this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.ExibirFiltro = false;
            this.radarStatusBar.Location = new System.Drawing.Point(0, 513);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(1008, 22);
            this.radarStatusBar.TabIndex = 1;
            // 
            // ToolBarButtonRescisao
            // 
            this.radarCommandList.SetCommand(this.ToolBarButtonRescisao, null);
            this.ToolBarButtonRescisao.Name = "ToolBarButtonRescisao";
            // 
            // arquivoMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
            this.arquivoMenuItem.Index = 0;
            this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.separator2MenuItem,
            this.arquivoSairMenuItem});
            this.arquivoMenuItem.Text = "&Arquivo";
            // 
            // arquivoAbrirEmpresaMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, null);
            this.arquivoAbrirEmpresaMenuItem.Index = 0;
            this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
            // 
            // arquivoFecharEmpresaMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, null);
            this.arquivoFecharEmpresaMenuItem.Index = 1;
            this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
            // 
            // separator2MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator2MenuItem, null);
            this.separator2MenuItem.Index = 2;
            this.separator2MenuItem.Text = "-";
            // 
            // arquivoSairMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
            this.arquivoSairMenuItem.Index = 3;
            this.arquivoSairMenuItem.Text = "&Sair";
            this.arquivoSairMenuItem.Click += new System.EventHandler(this.OnSair);
            // 
            // editarMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarMenuItem, null);
            this.editarMenuItem.Index = 1;
            this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.editarIncluirMenuItem,
            this.editarExcluirMenuItem,
            this.editarLimparMenuItem});
            this.editarMenuItem.Text = "&Editar";
            // 
            // editarIncluirMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarIncluirMenuItem, null);
            this.editarIncluirMenuItem.Index = 0;
            this.editarIncluirMenuItem.Text = "&Incluir";
            // 
            // editarExcluirMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarExcluirMenuItem, null);
            this.editarExcluirMenuItem.Index = 1;
            this.editarExcluirMenuItem.Text = "&Excluir";
            // 
            // editarLimparMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarLimparMenuItem, null);
            this.editarLimparMenuItem.Index = 2;
            this.editarLimparMenuItem.Text = "&Limpar";
            // 
            // exibirMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirMenuItem, null);
            this.exibirMenuItem.Index = 2;
            this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirBarraFerramentasMenuItem,
            this.exibirBarraStatusMenuItem,
            this.separadorMenuItem4,
            this.exibirAtualizarMenuItem});
            this.exibirMenuItem.Text = "E&xibir";
            // 
            // exibirBarraFerramentasMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, null);
            this.exibirBarraFerramentasMenuItem.Index = 0;
            this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
            // 
            // exibirBarraStatusMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, null);
            this.exibirBarraStatusMenuItem.Index = 1;
            this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
            // 
            // separadorMenuItem4
            // 
            this.radarCommandList.SetCommand(this.separadorMenuItem4, null);
            this.separadorMenuItem4.Index = 2;
            this.separadorMenuItem4.Text = "-";
            // 
            // exibirAtualizarMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, null);
            this.exibirAtualizarMenuItem.Index = 3;
            this.exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.exibirAtualizarMenuItem.Text = "&Atualizar";
            // 
            // ajudaMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaMenuItem, null);
            this.ajudaMenuItem.Index = 3;
            this.ajudaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ajudaAjudaRadarMenuItem,
            this.ajudaConteudoIndiceMenuItem,
            this.separator5MenuItem,
            this.ajudaSobreMenuItem});
            this.ajudaMenuItem.Text = "Aj&uda";
            // 
            // ajudaAjudaRadarMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, null);
            this.ajudaAjudaRadarMenuItem.Index = 0;
            this.ajudaAjudaRadarMenuItem.Text = "&Ajuda do Radar";
            // 
            // ajudaConteudoIndiceMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, null);
            this.ajudaConteudoIndiceMenuItem.Index = 1;
            this.ajudaConteudoIndiceMenuItem.Text = "&Conteúdo e Índice";
            // 
            // separator5MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator5MenuItem, null);
            this.separator5MenuItem.Index = 2;
            this.separator5MenuItem.Text = "-";
            // 
            // ajudaSobreMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, null);
            this.ajudaSobreMenuItem.Index = 3;
            this.ajudaSobreMenuItem.Text = "&Sobre";
            // 
            // agrupamentoTreeView
            // 
            this.formDataBinder.SetBindActions(this.agrupamentoTreeView, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.agrupamentoTreeView, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.agrupamentoTreeView, null);
            this.radarCommandList.SetCommand(this.agrupamentoTreeView, null);
            this.agrupamentoTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.agrupamentoTreeView.HideSelection = false;
            this.agrupamentoTreeView.Location = new System.Drawing.Point(0, 0);
            this.agrupamentoTreeView.Name = "agrupamentoTreeView";
            this.agrupamentoTreeView.Size = new System.Drawing.Size(201, 482);
            this.agrupamentoTreeView.TabIndex = 0;
            this.agrupamentoTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.agrupamentoTreeView_AfterSelect);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label7, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label7, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.label7, null);
            this.radarCommandList.SetCommand(this.label7, null);
            this.label7.Location = new System.Drawing.Point(5, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Tipo:";
            // 
            // descricaoTextBox
            // 
            this.descricaoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.formDataBinder.SetBindActions(this.descricaoTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.descricaoTextBox, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.descricaoTextBox, "Descricao");
            this.radarCommandList.SetCommand(this.descricaoTextBox, null);
            this.descricaoTextBox.Location = new System.Drawing.Point(90, 85);
            this.descricaoTextBox.Name = "descricaoTextBox";
            this.descricaoTextBox.Size = new System.Drawing.Size(702, 20);
            this.descricaoTextBox.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label6, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label6, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.label6, null);
            this.radarCommandList.SetCommand(this.label6, null);
            this.label6.Location = new System.Drawing.Point(5, 92);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Descrição:";
            // 
            // nomeTextBox
            // 
            this.nomeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.formDataBinder.SetBindActions(this.nomeTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.nomeTextBox, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.nomeTextBox, "Nome");
            this.radarCommandList.SetCommand(this.nomeTextBox, null);
            this.nomeTextBox.Location = new System.Drawing.Point(90, 59);
            this.nomeTextBox.Name = "nomeTextBox";
            this.nomeTextBox.Size = new System.Drawing.Size(702, 20);
            this.nomeTextBox.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.label5, null);
            this.radarCommandList.SetCommand(this.label5, null);
            this.label5.Location = new System.Drawing.Point(5, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Nome:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.label4, null);
            this.radarCommandList.SetCommand(this.label4, null);
            this.label4.Location = new System.Drawing.Point(218, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Novo Código:";
            // 
            // novoCodigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.novoCodigoTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.novoCodigoTextBox, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.novoCodigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.novoCodigoTextBox, null);
            this.novoCodigoTextBox.Enabled = false;
            this.novoCodigoTextBox.Location = new System.Drawing.Point(319, 33);
            this.novoCodigoTextBox.Name = "novoCodigoTextBox";
            this.novoCodigoTextBox.Numerico = true;
            this.novoCodigoTextBox.Size = new System.Drawing.Size(89, 20);
            this.novoCodigoTextBox.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.label2, null);
            this.radarCommandList.SetCommand(this.label2, null);
            this.label2.Location = new System.Drawing.Point(5, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Código:";
            // 
            // codigoTextBox
            // 
            this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
            this.radarCommandList.SetCommand(this.codigoTextBox, null);
            this.codigoTextBox.Location = new System.Drawing.Point(90, 33);
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.Numerico = true;
            this.codigoTextBox.Size = new System.Drawing.Size(89, 20);
            this.codigoTextBox.TabIndex = 2;
            this.codigoTextBox.Leave += new System.EventHandler(this.codigoTextBox_Leave);
            // 
            // acaoLabel
            // 
            this.acaoLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.acaoLabel, null);
            this.radarCommandList.SetCommand(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(5, 12);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(47, 13);
            this.acaoLabel.TabIndex = 0;
            this.acaoLabel.Text = "Inclusão";
            // 
            // agrupamentoGrid
            // 
            this.formDataBinder.SetBindActions(this.agrupamentoGrid, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.agrupamentoGrid, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.agrupamentoGrid, null);
            this.agrupamentoGrid.Columns.AddRange(new global::WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.nomeGridColumn,
            this.tipoGridColumn,
            this.descricaoGridColumn});
            this.radarCommandList.SetCommand(this.agrupamentoGrid, null);
            this.agrupamentoGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.agrupamentoGrid.Location = new System.Drawing.Point(205, 27);
            this.agrupamentoGrid.Name = "agrupamentoGrid";
            this.agrupamentoGrid.Size = new System.Drawing.Size(803, 150);
            this.agrupamentoGrid.TabIndex = 2;
            this.agrupamentoGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.agrupamentoGrid_LoadCellStyle);
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.DefaultWidth = 80;
            this.codigoGridColumn.MappingName = "Codigo";
            this.codigoGridColumn.Text = "Código";
            // 
            // nomeGridColumn
            // 
            this.nomeGridColumn.DefaultWidth = 150;
            this.nomeGridColumn.MappingName = "Nome";
            this.nomeGridColumn.Text = "Nome";
            // 
            // tipoGridColumn
            // 
            this.tipoGridColumn.MappingName = null;
            this.tipoGridColumn.Text = "Tipo";
            // 
            // descricaoGridColumn
            // 
            this.descricaoGridColumn.DefaultWidth = 200;
            this.descricaoGridColumn.MappingName = "Descricao";
            this.descricaoGridColumn.Text = "Descrição";
            // 
            // wkSplitter
            // 
            this.formDataBinder.SetBindActions(this.wkSplitter, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.wkSplitter, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.wkSplitter, null);
            this.radarCommandList.SetCommand(this.wkSplitter, null);
            this.wkSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkSplitter.Location = new System.Drawing.Point(205, 177);
            this.wkSplitter.Name = "wkSplitter";
            this.wkSplitter.Size = new System.Drawing.Size(803, 3);
            this.wkSplitter.TabIndex = 3;
            this.wkSplitter.TabStop = false;
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.Location = new System.Drawing.Point(714, 302);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 13;
            this.cancelarButton.Text = "&Cancelar";
            this.cancelarButton.UseVisualStyleBackColor = true;
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(633, 302);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 12;
            this.okButton.Text = "&OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // relatorioAgrupamentoUserControl
            // 
            this.relatorioAgrupamentoUserControl.AlterouListaRelatorios = null;
            this.relatorioAgrupamentoUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.relatorioAgrupamentoUserControl, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.relatorioAgrupamentoUserControl, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.relatorioAgrupamentoUserControl, "");
            this.radarCommandList.SetCommand(this.relatorioAgrupamentoUserControl, null);
            this.relatorioAgrupamentoUserControl.Location = new System.Drawing.Point(2, 137);
            this.relatorioAgrupamentoUserControl.Name = "relatorioAgrupamentoUserControl";
            this.relatorioAgrupamentoUserControl.Size = new System.Drawing.Size(790, 160);
            this.relatorioAgrupamentoUserControl.TabIndex = 11;
            // 
            // tipoAgrupamentoRelatoriosComboBox
            // 
            this.tipoAgrupamentoRelatoriosComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoAgrupamentoRelatoriosComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoAgrupamentoRelatoriosComboBox, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this.tipoAgrupamentoRelatoriosComboBox, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this.tipoAgrupamentoRelatoriosComboBox, "Tipo");
            this.radarCommandList.SetCommand(this.tipoAgrupamentoRelatoriosComboBox, null);
            this.tipoAgrupamentoRelatoriosComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoAgrupamentoRelatoriosComboBox.Filtro = new string[0];
            this.tipoAgrupamentoRelatoriosComboBox.FormattingEnabled = true;
            this.tipoAgrupamentoRelatoriosComboBox.Location = new System.Drawing.Point(90, 112);
            this.tipoAgrupamentoRelatoriosComboBox.Name = "tipoAgrupamentoRelatoriosComboBox";
            this.tipoAgrupamentoRelatoriosComboBox.Size = new System.Drawing.Size(163, 21);
            this.tipoAgrupamentoRelatoriosComboBox.TabIndex = 10;
            this.tipoAgrupamentoRelatoriosComboBox.SelectedIndexChanged += new System.EventHandler(this.tipoAgrupamentoRelatoriosComboBox_SelectedIndexChanged);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoMenuItem,
            this.editarMenuItem,
            this.exibirMenuItem,
            this.ajudaMenuItem});
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "14.png");
            // 
            // treePanel
            // 
            this.treePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.treePanel.Controls.Add(this.agrupamentoTreeView);
            this.treePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.treePanel.Location = new System.Drawing.Point(0, 27);
            this.treePanel.Name = "treePanel";
            this.treePanel.Size = new System.Drawing.Size(205, 486);
            this.treePanel.TabIndex = 1;
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.codigoRequiredFieldValidator,
            this.novoCodigoRequiredFieldValidator,
            this.nomeRequiredFieldValidator,
            this.tipoCustomValidator});
            // 
            // codigoRequiredFieldValidator
            // 
            this.codigoRequiredFieldValidator.ControlToValidate = this.codigoTextBox;
            this.codigoRequiredFieldValidator.CustomMessage = false;
            this.codigoRequiredFieldValidator.Enabled = true;
            this.codigoRequiredFieldValidator.ErrorMessage = "O campo \"Código\" deve ser informado";
            // 
            // novoCodigoRequiredFieldValidator
            // 
            this.novoCodigoRequiredFieldValidator.ControlToValidate = this.novoCodigoTextBox;
            this.novoCodigoRequiredFieldValidator.CustomMessage = false;
            this.novoCodigoRequiredFieldValidator.Enabled = true;
            this.novoCodigoRequiredFieldValidator.ErrorMessage = "O campo \"Novo Código\" deve ser informado";
            // 
            // nomeRequiredFieldValidator
            // 
            this.nomeRequiredFieldValidator.ControlToValidate = this.nomeTextBox;
            this.nomeRequiredFieldValidator.CustomMessage = false;
            this.nomeRequiredFieldValidator.Enabled = true;
            this.nomeRequiredFieldValidator.ErrorMessage = "O campo \"Nome\" deve ser informado";
            // 
            // tipoCustomValidator
            // 
            this.tipoCustomValidator.ControlToValidate = this.tipoAgrupamentoRelatoriosComboBox;
            this.tipoCustomValidator.CustomMessage = false;
            this.tipoCustomValidator.Enabled = true;
            this.tipoCustomValidator.ErrorMessage = "O campo \"Tipo\" deve ser informado ";
            this.tipoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.tipoCustomValidator_CustomValidation);
            // 
            // dataPanel
            // 
            this.dataPanel.AutoScroll = true;
            this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPanel.Controls.Add(this.relatorioAgrupamentoUserControl);
            this.dataPanel.Controls.Add(this.okButton);
            this.dataPanel.Controls.Add(this.cancelarButton);
            this.dataPanel.Controls.Add(this.label7);
            this.dataPanel.Controls.Add(this.tipoAgrupamentoRelatoriosComboBox);
            this.dataPanel.Controls.Add(this.descricaoTextBox);
            this.dataPanel.Controls.Add(this.label6);
            this.dataPanel.Controls.Add(this.nomeTextBox);
            this.dataPanel.Controls.Add(this.label5);
            this.dataPanel.Controls.Add(this.label4);
            this.dataPanel.Controls.Add(this.novoCodigoTextBox);
            this.dataPanel.Controls.Add(this.label2);
            this.dataPanel.Controls.Add(this.codigoTextBox);
            this.dataPanel.Controls.Add(this.acaoLabel);
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Location = new System.Drawing.Point(205, 180);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(803, 333);
            this.dataPanel.TabIndex = 0;
            // 
            // MainForm
            // 
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.None);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.Standard);
            this.formDataBinder.SetBindProperty(this, null);
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(1008, 535);
            this.radarCommandList.SetCommand(this, null);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.wkSplitter);
            this.Controls.Add(this.agrupamentoGrid);
            this.Controls.Add(this.treePanel);
            this.Controls.Add(this.radarStatusBar);
            this.Controls.Add(this.radarToolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agrupamentoGrid)).EndInit();
            this.treePanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
