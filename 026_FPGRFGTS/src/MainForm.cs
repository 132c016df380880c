/*
 * Main window of the payroll module's FGTS guide screen. It hosts grfgtsUserControl's grid and
 * editor, and it binds menu items, toolbar buttons and a label to commands through
 * radarCommandList. When a company is initialized, it loads that company's eSocial user settings
 * into Usuario, applies them to the control and shows the records; when the company closes, it
 * disposes the shared UsuarioeSocialBiz. Command handlers switch between the solicitação and
 * emissão views, open the settings and emission dialogs, and delete records. The constructor must
 * run InitializeComponent before WKInitializeForm, because the latter uses the controls the
 * designer creates.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.eSocial;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Folha.Windows.Helpers;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Filtro.Enums;
using WK.Windows.Forms;
using TipoFiltro = WK.Windows.Filtro.Enums.TipoFiltro;

namespace FPGRFGTS
{
    public class MainForm : FPGRFGTSMainForm
    {
        /// <summary>
        /// Backing field for the lazily created business object; null until first read and again
        /// after the company closes.
        /// </summary>
        UsuarioeSocialBiz _UsuarioeSocialBiz = null;
        public UsuarioeSocialBiz UsuarioeSocialBiz
        {
            // Created on first access for the company open at that moment; because FechouEmpresa
            // resets the field, the next company gets a fresh instance.
            get { return _UsuarioeSocialBiz ?? (_UsuarioeSocialBiz = new UsuarioeSocialBiz(RadarInstance.EmpresaAtual)); }
            set { _UsuarioeSocialBiz = value; }
        }

        /// <summary>
        /// Set in OnInicializouEmpresa and then read by the settings and emission dialogs, which
        /// are enabled only while a company is open.
        /// </summary>
        private UsuarioGRFGTS Usuario { get; set; }

        public MainForm()
        {
            InitializeComponent();
            WKInitializeForm();
            SetFocusInPrimeiroControle();
        }

        /// <summary>
        /// The screen is available only if the current company has the eSocial principal permission
        /// of the payroll module.
        /// </summary>
        public override bool PossuiPermissao()
        {
            return RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.FolhaPagamento, TipoPermissaoFolha.Principal_eSocial));
        }

        private void WKInitializeForm()
        {
            // The editor reports to the form's status bar, and the command list acts on the
            // control's grid, so the standard commands affect the shown records.
            this.grfgtsUserControl.Editor.StatusBar = this.radarStatusBar;
            this.Editor = grfgtsUserControl.Editor;
            this.radarCommandList.Grid = this.grfgtsUserControl.Grid;
            this.radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
            this.radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
            this.radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
            this.radarCommandList.SetCommand(arquivoImprimirMenuItem, radarCommandList.ImprimirCommand);
            this.radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
            this.radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
            this.radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);
            this.radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
            this.radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
            this.radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
            this.radarCommandList.SetCommand(ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand);
            this.radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand);
            this.radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
            // Gets an empty command because its submenu is rebuilt in
            // exibirConfigurarListaMenuItem_Select.
            this.radarCommandList.SetCommand(exibirConfigurarListaMenuItem, radarCommandList.EmptyCommand);
            this.radarCommandList.SetCommand(exibirFiltroMenuItem, radarCommandList.FiltroCommand);
            this.ajudaSobreMenuItem.Text = "&Sobre " + WK.Windows.WinApp.Current.Nome;
            // Printing is hidden, and its Ctrl+P shortcut is removed so the hidden item can't be
            // triggered from the keyboard.
            this.arquivoSeparator1MenuItem.Visible = false;
            this.arquivoImprimirMenuItem.Shortcut = Shortcut.None;
            this.arquivoImprimirMenuItem.Visible = false;
            this.radarToolBar.LocalizarToolBarButton.Visible = false;
            this.radarToolBar.SobreToolBarButton.Visible = false;

            // i is the image count before the five icons are appended, so they get indices i to
            // i+4. For example, with 30 existing images, painel gets 30 and emissões gets 34. The
            // order of the Add calls must match the order of the ImageIndex assignments below.
            // imageList index 0 is not copied.
            var i = this.radarToolBar.ImageList.Images.Count;
            this.radarToolBar.ImageList.Images.Add(imageList.Images[1]);
            this.radarToolBar.ImageList.Images.Add(imageList.Images[2]);
            this.radarToolBar.ImageList.Images.Add(imageList.Images[3]);
            this.radarToolBar.ImageList.Images.Add(imageList.Images[4]);
            this.radarToolBar.ImageList.Images.Add(imageList.Images[5]);

            // Each insertion shifts the buttons after it by one, so inserting at 20, 22, 24 and 26
            // in this order alternates a separator with each following button.
            this.radarToolBar.Buttons.Insert(20, new ToolBarButton { Style = ToolBarButtonStyle.Separator });
            this.radarToolBar.Buttons.Insert(22, new ToolBarButton { Style = ToolBarButtonStyle.Separator });
            this.radarToolBar.Buttons.Insert(24, new ToolBarButton { Style = ToolBarButtonStyle.Separator });
            this.radarToolBar.Buttons.Insert(26, new ToolBarButton { Style = ToolBarButtonStyle.Separator });

            painelToolBarButton.ImageIndex = i++;
            configuracaoToolBarButton.ImageIndex = i++;
            emitirGuiasToolBarButton.ImageIndex = i++;
            solicitacoesToolBarButton.ImageIndex = i++;
            emissoesToolBarButton.ImageIndex = i++;


            // Clicking the control's action label runs the standard change/query command.
            radarCommandList.SetCommand(this.grfgtsUserControl.AcaoLabel, radarCommandList.AlteracaoConsultaCommand);

            // The toolbar's default Excluir binding is cleared first, then replaced with this
            // form's excluirCommand, whose handler calls Editor.Exclui.
            radarCommandList.SetCommand(radarToolBar.ExcluirToolBarButton, null);
            radarCommandList.SetCommand(radarToolBar.ExcluirToolBarButton, excluirCommand);
            // Deletion requested through the editor is performed by OnExcluiRegistros; the handler
            // is removed in Dispose.
            this.Editor.ExcluiRegistros += new RegistroEventHandler(OnExcluiRegistros);

            // These company events drive loading and cleanup; both handlers are removed in
            // Dispose.
            RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
            RadarInstance.FechouEmpresa += RadarInstance_FechouEmpresa;

            SetFocusInPrimeiroControle();
        }

        /// <summary>
        /// Disposing and nulling the business object makes the UsuarioeSocialBiz property build a
        /// new one bound to the next company opened.
        /// </summary>
        void RadarInstance_FechouEmpresa(object sender, EmpresaEventArgs e)
        {
            if (_UsuarioeSocialBiz != null)
            {
                _UsuarioeSocialBiz.Dispose();
                _UsuarioeSocialBiz = null;
            }
        }

        void OnSair(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Reads the PainelGRFGTS user settings for the company just opened, pushes environment and
        /// layout version into the control, updates the environment label, loads the blocked
        /// periods, then fills the tree and shows the records. The same apply steps are repeated
        /// after the settings dialog saves.
        /// </summary>
        void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            Usuario = UsuarioeSocialBiz.GetUsuarioeSocial(e.Empresa, TipoUsuarioeSocial.PainelGRFGTS) as UsuarioGRFGTS;

            grfgtsUserControl.SetAmbienteeSocial(Usuario.Ambiente);
            grfgtsUserControl.SetVersaoeSocial(Usuario.VersaoLeiaute);
            LabelTipoAmbienteHelper.AtualizaLabelTipoAmbiente(ref tipoAmbienteLabel, ref this.radarToolBar, Usuario);
            grfgtsUserControl.Periodos = this.grfgtsUserControl.Editor.GRFGTSBiz.LePeriodoMovimentacaoBloqueio();
            this.grfgtsUserControl.PreencheTree();
            this.grfgtsUserControl.Reload();
            grfgtsUserControl.MostraRegistros();
        }

        /// <summary>
        /// Runs each time the submenu is selected. Clearing first keeps the designer placeholder
        /// and earlier entries from piling up before the grid adds its configuration items and the
        /// command list binds them.
        /// </summary>
        private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
        {
            exibirConfigurarListaMenuItem.MenuItems.Clear();
            grfgtsUserControl.Grid.AdicionaMenuConfiguracao(exibirConfigurarListaMenuItem);
            radarCommandList.SetCommandsGrid(exibirConfigurarListaMenuItem.MenuItems);
        }

        /// <summary>
        /// Atualiza o conteúdo do UserControl após um novo filtro ser aplicado.
        /// </summary>
        public void AtualizaUserControl()
        {
            grfgtsUserControl.MostraRegistros();
        }

        protected override TamanhoTelaFiltro TamanhoTelaFiltro()
        {
            // Requests the full-size filter screen.
            return WK.Windows.Filtro.Enums.TamanhoTelaFiltro.Completa;
        }

        public override void AdicionaCamposFiltro()
        {
            // Code uses the ####-###### mask. The two dates filter by period and protocol and
            // guide number by string. The matriz selector allows several branches but is limited
            // to matrizes, and the responsável box is limited to the EmissaoGRFGTS document type.
            // The tipo combo leaves out the values in TipoGuiaFGTSComboBox.FiltroGuias, and the
            // enum combos offer no empty entry.
            filtroHelper.AdicionaCampo<GRFGTS>(g => g.Codigo).ComPrioridade(PrioridadeFiltro.Primeira).ComDescricao("Código: ").ComControl("gr_cod").MaskedTextBox("####-######", true);
            filtroHelper.AdicionaCampo<GRFGTS>(g => g.TipoGuia).ComPrioridade(PrioridadeFiltro.Primeira).ComDescricao("Tipo: ").ComControl("gr_tpg").BaseEnumComboBox<TipoGRFGTS>(incluiVazio: false, valoresExcluidos: TipoGuiaFGTSComboBox.FiltroGuias);
            filtroHelper.AdicionaCampo<GRFGTS>(g => g.IdMatriz).ComDescricao("Matriz: ").ComControl("gr_fil").F4TextBoxSelecaoMultipla<Filial, FilialTextBoxSelecaoMultipla>(chave: f => f.Id).SetaPropriedadeControl<FilialTextBoxSelecaoMultipla, bool>(x => x.SomenteMatriz, true);
            filtroHelper.AdicionaCampo<GRFGTS>(g => g.DataGeracao).ParaFiltragem(TipoFiltro.Periodo).ComPrioridade(PrioridadeFiltro.Primeira).ComDescricao("Data geração: ").ComControl("gr_dtg").DataTextBox();
            filtroHelper.AdicionaCampo<GRFGTS>(g => g.DataEnvio).ParaFiltragem(TipoFiltro.Periodo).ComPrioridade(PrioridadeFiltro.Primeira).ComDescricao("Data envio: ").ComControl("gr_dte").DataTextBox();
            filtroHelper.AdicionaCampo<GRFGTS>(g => g.IdResponsavel).ComPrioridade(PrioridadeFiltro.Primeira).ComDescricao("Responsável: ").ComControl("gr_res").F4TextBox<ResponsavelTextBox>().SetaPropriedadeControl<ResponsavelTextBox, TipoDocumento>(x => x.TipoDocumentoEnvio, TipoDocumento.EmissaoGRFGTS);
            filtroHelper.AdicionaCampo<GRFGTS>(g => g.NumeroProtocolo).ParaFiltragem(TipoFiltro.String).ComDescricao("Protocolo: ").ComControl("gr_nrp").WKTextBox();
            filtroHelper.AdicionaCampo<GRFGTS>(g => g.NumeroGuia).ParaFiltragem(TipoFiltro.String).ComDescricao("Guia: ").ComControl("gr_nrg").WKTextBox();
            filtroHelper.AdicionaCampo<GRFGTS>(g => g.StatusEnvio).ComDescricao("Status Envio: ").ComControl("gr_ste").BaseEnumComboBox<StatusFGTSEnvio>(incluiVazio: false);
            filtroHelper.AdicionaCampo<GRFGTS>(g => g.StatusConsulta).ComDescricao("Status Consulta: ").ComControl("gr_stc").BaseEnumComboBox<StatusFGTSConsulta>(incluiVazio: false);
        }

        public override WKGrid WKGrid
        {
            // Gives the base form the control's grid, for filtering and list configuration.
            get { return grfgtsUserControl.Grid; }
        }

        void excluirCommand_CommandExecute(object sender, EventArgs e)
        {
            Editor.Exclui();
        }

        void excluirCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
        {
            // Deletion is allowed whenever a company is open, in either view.
            e.Enabled = RadarInstance.TemEmpresaAberta;
        }

        /// <summary>
        /// Replaces the records the editor asked to delete with those actually deleted. The kind of
        /// the first record's initial value picks the path, so at least one record is expected. In
        /// the solicitação view it deletes every record returned by Busca for the current view and
        /// skips those RecebidoPeloeSocial reports true, not just the selected ones. Otherwise it
        /// deletes each edited record. If Exclui throws, the cursor is still restored, but
        /// e.Registros is left unchanged.
        /// </summary>
        void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            var registros = new RegistroCollection();
            var g = e.Registros[0].Inicial as GRFGTS;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                new WaitForm(this.FindForm(), 1);
                if (g is GRFGTSSolicitacao)
                {
                    foreach (GRFGTS grfgts in ((GRFGTSRegistroEditor)Editor).GRFGTSBiz.Busca(grfgtsUserControl.Visualizacao))
                    {
                        if (grfgts.RecebidoPeloeSocial())
                            continue;

                        ((GRFGTSRegistroEditor)Editor).GRFGTSBiz.Exclui(grfgts);
                        registros.Add(new Registro(grfgts, null));
                    }
                }
                else
                {
                    foreach (GRFGTS grfgts in e.Registros.GetEditados())
                    {
                        ((GRFGTSRegistroEditor)Editor).GRFGTSBiz.Exclui(grfgts);
                        registros.Add(new Registro(grfgts, null));
                    }
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            // Clear then AddRange, so the caller sees only the deleted records, each paired with a
            // null second value.
            e.Registros.Clear();
            e.Registros.AddRange(registros);
        }

        private void paineleSocialCommand_CommandExecute(object sender, EventArgs e)
        {
            // Starts the separate eSocial panel program of the payroll module.
            RadarWinApp.ExecutaProgramaRadar(Modulo.FolhaPagamento, "FPPainel.exe");
        }

        private void paineleSocialCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
        {
            e.Enabled = RadarInstance.TemEmpresaAberta;
        }

        private void emitirGuiasCommand_CommandExecute(object sender, EventArgs e)
        {
            using (var form = new CriacaoEmissaoForm())
            {
                // The dialog receives the same settings object loaded for the open company.
                form.SetUsuarioPainel(Usuario);
                form.ShowDialog(this);
            }
        }

        private void emitirGuiasCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
        {
            // Emission is offered only in the emissão view, and the designer starts the control in
            // the solicitação view.
            e.Enabled = RadarInstance.TemEmpresaAberta && grfgtsUserControl.Visualizacao == TipoGuiaFGTS.Emissao;
        }

        private void solicitacoesCommand_CommandExecute(object sender, EventArgs e)
        {
            // Switches the view and re-shows the records so the grid matches the new view at once.
            grfgtsUserControl.SetTipoVisualizacao(TipoGuiaFGTS.Solicitacao);
            grfgtsUserControl.MostraRegistros();
        }

        private void solicitacoesCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
        {
            e.Enabled = RadarInstance.TemEmpresaAberta;
            // Checked mirrors the current view, so exactly one of the two view buttons appears
            // pressed.
            e.Checked = grfgtsUserControl.Visualizacao == TipoGuiaFGTS.Solicitacao;
        }

        private void emissoesCommand_CommandExecute(object sender, EventArgs e)
        {
            grfgtsUserControl.SetTipoVisualizacao(TipoGuiaFGTS.Emissao);
            grfgtsUserControl.MostraRegistros();
        }

        private void emissoesCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
        {
            e.Enabled = RadarInstance.TemEmpresaAberta;
            e.Checked = grfgtsUserControl.Visualizacao == TipoGuiaFGTS.Emissao;
        }

        /// <summary>
        /// Cancelling leaves the settings and the screen untouched. On OK, the dialog values are
        /// copied into Usuario, its type is forced to PainelGRFGTS, and it is saved. The control,
        /// the label and the records are then refreshed the same way as on company initialization,
        /// and finally the editor is put into inclusion mode.
        /// </summary>
        private void configuracoesCommand_CommandExecute(object sender, EventArgs e)
        {
            using (var dlg = new UsuarioGRFGTSForm(Usuario))
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                Usuario.Ambiente = dlg.AmbienteeSocial;
                Usuario.VersaoLeiaute = dlg.VersaoLeiaute;
                Usuario.Tipo = TipoUsuarioeSocial.PainelGRFGTS;
                Usuario.TipoEmissao = dlg.TipoEmissao;
                Usuario.TipoFormato = dlg.TipoFormato;
                Usuario.TipoOrdenacao = dlg.TipoOrdenacao;

                UsuarioeSocialBiz.Grava(Usuario);

                grfgtsUserControl.SetAmbienteeSocial(Usuario.Ambiente);
                grfgtsUserControl.SetVersaoeSocial(Usuario.VersaoLeiaute);
                LabelTipoAmbienteHelper.AtualizaLabelTipoAmbiente(ref tipoAmbienteLabel, ref this.radarToolBar, Usuario);
                grfgtsUserControl.MostraRegistros();
                Editor.OnInclusao();
            }
        }

        private void configuracoesCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
        {
            e.Enabled = RadarInstance.TemEmpresaAberta;
        }

        /// <summary>
        /// Removes the handlers added in WKInitializeForm; removing with a new delegate works
        /// because delegates compare equal by target and method. It then disposes the business
        /// object if one was created, and finally the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                if (tipoAmbienteLabel != null)
                    tipoAmbienteLabel.Dispose();
                RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
                RadarInstance.FechouEmpresa -= RadarInstance_FechouEmpresa;
                this.Editor.ExcluiRegistros -= OnExcluiRegistros;
                if (_UsuarioeSocialBiz != null)
                    _UsuarioeSocialBiz.Dispose();
            }
            base.Dispose(disposing);
        }
        private Label tipoAmbienteLabel;
        private RadarStatusBar radarStatusBar;
        private RadarCommandList radarCommandList;
        private RadarToolBar radarToolBar;
        private MainMenu mainMenu;
        private MenuItem arquivoMenuItem;
        private MenuItem arquivoAbrirEmpresaMenuItem;
        private MenuItem arquivoFecharEmpresaMenuItem;
        private MenuItem arquivoImprimirMenuItem;
        private MenuItem arquivoSairMenuItem;
        private MenuItem editarMenuItem;
        private MenuItem editarIncluirMenuItem;
        private MenuItem exibirMenuItem;
        private MenuItem exibirBarraStatusMenuItem;
        private MenuItem exibirBarraFerramentasMenuItem;
        private MenuItem exibirFiltroMenuItem;
        private MenuItem arquivoSeparator1MenuItem;
        private MenuItem arquivoSeparator2MenuItem;
        private MenuItem separadorMenuItem4;
        private MenuItem ajudaMenuItem;
        private MenuItem ajudaAjudaRadarMenuItem;
        private MenuItem ajudaConteudoIndiceMenuItem;
        private MenuItem separator5MenuItem;
        private MenuItem ajudaSobreMenuItem;
        private MenuItem exibirAtualizarMenuItem;
        private MenuItem editarExcluirMenuItem;
        private MenuItem editarLimparMenuItem;
        private IContainer components;
        private MenuItem exibirConfigurarListaMenuItem;
        private MenuItem configurarListaMenuItemPlaceHolder;
        private GRFGTSUserControl grfgtsUserControl;
        private ImageList imageList;
        private MenuItem menuItem1;
        /// <summary>
        /// Replaces the default toolbar Excluir command; see WKInitializeForm.
        /// </summary>
        private Command excluirCommand;
        private ToolBarButton painelToolBarButton;
        private MenuItem paineleSocialMenuItem;
        private Command paineleSocialCommand;
        private MenuItem menuItem5;
        private MenuItem configuracoesMenuItem;
        private Command configuracoesCommand;
        private ToolBarButton configuracaoToolBarButton;
        private ToolBarButton emitirGuiasToolBarButton;
        private Command emitirGuiasCommand;
        private ToolBarButton solicitacoesToolBarButton;
        private ToolBarButton emissoesToolBarButton;
        private Command solicitacoesCommand;

        private Command emissoesCommand;

        /// <summary>
        /// Designer layout: the toolbar starts with the five screen-specific buttons, and the
        /// standard buttons and separators come from the RadarToolBar base plus WKInitializeForm.
        /// The commands register in radarCommandList, whose BeginInit/EndInit bracket the setup.
        /// The control starts in the solicitação view. imageList names images 0 to 5, of which 1 to
        /// 5 are copied to the toolbar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.configuracaoToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.emitirGuiasToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.painelToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.solicitacoesToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.emissoesToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.configuracoesCommand = new WK.Windows.Forms.Command(this.components);
            this.emitirGuiasCommand = new WK.Windows.Forms.Command(this.components);
            this.paineleSocialCommand = new WK.Windows.Forms.Command(this.components);
            this.solicitacoesCommand = new WK.Windows.Forms.Command(this.components);
            this.emissoesCommand = new WK.Windows.Forms.Command(this.components);
            this.excluirCommand = new WK.Windows.Forms.Command(this.components);
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSeparator1MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoImprimirMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSeparator2MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.editarMenuItem = new System.Windows.Forms.MenuItem();
            this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.configuracoesMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
            this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirFiltroMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            this.configurarListaMenuItemPlaceHolder = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.paineleSocialMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            this.separator5MenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.grfgtsUserControl = new FPGRFGTS.GRFGTSUserControl();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            this.SuspendLayout();
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.radarToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.configuracaoToolBarButton,
            this.emitirGuiasToolBarButton,
            this.painelToolBarButton,
            this.solicitacoesToolBarButton,
            this.emissoesToolBarButton});
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(1002, 27);
            this.radarToolBar.TabIndex = 0;
            // 
            // configuracaoToolBarButton
            // 
            this.radarCommandList.SetCommand(this.configuracaoToolBarButton, this.configuracoesCommand);
            this.configuracaoToolBarButton.Name = "configuracaoToolBarButton";
            this.configuracaoToolBarButton.ToolTipText = "Configurações Mensageria eSocial";
            // 
            // emitirGuiasToolBarButton
            // 
            this.radarCommandList.SetCommand(this.emitirGuiasToolBarButton, this.emitirGuiasCommand);
            this.emitirGuiasToolBarButton.Name = "emitirGuiasToolBarButton";
            this.emitirGuiasToolBarButton.ToolTipText = "Solicitar Emissão de Guias";
            // 
            // painelToolBarButton
            // 
            this.radarCommandList.SetCommand(this.painelToolBarButton, this.paineleSocialCommand);
            this.painelToolBarButton.Name = "painelToolBarButton";
            this.painelToolBarButton.ToolTipText = "Painel eSocial";
            // 
            // solicitacoesToolBarButton
            // 
            this.radarCommandList.SetCommand(this.solicitacoesToolBarButton, this.solicitacoesCommand);
            this.solicitacoesToolBarButton.Name = "solicitacoesToolBarButton";
            this.solicitacoesToolBarButton.ToolTipText = "Visualizar solicitações de GRFGTS";
            // 
            // emissoesToolBarButton
            // 
            this.radarCommandList.SetCommand(this.emissoesToolBarButton, this.emissoesCommand);
            this.emissoesToolBarButton.Name = "emissoesToolBarButton";
            this.emissoesToolBarButton.ToolTipText = "Visualizar emissões de GRFGTS";
            // 
            // radarCommandList
            // 
            this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
            this.excluirCommand,
            this.paineleSocialCommand,
            this.configuracoesCommand,
            this.emitirGuiasCommand,
            this.solicitacoesCommand,
            this.emissoesCommand});
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
            // 
            // configuracoesCommand
            // 
            this.configuracoesCommand.Description = "Configurações eSocial";
            this.configuracoesCommand.ToolTipText = "Configurações eSocial";
            this.configuracoesCommand.UpdateOnly = false;
            this.configuracoesCommand.CommandExecute += new System.EventHandler(this.configuracoesCommand_CommandExecute);
            this.configuracoesCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.configuracoesCommand_CommandUpdate);
            // 
            // emitirGuiasCommand
            // 
            this.emitirGuiasCommand.Description = "Efetuar emissão de guias";
            this.emitirGuiasCommand.ToolTipText = "Efetuar emissão de guias";
            this.emitirGuiasCommand.UpdateOnly = false;
            this.emitirGuiasCommand.CommandExecute += new System.EventHandler(this.emitirGuiasCommand_CommandExecute);
            this.emitirGuiasCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.emitirGuiasCommand_CommandUpdate);
            // 
            // paineleSocialCommand
            // 
            this.paineleSocialCommand.Description = "Painel eSocial";
            this.paineleSocialCommand.ToolTipText = "Painel eSocial";
            this.paineleSocialCommand.UpdateOnly = false;
            this.paineleSocialCommand.CommandExecute += new System.EventHandler(this.paineleSocialCommand_CommandExecute);
            this.paineleSocialCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.paineleSocialCommand_CommandUpdate);
            // 
            // solicitacoesCommand
            // 
            this.solicitacoesCommand.Description = "Visualizar solicitações de guias";
            this.solicitacoesCommand.ToolTipText = "Visualizar solicitações de guias";
            this.solicitacoesCommand.UpdateOnly = false;
            this.solicitacoesCommand.CommandExecute += new System.EventHandler(this.solicitacoesCommand_CommandExecute);
            this.solicitacoesCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.solicitacoesCommand_CommandUpdate);
            // 
            // emissoesCommand
            // 
            this.emissoesCommand.Description = "Visualizar emissões de guias";
            this.emissoesCommand.ToolTipText = "Visualizar emissões de guias";
            this.emissoesCommand.UpdateOnly = false;
            this.emissoesCommand.CommandExecute += new System.EventHandler(this.emissoesCommand_CommandExecute);
            this.emissoesCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.emissoesCommand_CommandUpdate);
            // 
            // excluirCommand
            // 
            this.excluirCommand.Description = "Excluir emissões da base de dados";
            this.excluirCommand.ToolTipText = "Excluir";
            this.excluirCommand.UpdateOnly = false;
            this.excluirCommand.CommandExecute += new System.EventHandler(this.excluirCommand_CommandExecute);
            this.excluirCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.excluirCommand_CommandUpdate);
            // 
            // radarStatusBar
            // 
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.ExibirFiltro = false;
            this.radarStatusBar.Location = new System.Drawing.Point(0, 853);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(1002, 22);
            this.radarStatusBar.TabIndex = 1;
            // 
            // arquivoMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
            this.arquivoMenuItem.Index = 0;
            this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.arquivoSeparator1MenuItem,
            this.arquivoImprimirMenuItem,
            this.menuItem5,
            this.configuracoesMenuItem,
            this.arquivoSeparator2MenuItem,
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
            // arquivoSeparator1MenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoSeparator1MenuItem, null);
            this.arquivoSeparator1MenuItem.Index = 2;
            this.arquivoSeparator1MenuItem.Text = "-";
            // 
            // arquivoImprimirMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, null);
            this.arquivoImprimirMenuItem.Index = 3;
            this.arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.arquivoImprimirMenuItem.Text = "I&mprimir...";
            // 
            // arquivoSeparator2MenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoSeparator2MenuItem, null);
            this.arquivoSeparator2MenuItem.Index = 6;
            this.arquivoSeparator2MenuItem.Text = "-";
            // 
            // arquivoSairMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
            this.arquivoSairMenuItem.Index = 7;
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
            // menuItem5
            // 
            this.radarCommandList.SetCommand(this.menuItem5, null);
            this.menuItem5.Index = 4;
            this.menuItem5.Text = "-";
            // 
            // configuracoesMenuItem
            // 
            this.radarCommandList.SetCommand(this.configuracoesMenuItem, this.configuracoesCommand);
            this.configuracoesMenuItem.Index = 5;
            this.configuracoesMenuItem.Text = "Configurações...";
            // 
            // exibirMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirMenuItem, null);
            this.exibirMenuItem.Index = 2;
            this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirBarraStatusMenuItem,
            this.exibirBarraFerramentasMenuItem,
            this.separadorMenuItem4,
            this.exibirAtualizarMenuItem,
            this.exibirFiltroMenuItem,
            this.exibirConfigurarListaMenuItem,
            this.menuItem1,
            this.paineleSocialMenuItem});
            this.exibirMenuItem.Text = "E&xibir";
            // 
            // exibirBarraStatusMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, null);
            this.exibirBarraStatusMenuItem.Index = 0;
            this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
            // 
            // exibirBarraFerramentasMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, null);
            this.exibirBarraFerramentasMenuItem.Index = 1;
            this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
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
            // exibirFiltroMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirFiltroMenuItem, null);
            this.exibirFiltroMenuItem.Index = 4;
            this.exibirFiltroMenuItem.Shortcut = System.Windows.Forms.Shortcut.F9;
            this.exibirFiltroMenuItem.Text = "F&iltro...";
            // 
            // exibirConfigurarListaMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, null);
            this.exibirConfigurarListaMenuItem.Index = 5;
            this.exibirConfigurarListaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.configurarListaMenuItemPlaceHolder});
            this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
            this.exibirConfigurarListaMenuItem.Select += new System.EventHandler(this.exibirConfigurarListaMenuItem_Select);
            // 
            // configurarListaMenuItemPlaceHolder
            // 
            this.radarCommandList.SetCommand(this.configurarListaMenuItemPlaceHolder, null);
            this.configurarListaMenuItemPlaceHolder.Index = 0;
            this.configurarListaMenuItemPlaceHolder.Text = "";
            // 
            // menuItem1
            // 
            this.radarCommandList.SetCommand(this.menuItem1, null);
            this.menuItem1.Index = 6;
            this.menuItem1.Text = "-";
            // 
            // paineleSocialMenuItem
            // 
            this.radarCommandList.SetCommand(this.paineleSocialMenuItem, this.paineleSocialCommand);
            this.paineleSocialMenuItem.Index = 7;
            this.paineleSocialMenuItem.Text = "&Painel eSocial...";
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
            // grfgtsUserControl
            // 
            this.grfgtsUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.radarCommandList.SetCommand(this.grfgtsUserControl, null);
            this.grfgtsUserControl.Location = new System.Drawing.Point(0, 27);
            this.grfgtsUserControl.MinimumSize = new System.Drawing.Size(800, 610);
            this.grfgtsUserControl.Name = "grfgtsUserControl";
            this.grfgtsUserControl.Size = new System.Drawing.Size(1002, 823);
            this.grfgtsUserControl.TabIndex = 2;
            this.grfgtsUserControl.Visualizacao = WK.Radar.eSocial.TipoGuiaFGTS.Solicitacao;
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
            this.imageList.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList.Images.SetKeyName(0, "excluireSocial2.bmp");
            this.imageList.Images.SetKeyName(1, "painel.bmp");
            this.imageList.Images.SetKeyName(2, "config.png");
            this.imageList.Images.SetKeyName(3, "lotes.png");
            this.imageList.Images.SetKeyName(4, "Solicitacao.png");
            this.imageList.Images.SetKeyName(5, "Emissao.png");
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1002, 875);
            this.radarCommandList.SetCommand(this, null);
            this.Controls.Add(this.grfgtsUserControl);
            this.Controls.Add(this.radarStatusBar);
            this.Controls.Add(this.radarToolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(980, 720);
            this.Name = "MainForm";
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
