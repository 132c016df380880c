/*
 * Hosts two interchangeable editing views, benefit calculations and additions/deductions, in one
 * main window beside a competence tree. The constructor sets up the toolbar images and standard
 * commands, shows the benefits view, and only then subscribes to company initialization, whose
 * handler rebuilds the tree through the current view's editor. Switching views goes through
 * InicializaControles, which disposes the previous control, docks the new one, and rebinds the
 * editor, accept/cancel buttons, label command and column-configuration menu. controleAtual is the
 * shared state: the command update handlers test its type, and the tree events are forwarded to
 * it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WK;
using WK.Radar.Biz;
using WK.Radar.Folha;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using WK.Radar;
using WK.Windows;

namespace FPCalcBenef
{
    public partial class MainForm : RadarMainForm
    {
        public MainForm()
        {
            InitializeComponent();
            WKInitializeForm();

            // Records the toolbar's image count before appending, so the two new images land at
            // imgCount and imgCount+1.
            int imgCount = this.radarToolBar.ImageList.Images.Count;

            this.radarToolBar.ImageList.Images.Add(imageList.Images[1]);
            this.radarToolBar.ImageList.Images.Add(imageList.Images[0]);

            // The images were appended in reverse order. With 20 existing images, CalcAcr.png
            // lands at 20 and CalcBnf.png at 21, so the benefits button gets 21 and the additions
            // button gets 20.
            exibirCalculoBeneficiosButton.ImageIndex = imgCount + 1;
            exibirCalculoAcrescimosButton.ImageIndex = imgCount;

            // Adiciona separador antes dos botoes
            radarToolBar.Buttons.Insert(15, new ToolBarButton() { Style = ToolBarButtonStyle.Separator });

            Control.CheckForIllegalCrossThreadCalls = false;

            //Assinatura da mudanca de empresa
            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
        }

        /// <summary>
        /// Poe o foco no primeiro contrle do form
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            SetFocusInPrimeiroControle();
        }

        #region Region Base
        /// <summary>
        /// Inclusion requires the payroll inclusion permission for the company that is currently
        /// open.
        /// </summary>
        public override bool PodeIncluirRegistros()
        {
            return RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.FolhaPagamento,
                                                                          TipoPermissaoFolha.FPMntCalcPerdaInclusao));
        }

        /// <summary>
        /// Access is granted when the user may either include or alter, so the alteration
        /// permission alone is enough.
        /// </summary>
        public override bool PossuiPermissao()
        {
            return this.PodeIncluirRegistros() ||
                 RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.FolhaPagamento,
                                                                                 TipoPermissaoFolha.FPMntCalcPerdaAlteracao));
        }
        #endregion

        /// <summary>
        /// Hides the print and filter entries and binds the designer's menu items to the command
        /// list's standard commands. It then opens the benefits view, so controleAtual and Editor
        /// are set before the constructor returns.
        /// </summary>
        private void WKInitializeForm() {
            separator1MenuItem.Visible = false;
            arquivoImprimirMenuItem.Shortcut = Shortcut.None;
            arquivoImprimirMenuItem.Visible = false;

            radarToolBar.FiltroToolBarButton.Visible = false;
            exibirFiltroMenuItem.Visible = false;

            radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
            radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
            radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
            radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
            radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);
            radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
            radarCommandList.SetCommand(exibirLocalizarMenuItem, radarCommandList.LocalizarCommand);
            radarCommandList.SetCommand(arquivoImprimirMenuItem, radarCommandList.ImprimirCommand);
            radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
            radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
            radarCommandList.SetCommand(ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand);
            radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand);

            ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;
            radarToolBar.ImprimirToolBarButton.Visible = false;
            radarToolBar.LocalizarToolBarButton.Visible = false;
            radarToolBar.AcoesSeparatorToolBarButton.Visible = false;
            radarToolBar.SobreToolBarButton.Visible = false;

            ExibeCalculoBeneficio();
            Editor.OnInclusao();

            // Added on top of the designer's CommandUpdate handlers, so both view commands also
            // depend on an open company.
            exibirCalculoBeneficioCommand.CommandUpdate += RadarCommandList.TemEmpresaAbertaCommandUpdate;
            exibirCalculoAcrescimoCommand.CommandUpdate += RadarCommandList.TemEmpresaAbertaCommandUpdate;
        }

        /// <summary>
        /// Rebuilds the tree on each company initialization. It relies on controleAtual, which the
        /// constructor sets before subscribing.
        /// </summary>
        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            CriaTree();
        }

        private void OnSair(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void CriaTree()
        {
            // The tree's visible competence range comes from the period read through the current
            // view's business object.
            PeriodoMovimentacaoBloqueio pmb = this.controleAtual.Editor.CalculoBeneficioBiz.LePeriodoMovimentacaoBloqueio();

            this.competenciaTreeView.Ordenacao = TipoOrdenacao.OMesAno;
            this.competenciaTreeView.SetPeriodo( pmb.CompetenciaInicioVisualizacao,
                                                 pmb.CompetenciaTerminoVisualizacao);

            // Assumes SetPeriodo left at least one root node; indexing an empty Nodes collection
            // throws.
            this.competenciaTreeView.Nodes[0].Expand();

            this.competenciaTreeView.PeriodosEmpresarial = this.controleAtual.Editor.CalculoBeneficioBiz.GetPeriodosEmpresarial();
        }

        /// <summary>
        /// Delete stays enabled here, unlike in the additions view. Records are loaded only when a
        /// company is open, and the About text is refreshed because the application name has just
        /// changed.
        /// </summary>
        private void ExibeCalculoBeneficio()
        {
            CalculoBeneficioUserControl c = new CalculoBeneficioUserControl();
            c.Name = "calculoBeneficioUserControl";

            //Excluir estara habilitado no formulario em questao
            this.editarExcluirMenuItem.Enabled = true;
            this.radarToolBar.ExcluirToolBarButton.Enabled = true;

            InicializaControles(c);

            WinApp.Current.Titulo = "Cálculo de Benefícios";
            WinApp.Current.Nome = "Cálculo de Benefícios";

            if ( RadarInstance.TemEmpresaAberta ) c.AtualizaRegistros();

            ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;
        }

        /// <summary>
        /// Follows the same sequence as ExibeCalculoBeneficio, but disables delete in both the menu
        /// and the toolbar.
        /// </summary>
        private void ExibeCalculoAcrescimo()
        {
            CalculoAcrescimoUserControl c = new CalculoAcrescimoUserControl();
            c.Name = "calculoAcrescimoUserControl";

            //Excluir não poderá ser utilizado no formulaio de Acrescimo
            this.editarExcluirMenuItem.Enabled = false;
            this.radarToolBar.ExcluirToolBarButton.Enabled = false;

            InicializaControles(c);

            WinApp.Current.Titulo = "Cálculo de Acréscimos/Deduções";
            WinApp.Current.Nome = "Cálculo de Acréscimos/Deduções";

            if ( RadarInstance.TemEmpresaAberta ) c.AtualizaRegistros();

            ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;
        }

        /// <summary>
        /// Método que exibe um controle de usuario e tranfere a ele o comando atraves do RadarCommandList.
        /// </summary>
        /// <param name="control">controle de usuario herdado de BeneficioUserControlBase</param>
        public void InicializaControles(BeneficioUserControlBase control)
        {
            // Window redraw is locked for the whole swap and unlocked at the end of the method.
            this.Cursor = Cursors.WaitCursor;
            Win32.LockWindowUpdate(this);

            // The old control's label is detached from the command list before disposal, so the
            // command no longer points at a disposed control.
            if (controleAtual != null)
            {
                // Retira do controle o comando que está na label.
                this.radarCommandList.SetCommand(this.controleAtual.AcaoLabel, null);
                this.controleAtual.Dispose();
            }

            control.AutoScroll = true;
            control.Dock = DockStyle.Fill;
            this.controlPanel.Controls.Add(control);
            // Index 0 puts the new control at the top of the panel's z-order.
            this.controlPanel.Controls.SetChildIndex(control, 0);

            this.AcceptButton = control.AcceptButton;
            this.CancelButton = control.CancelButton;
            // The view's Editor must be a RadarRegistroEditor, because it is cast to that type a
            // few steps later to receive the status bar.
            this.Editor = control.Editor;
            this.DataControlsParent = control.Parent;

            // Passa o comando da barra de ferramentas para ser colocado na label do controle.
            this.radarCommandList.SetCommand(control.AcaoLabel, this.radarCommandList.AlteracaoConsultaCommand);
            // Define o statusBar dentro do editor
            ((RadarRegistroEditor)Editor).StatusBar = radarStatusBar;

            // Assigned only once the new control is fully wired. The configure-list menu below is
            // rebuilt from its grid.
            this.controleAtual = control;

            // Clearing first keeps entries from the previous view's grid from accumulating.
            this.exibirConfigurarListaMenuItem.MenuItems.Clear();
            this.controleAtual.Grid.AdicionaMenuConfiguracao(this.exibirConfigurarListaMenuItem);
            this.radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);

            // Dispara o evento para marcar o Mes/Ano do sistema como posição atual da tabela
            Editor.OnInclusao();

            Win32.UnlockWindowUpdate();
            this.Cursor = Cursors.Default;
        }

        #region Eventos dos Commands

        private void exibirCalculoAcrescimoCommand_CommandExecute(object sender, EventArgs e)
        {
            ExibeCalculoAcrescimo();
        }

        private void exibirCalculoBeneficioCommand_CommandExecute(object sender, EventArgs e)
        {
            ExibeCalculoBeneficio();
        }

        /// <summary>
        /// Checked marks the menu item and toolbar button of the view now shown. The as-cast yields
        /// null when the other view type is current.
        /// </summary>
        private void exibirCalculoAcrescimoCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
        {
            e.Checked = (this.controleAtual as CalculoAcrescimoUserControl) != null;
        }

        private void exibirCalculoBeneficioCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
        {
            e.Checked = (this.controleAtual as CalculoBeneficioUserControl) != null;
        }
        #endregion

        #region Eventos da TreeView

        /// <summary>
        /// Tree selections are forwarded to whichever view is current.
        /// </summary>
        private void competenciaCalculoTreeView_SelecionouCompetencia( object sender, CompetenciaTreeViewEventArgs e )
        {
            this.controleAtual.OnSelecionouCompetencia(e.Competencia);
        }

        private void competenciaCalculoTreeView_SelecionouAno( object sender, AnoSelecionadoEventArgs e )
        {
            // The year is narrowed to ushort for the view's handler.
            this.controleAtual.OnSelecionouAno((ushort)e.Ano);
        }

        private void competenciaCalculoTreeView_SelecionouElementoRaiz( object sender, TreeViewEventArgs e )
        {
            this.controleAtual.OnSelecionouElementoRaiz();
        }
        #endregion
    }
}
