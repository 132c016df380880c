/*
 * Main window for viewing and editing convocations ("convocações") on the Radar framework. A
 * two-tab tree on the left picks either a period (root, year or competence) or an employee, and
 * every pick loads matching records into the editor of the embedded ConvocacoesUserControl, then
 * refreshes its filter source and reloads its grid. Menu items and toolbar buttons are bound to
 * commands of radarCommandList, which enable and run them. The editor's first selected record is
 * shared state, read by eSocial pending generation, eSocial event viewing and the
 * document-integration callbacks that this form answers through the ZALBETIAConxNet interfaces.
 * When a company is initialized, the date tree's range is reset and the editor returns to
 * inclusion mode.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WK;
using WK.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;

namespace FPConvocacao
{
	/// <summary>
	/// Implements both integration interfaces; IBaseIntegracaoNet.GetNumeroSessao is also
	/// implemented explicitly at the end and forwards to the public method.
	/// </summary>
	public class MainForm : RadarMainForm, ZALBETIAConxNet.IGDIntegracaoNet, ZALBETIAConxNet.IBaseIntegracaoNet
	{
		private RadarStatusBar radarStatusBar;
		/// <summary>
		/// Reads the editor through the user control on each access, so it works only after
		/// InitializeComponent has created convocacaoUserControl.
		/// </summary>
		private ConvocacaoRegistroEditor ConvocacaoEditor { get { return convocacaoUserControl.Editor; } }
		private RadarCommandList radarCommandList;
		private RadarToolBar radarToolBar;
		private MainMenu mainMenu;
		private MenuItem arquivoMenuItem;
		private MenuItem arquivoAbrirEmpresaMenuItem;
		private MenuItem arquivoFecharEmpresaMenuItem;
		private MenuItem arquivoSairMenuItem;
		private MenuItem editarMenuItem;
		private MenuItem editarIncluirMenuItem;
		private MenuItem editarExcluirMenuItem;
		private MenuItem exibirMenuItem;
		private MenuItem exibirBarraStatusMenuItem;
		private MenuItem separator2MenuItem;
		private MenuItem separadorMenuItem4;
		private MenuItem ajudaMenuItem;
		private MenuItem ajudaAjudaRadarMenuItem;
		private MenuItem ajudaConteudoIndiceMenuItem;
		private MenuItem separator5MenuItem;
		private MenuItem ajudaSobreMenuItem;
		private MenuItem exibirAtualizarMenuItem;
		private MenuItem editarLimparMenuItem;
		private System.ComponentModel.IContainer components = null;
		private MenuItem exibirBarraFerramentasMenuItem;
		private Panel treePanel;
		private WK.Windows.Forms.WKTabControl treeTabControl;
		private TabPage dataTabPage;
		private CompetenciaTreeView dataTreeView;
		private TabPage funcionarioTabPage;
		private FuncionarioTreeView funcionarioTreeView;
		private WK.Windows.Forms.WKSplitter verticalSplitter;
		private MenuItem filtrarMenuItem;
		private MenuItem exibirConfigurarListaMenuItem;
		private MenuItem exibirConfigurarListaPlaceHolderMenuItem;
		private System.Windows.Forms.MenuItem menuItem4;
		private ConvocacoesUserControl convocacaoUserControl;
		/// <summary>
		/// A form-specific command, not one of radarCommandList's built-in commands;
		/// DeveGerarPendencia decides whether it is enabled.
		/// </summary>
		private Command gerarPendenciaeSocialCommand;
		private MenuItem arquivoImportarMenuItem;
		private MenuItem arquivoExportarMenuItem;
		private MenuItem menuItem1;
		private Command importarCommand;
		private Command exportarCommand;
		private MenuItem menuItem2;
		private MenuItem exibirEventoseSocialMenuItem;
		private MenuItem exibirBuscarDocumentosMenuitem;
		private MenuItem editarVincularDocumentosMenuItem;
		private MenuItem editarSeparator6MenuItem;
		private MenuItem exibirSeparator7MenuItem;

		/// <summary>
		/// Needs an open company and the Convocacao permission of the FolhaPagamento module; the
		/// &amp;&amp; short-circuit keeps a null EmpresaAtual from reaching PossuiPermissao.
		/// </summary>
		public override bool PodeIncluirRegistros()
		{
			return RadarInstance.EmpresaAtual != null
			&& RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.FolhaPagamento, TipoPermissaoFolha.Convocacao));
		}

		public MainForm()
		{
			// Registers this form with the integration layer as the object whose interface methods
			// (GetProcesso, GetCamposDoc, GetChave, GetEmpresa…) it calls.
			ZALBETIAConxNet.CGDIntegracaoNet.SetInterfaceForm(this);

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// WKInitializeForm binds commands to controls created by InitializeComponent, so it
			// has to run after it.
			this.WKInitializeForm();

			// Leaves the editor in inclusion mode with focus on the first field; WKInitializeForm
			// does the same, and MainForm_Shown sets focus again once the form is visible.
			this.convocacaoUserControl.Editor.OnInclusao();
			convocacaoUserControl.SetFocusInPrimeiroControle();
		}

		/// <summary>
		/// Checks only the permission; the null-company test lives in PodeIncluirRegistros.
		/// </summary>
		public override bool PossuiPermissao()
		{
			return RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.FolhaPagamento, TipoPermissaoFolha.Convocacao));
		}

		private void WKInitializeForm()
		{
			// The base Editor must point at the user control's editor, because the handlers below
			// use this.Editor for Selecionados, EmInclusao, OnInclusao and EditaRegistros.
			this.Editor = this.convocacaoUserControl.Editor;
			this.ConvocacaoEditor.StatusBar = this.radarStatusBar;

			// The designer passed null for these items; binding them here to the list's built-in
			// commands makes the list control their enabling and execution.
			this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, this.radarCommandList.AbreEmpresaCommand);
			this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, this.radarCommandList.FechaEmpresaCommand);
			this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, this.radarCommandList.AtualizarCommand);
			this.radarCommandList.SetCommand(this.editarIncluirMenuItem, this.radarCommandList.IncluirCommand);
			this.radarCommandList.SetCommand(this.editarExcluirMenuItem, this.radarCommandList.ExcluirCommand);
			this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, this.radarCommandList.ExibirBarraStatusCommand);
			this.radarCommandList.SetCommand(this.editarLimparMenuItem, this.radarCommandList.LimparCommand);
			this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, this.radarCommandList.SobreCommand);
			this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, this.radarCommandList.AjudaDoRadarCommand);
			this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, this.radarCommandList.ConteudoEIndiceCommand);
			this.radarCommandList.SetCommand(this.filtrarMenuItem, this.radarCommandList.FiltroCommand);
			this.radarCommandList.SetCommand(this.arquivoSairMenuItem, this.radarCommandList.SairCommand);
			this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, this.radarCommandList.ExibirBarraFerramentasCommand);
			// The user control's action label toggles between alteration and consultation through
			// the command list.
			this.radarCommandList.SetCommand(this.convocacaoUserControl.AcaoLabel, this.radarCommandList.AlteracaoConsultaCommand);
            this.radarCommandList.SetCommand(this.exibirBuscarDocumentosMenuitem, this.radarCommandList.IntegrarGedBuscarDocCommand);
            this.radarCommandList.SetCommand(this.editarVincularDocumentosMenuItem, this.radarCommandList.IntegrarGedVincularDocCommand);

            // Replaces the designer's plain "&Sobre" with the running application's name.
            this.ajudaSobreMenuItem.Text = "&Sobre " + WK.Windows.WinApp.Current.Nome;

			this.radarToolBar.LocalizarToolBarButton.Visible = false;
			this.radarToolBar.ImprimirToolBarButton.Visible = false;
			this.radarToolBar.SobreToolBarButton.Visible = false;

			// The toolbar's eSocial button is enabled first so that it exists to be bound to the
			// form's own command on the next line.
			this.radarToolBar.HabilitarGeracaoPendenciaseSocial();
			this.radarCommandList.SetCommand(this.radarToolBar.GerarPendenciaeSocialButton, this.gerarPendenciaeSocialCommand);

			this.radarToolBar.HabilitarVisualizacaoEventoseSocial();
			this.radarCommandList.SetCommand(this.exibirEventoseSocialMenuItem, this.radarCommandList.VisualizarEventosCommand);

			this.radarToolBar.HabilitarSeparadorInicioIntegracaoGed();
			this.radarToolBar.HabilitarIntegracaoGedBuscarDoc();
			this.radarToolBar.HabilitarIntegracaoGedVincularDoc();

			// Grid-related commands of the list act on the user control's grid.
			this.radarCommandList.Grid = this.convocacaoUserControl.Grid;
			((RadarRegistroEditor)this.convocacaoUserControl.Editor).OnInclusao();
			convocacaoUserControl.SetFocusInPrimeiroControle();

			// Removed again in Dispose.
			RadarInstance.InicializouEmpresa += new WK.Radar.EmpresaEventHandler(OnInicializouEmpresa);
		}

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			// Each company initialization rereads the visualization window, limits the date tree
			// to it and reloads the business periods, then resets the editor to inclusion mode.
			PeriodoMovimentacaoBloqueio periodoMovimentacaoBloqueio = this.ConvocacaoEditor.ConvocacaoBiz.LePeriodoMovimentacaoBloqueio();
			this.dataTreeView.SetPeriodo(new Competencia(periodoMovimentacaoBloqueio.InicioVisualizacao), new Competencia(periodoMovimentacaoBloqueio.TerminoVisualizacao));
			this.dataTreeView.PeriodosEmpresarial = this.ConvocacaoEditor.ConvocacaoBiz.GetPeriodosEmpresarial();
			this.Editor.OnInclusao();
			convocacaoUserControl.SetFocusInPrimeiroControle();
		}

		private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
		{
			// Clears the submenu on every opening, including the designer's empty placeholder
			// item, so entries rebuilt from the grid do not accumulate; the rebuilt entries are
			// then bound to grid commands.
			this.exibirConfigurarListaMenuItem.MenuItems.Clear();

			this.convocacaoUserControl.Grid.AdicionaMenuConfiguracao(this.exibirConfigurarListaMenuItem);
			this.radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
		}

		private void dataTreeView_SelecionouElementoRaiz(object sender, TreeViewEventArgs e)
		{
			// The date tree's root shows the full visualization window.
			this.MostraRegistros();
		}

		private void MostraRegistros()
		{
			this.Cursor = Cursors.WaitCursor;

			PeriodoMovimentacaoBloqueio periodoMovimentacaoBloqueio = this.ConvocacaoEditor.ConvocacaoBiz.LePeriodoMovimentacaoBloqueio();
			// Both bounds come from the stored visualization window, converted from its start and
			// end to MesAno.
			this.ConvocacaoEditor.MostraConvocacoesPeriodo(new MesAno(
				periodoMovimentacaoBloqueio.InicioVisualizacao), 
				new MesAno(periodoMovimentacaoBloqueio.TerminoVisualizacao));

			// Every tree handler ends with this pair: refresh the filtered data source from what
			// the editor loaded, then reload the grid.
			this.convocacaoUserControl.SetDataSourceFiltro();
			this.convocacaoUserControl.Grid.Reload();

			this.Cursor = Cursors.Default;
		}

		private void dataTreeView_SelecionouAno(object sender, AnoSelecionadoEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			PeriodoMovimentacaoBloqueio periodoMovimentacaoBloqueio = this.ConvocacaoEditor.ConvocacaoBiz.LePeriodoMovimentacaoBloqueio();
			// Starts from the whole selected year, month 1 to month 12.
			MesAno mesAnoInicial = new MesAno(1, e.Ano);
			MesAno mesAnoFinal = new MesAno(12, e.Ano);
			// Clamps only when a window boundary falls inside the selected year. Example:
			// selecting year Y with the window starting in month 3 of Y and ending in a later year
			// gives 3/Y to 12/Y; a year wholly inside the window keeps 1 to 12.
			if (periodoMovimentacaoBloqueio.InicioVisualizacao.Ano == e.Ano && new MesAno(periodoMovimentacaoBloqueio.InicioVisualizacao) > mesAnoInicial)
			{
				mesAnoInicial = new MesAno(periodoMovimentacaoBloqueio.InicioVisualizacao);
			}

			if (periodoMovimentacaoBloqueio.TerminoVisualizacao.Ano == e.Ano && new MesAno(periodoMovimentacaoBloqueio.TerminoVisualizacao) < mesAnoFinal)
			{
				mesAnoFinal = new MesAno(periodoMovimentacaoBloqueio.TerminoVisualizacao);
			}

			this.convocacaoUserControl.Editor.MostraConvocacoesPeriodo(mesAnoInicial, mesAnoFinal);

			this.convocacaoUserControl.SetDataSourceFiltro();
			this.convocacaoUserControl.Grid.Reload();

			this.Cursor = Cursors.Default;
		}

		private void dataTreeView_SelecionouCompetencia(object sender, CompetenciaTreeViewEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// A competence is a single month, so the start and end bounds are the same MesAno.
			this.convocacaoUserControl.Editor.MostraConvocacoesPeriodo(e.Competencia.ParaMesAno(), e.Competencia.ParaMesAno());

			this.convocacaoUserControl.SetDataSourceFiltro();
			this.convocacaoUserControl.Grid.Reload();

			this.Cursor = Cursors.Default;
		}

		private void funcionarioTreeView_SelecionouElementoRaiz(object sender, TreeViewEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// The employee tree's root passes MesAno.MinValue for both bounds instead of the
			// stored window used by the date-tree handlers.
			this.ConvocacaoEditor.MostraConvocacoesPeriodo(MesAno.MinValue, MesAno.MinValue);

			this.convocacaoUserControl.SetDataSourceFiltro();
			this.convocacaoUserControl.Grid.Reload();

			this.Cursor = Cursors.Default;
		}

		private void funcionarioTreeView_SelecionouFuncionario(object sender, FuncionarioTreeViewEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// Loads by employee Id alone, with no period bounds.
			this.ConvocacaoEditor.MostraConvocacoesFuncionario(e.Funcionario.Id);

			this.convocacaoUserControl.SetDataSourceFiltro();
			this.convocacaoUserControl.Grid.Reload();

			this.Cursor = Cursors.Default;
		}

		private void command_CommandUpdate(object sender, CommandUpdateEventArgs e)
		{
			e.Enabled = RadarInstance.TemEmpresaAberta;
		}

		private void OnSair(object sender, System.EventArgs e)
		{
			// Exit the application
			Application.Exit();
		}

		/// <summary>
		/// The filter dialog comes from the user control.
		/// </summary>
		public override Form GetFiltroForm()
		{
			return (this.convocacaoUserControl.GetFiltroForm());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// A new delegate for the same method and target compares equal, so this -= removes
				// the subscription added in WKInitializeForm.
				RadarInstance.InicializouEmpresa -= new WK.Radar.EmpresaEventHandler(OnInicializouEmpresa);
			}
			base.Dispose(disposing);
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// Expected as fields separated by '|' with the record id in the second field, e.g. a
			// value of the form prefix|42 gives id 42; a value with no '|' makes index [1] throw.
			string parametroSelecionarRegistro = this.ParametroSelecionarRegistro;
			if (!String.IsNullOrEmpty(parametroSelecionarRegistro))
			{
				uint id = Conversao.ParaUint(parametroSelecionarRegistro.Split('|')[1]);
				// An id that matches no record leaves the form as it is.
				Convocacao convocacao = this.ConvocacaoEditor.ConvocacaoBiz.Le(id);
				if (convocacao != null)
				{
					this.Editor.EditaRegistros(new object[] { convocacao }, false);
				}
			}
		}

		/// <summary>
		/// Shown fires after the form is first displayed, so focus is set again here, when the
		/// control can take it.
		/// </summary>
		private void MainForm_Shown(object sender, EventArgs e)
        {
            this.convocacaoUserControl.SetFocusInPrimeiroControle();
        }

		/// <summary>
		/// Checks run in order and any failure returns false. Example: a saved, non-deleted
		/// convocation whose DataAceite is a zeroed date returns false; one that has a DataAceite
		/// returns true.
		/// </summary>
		private bool DeveGerarPendencia(Convocacao convocacao)
		{
			if (!RadarInstance.TemEmpresaAberta)
			{
				return false;
			}

			if (convocacao == null)
			{
				return false;
			}

			if (this.Editor.EmInclusao)
			{
				return false;
			}

			if (convocacao.Excluido ||
				DateTimeHelper.EhDataZerada(convocacao.DataAceite))
			{
				return false;
			}

			return true;
		}

		private void gerarPendenciaeSocialCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
		{
			// Uses the first selected entry; anything that is not a Convocacao becomes null and
			// disables the command.
			Convocacao convocacao = this.Editor.Selecionados[0].Editado as Convocacao;
			e.Enabled = this.DeveGerarPendencia(convocacao);
        }

		private void gerarPendenciaeSocialCommand_CommandExecute(object sender, System.EventArgs e)
		{
			Convocacao convocacao = this.Editor.Selecionados[0].Editado as Convocacao;
			if (convocacao == null)
			{
				return;
			}

			// Any answer other than Yes cancels without writing.
			if (this.MessageBox("Deseja efetuar a geração de pendência eSocial para a convocação selecionada?", "Confirmação de geração", MessageBoxIcon.Question, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}

			// The finally block returns the editor to inclusion mode and restores the cursor even
			// if GravaRegistroseSocial throws; the exception still propagates.
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.ConvocacaoEditor.ConvocacaoBiz.GravaRegistroseSocial(convocacao);
			}
			finally
			{
				this.Editor.OnInclusao();
				this.Cursor = Cursors.Default;
			}
		}

		private void importarCommand_CommandExecute(object sender, System.EventArgs e)
		{
			// The using block disposes the dialog after ShowDialog returns.
			using (RadarImportacaoForm form = new RadarImportacaoForm())
			{
				// Funcao, Modulo and Controle configure the shared import dialog for convocations
				// of the FolhaPagamento module.
				form.Funcao = "ConvocacaoImp";
				form.Modulo = Modulo.FolhaPagamento;
				form.Controle = this;
				form.Text = "Importação de Convocações";

				form.ShowDialog(this.FindForm());

				// The application refreshes only when the dialog reports that it imported rows.
				if (form.ImportouRegistros)
				{
					RadarWinApp.Current.Atualiza();
				}
			}
		}

		private void importarCommand_CommandUpdate(object sender, WK.Windows.Forms.CommandUpdateEventArgs e)
		{
			e.Enabled = RadarInstance.TemEmpresaAberta;
		}


		private void exportarCommand_CommandExecute(object sender, System.EventArgs e)
		{
			// The export filter is limited to the ids the user control returns from
			// GetIdsFiltrados.
			ConvocacaoFiltro filtro = new ConvocacaoFiltro();
			filtro.AdicionaConvocacao(this.convocacaoUserControl.GetIdsFiltrados());

			var form = new RadarExportacaoForm(){
				Funcao = "ConvocacaoExp",
				Modulo = Modulo.FolhaPagamento,
				Controle = this,
				Text = "Exportação de Convocações",
				Filtro = filtro
			};

			// using on an already-built object still disposes it when the dialog closes.
			using (form){
				form.ShowDialog(this.FindForm());
			}

		}

		private void exportarCommand_CommandUpdate(object sender, WK.Windows.Forms.CommandUpdateEventArgs e)
		{
			e.Enabled = RadarInstance.TemEmpresaAberta;
		}

		public override void VisualizaEventoseSocial()
		{
			Convocacao convocacao = this.Editor.Selecionados[0].Editado as Convocacao;

			// Id > 0 limits this to records that have already been saved.
			if ((convocacao != null) && (convocacao.Id > 0))
			{
			Funcionario funcionario = this.ConvocacaoEditor.FuncionarioBiz.Le(convocacao.IdFuncionario);

		    using (EventoseSocialForm form = new EventoseSocialForm(string.Format("{0} - {1}", funcionario.Codigo, funcionario.Nome)))
		    {
			        // Passes the eSocial codes of both the convocation and its employee, plus the
			        // convocation id.
			        form.MostrarEventos(Convocacao.GetCodigoeSocial(convocacao.Id), Funcionario.GetCodigoeSocial(convocacao.IdFuncionario), convocacao.Id);
			        form.ShowDialog();
		    }
			}
		}

		/// <summary>
		/// Identifies the convocation process to the integration layer.
		/// </summary>
		public ZALBETIAConxNet.EGDProcessoNet GetProcesso()
		{
			return ZALBETIAConxNet.EGDProcessoNet.GDProcConvocacao;
		}

		public void GetCamposDoc(ref ZALBETIAConxNet.GDDocNet docNet)
		{
			// The ?. covers a null first entry; with no convocation or no employee, the method
			// returns and docNet is left unchanged.
			Convocacao convocacao = this.Editor.Selecionados[0]?.Editado as Convocacao;

			if (convocacao == null)
                return;

			Funcionario funcionario = this.ConvocacaoEditor.FuncionarioBiz.Le(convocacao.IdFuncionario);
			if (funcionario == null)
				return;

			docNet.GDAddCampoDocNet(ZALBETIAConxNet.EGDCampoNet.GDCampoConvocacao_Matricula, funcionario.Codigo.ToString());
			docNet.GDAddCampoDocNet(ZALBETIAConxNet.EGDCampoNet.GDCampoConvocacao_Nome, funcionario.Nome);
			docNet.GDAddCampoDocNet(ZALBETIAConxNet.EGDCampoNet.GDCampoConvocacao_CPF, funcionario.CPFFormatado.ToString());
			docNet.GDAddCampoDocNet(ZALBETIAConxNet.EGDCampoNet.GDCampoConvocacao_DataConvocacao, convocacao.DataConvocacao);
			docNet.GDAddCampoDocNet(ZALBETIAConxNet.EGDCampoNet.GDCampoConvocacao_DataAceite, convocacao.DataAceite);
			docNet.GDAddCampoDocNet(ZALBETIAConxNet.EGDCampoNet.GDCampoConvocacao_DataRecusa, convocacao.DataRecusa);
			docNet.GDAddCampoDocNet(ZALBETIAConxNet.EGDCampoNet.GDCampoConvocacao_InicioPeriodo, convocacao.InicioPeriodo.ToString());
			docNet.GDAddCampoDocNet(ZALBETIAConxNet.EGDCampoNet.GDCampoConvocacao_TerminoPeriodo, convocacao.TerminoPeriodo.ToString());
			// The document's branch comes from the employee's IdFilial.
			docNet.SetFilial((uint)funcionario.IdFilial);
		}

		public string GetEmpresa()
		{
			// With no company open this returns an empty string instead of a name.
			return RadarInstance.EmpresaAtual == null ? "" : RadarInstance.EmpresaAtual.Empresa;
		}

		public uint GetUsuario()
		{
			// Returns 0 when no company is open.
			return RadarInstance.EmpresaAtual == null ? 0 : RadarInstance.EmpresaAtual.Usuario.Codigo;
		}
		
		public int GetNumeroSessao()
		{
			// Returns 0 when no company is open.
			return RadarInstance.EmpresaAtual == null ? 0 : RadarInstance.EmpresaAtual.NumeroSessao;
		}
		
		public ChaveComposta GetChave()
		{
			Convocacao convocacao = this.Editor.Selecionados[0]?.Editado as Convocacao;
			// ChaveComposta.MinValue stands for "no convocation selected".
			return (convocacao == null) ? ChaveComposta.MinValue : convocacao.Codigo;
		}

		#region Código gerado pelo Designer do Windows Forms

		/// <summary>
		/// Designer-built layout; most SetCommand calls here pass null, which leaves items unbound
		/// until WKInitializeForm binds them afterwards.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
			this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
			this.gerarPendenciaeSocialCommand = new WK.Windows.Forms.Command(this.components);
			this.importarCommand = new WK.Windows.Forms.Command(this.components);
			this.exportarCommand = new WK.Windows.Forms.Command(this.components);
			this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
			this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.separator2MenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoImportarMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoExportarMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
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
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.filtrarMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
			this.separator5MenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
			this.treeTabControl = new WK.Windows.Forms.WKTabControl();
            this.dataTabPage = new System.Windows.Forms.TabPage();
            this.dataTreeView = new CompetenciaTreeView();
            this.funcionarioTabPage = new System.Windows.Forms.TabPage();
			this.funcionarioTreeView = new FuncionarioTreeView();
			this.verticalSplitter = new WK.Windows.Forms.WKSplitter();
			this.convocacaoUserControl = new ConvocacoesUserControl();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.treePanel = new System.Windows.Forms.Panel();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.exibirEventoseSocialMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBuscarDocumentosMenuitem = new System.Windows.Forms.MenuItem();
            this.editarVincularDocumentosMenuItem = new System.Windows.Forms.MenuItem();
            this.editarSeparator6MenuItem = new System.Windows.Forms.MenuItem();
            this.exibirSeparator7MenuItem = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
			this.treeTabControl.SuspendLayout();
			this.dataTabPage.SuspendLayout();
			this.funcionarioTabPage.SuspendLayout();
			this.treePanel.SuspendLayout();
			this.SuspendLayout();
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
			this.radarToolBar.Size = new System.Drawing.Size(1036, 27);
			this.radarToolBar.TabIndex = 0;
			// 
			// radarCommandList
			// 
			this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
            this.gerarPendenciaeSocialCommand,
            this.importarCommand,
            this.exportarCommand});
			this.radarCommandList.StatusBar = this.radarStatusBar;
			this.radarCommandList.ToolBar = this.radarToolBar;
			// 
			// gerarPendenciaeSocialCommand
			// 
			this.gerarPendenciaeSocialCommand.Description = null;
			this.gerarPendenciaeSocialCommand.UpdateOnly = false;
			this.gerarPendenciaeSocialCommand.CommandExecute += new System.EventHandler(this.gerarPendenciaeSocialCommand_CommandExecute);
			this.gerarPendenciaeSocialCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.gerarPendenciaeSocialCommand_CommandUpdate);
			// 
			// importarCommand
			// 
			this.importarCommand.Description = "Importar convocação";
			this.importarCommand.ToolTipText = "Importar convocação";
			this.importarCommand.UpdateOnly = false;
			this.importarCommand.CommandExecute += new System.EventHandler(this.importarCommand_CommandExecute);
			this.importarCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.importarCommand_CommandUpdate);
			// 
			// exportarCommand
			// 
			this.exportarCommand.Description = "Exportar convocação";
			this.exportarCommand.ToolTipText = "Exportar convocação";
			this.exportarCommand.UpdateOnly = false;
			this.exportarCommand.CommandExecute += new System.EventHandler(this.exportarCommand_CommandExecute);
			this.exportarCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.exportarCommand_CommandUpdate);
			// 
			// radarStatusBar
			// 
			this.radarCommandList.SetCommand(this.radarStatusBar, null);
			this.radarStatusBar.ExibirFiltro = false;
			this.radarStatusBar.Location = new System.Drawing.Point(0, 737);
			this.radarStatusBar.Name = "radarStatusBar";
			this.radarStatusBar.ShowPanels = true;
			this.radarStatusBar.Size = new System.Drawing.Size(1036, 22);
			this.radarStatusBar.TabIndex = 1;
			// 
			// arquivoMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
			this.arquivoMenuItem.Index = 0;
			this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.separator2MenuItem,
            this.arquivoImportarMenuItem,
            this.arquivoExportarMenuItem,
            this.menuItem1,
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
			// arquivoImportarMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoImportarMenuItem, this.importarCommand);
			this.arquivoImportarMenuItem.Index = 3;
			this.arquivoImportarMenuItem.Text = "&Importar...";
			// 
			// arquivoExportarMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoExportarMenuItem, this.exportarCommand);
			this.arquivoExportarMenuItem.Index = 4;
			this.arquivoExportarMenuItem.Text = "&Exportar...";
			// 
			// menuItem1
			// 
			this.radarCommandList.SetCommand(this.menuItem1, null);
			this.menuItem1.Index = 5;
			this.menuItem1.Text = "-";
			// 
			// arquivoSairMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
			this.arquivoSairMenuItem.Index = 6;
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
            this.editarLimparMenuItem,
            this.editarVincularDocumentosMenuItem,
            this.editarSeparator6MenuItem});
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
			// editarSeparator6MenuItem
			// 
			this.radarCommandList.SetCommand(this.editarSeparator6MenuItem, null);
			this.editarSeparator6MenuItem.Index = 3;
			this.editarSeparator6MenuItem.Text = "-";
			// 
			// editarVincularDocumentosMenuItem
			// 
			this.radarCommandList.SetCommand(this.editarVincularDocumentosMenuItem, null);
			this.editarVincularDocumentosMenuItem.Index = 4;
			this.editarVincularDocumentosMenuItem.Text = "&Vincular documentos digitais...";
			// 
			// exibirMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirMenuItem, null);
			this.exibirMenuItem.Index = 2;
			this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirBarraFerramentasMenuItem,
            this.exibirBarraStatusMenuItem,
            this.separadorMenuItem4,
            this.exibirAtualizarMenuItem,
            this.menuItem4,
            this.filtrarMenuItem,
            this.exibirConfigurarListaMenuItem,
			this.menuItem2,
			this.exibirEventoseSocialMenuItem,
            this.exibirBuscarDocumentosMenuitem,
            this.exibirSeparator7MenuItem});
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
			// menuItem4
			// 
			this.radarCommandList.SetCommand(this.menuItem4, null);
			this.menuItem4.Index = 4;
			this.menuItem4.Text = "-";
			// 
			// filtrarMenuItem
			// 
			this.radarCommandList.SetCommand(this.filtrarMenuItem, null);
			this.filtrarMenuItem.Index = 5;
			this.filtrarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F9;
			this.filtrarMenuItem.Text = "F&iltro...";
			// 
			// exibirConfigurarListaMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, null);
			this.exibirConfigurarListaMenuItem.Index = 6;
			this.exibirConfigurarListaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirConfigurarListaPlaceHolderMenuItem});
			this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
			this.exibirConfigurarListaMenuItem.Select += new System.EventHandler(this.exibirConfigurarListaMenuItem_Select);
			// 
			// exibirConfigurarListaPlaceHolderMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirConfigurarListaPlaceHolderMenuItem, null);
			this.exibirConfigurarListaPlaceHolderMenuItem.Index = 0;
			this.exibirConfigurarListaPlaceHolderMenuItem.Text = "";
			// 
			// exibirSeparator7MenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirSeparator7MenuItem, null);
			this.exibirSeparator7MenuItem.Index = 7;
			this.exibirSeparator7MenuItem.Text = "-";
			// 
			// exibirBuscarDocumentosMenuitem
			// 
			this.radarCommandList.SetCommand(this.exibirBuscarDocumentosMenuitem, null);
			this.exibirBuscarDocumentosMenuitem.Index = 8;
			this.exibirBuscarDocumentosMenuitem.Text = "&Filtro documentos digitais...";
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
			// treeTabControl
			// 
			this.treeTabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.radarCommandList.SetCommand(this.treeTabControl, null);
			this.treeTabControl.Controls.Add(this.dataTabPage);
			this.treeTabControl.Controls.Add(this.funcionarioTabPage);
			this.treeTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.treeTabControl.Location = new System.Drawing.Point(0, 0);
			this.treeTabControl.Name = "treeTabControl";
			this.treeTabControl.SelectedIndex = 0;
			this.treeTabControl.Size = new System.Drawing.Size(201, 706);
			this.treeTabControl.TabIndex = 0;
			// 
			// dataTabPage
			// 
			this.dataTabPage.Controls.Add(this.dataTreeView);
			this.dataTabPage.Location = new System.Drawing.Point(4, 4);
			this.dataTabPage.Name = "dataTabPage";
			this.dataTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.dataTabPage.Size = new System.Drawing.Size(193, 680);
			this.dataTabPage.TabIndex = 0;
			this.dataTabPage.Text = "Data";
			this.dataTabPage.UseVisualStyleBackColor = true;
			// 
			// dataTreeView
			// 
			this.radarCommandList.SetCommand(this.dataTreeView, null);
			this.dataTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataTreeView.HideSelection = false;
			this.dataTreeView.Location = new System.Drawing.Point(3, 3);
			this.dataTreeView.Name = "dataTreeView";
			this.dataTreeView.Size = new System.Drawing.Size(187, 674);
			this.dataTreeView.TabIndex = 1;
			this.dataTreeView.SelecionouCompetencia += new WK.Radar.Windows.CompetenciaTreeViewEventHandler(this.dataTreeView_SelecionouCompetencia);
			this.dataTreeView.SelecionouAno += new WK.Windows.Forms.DataTreeViewAnoEventHandler(this.dataTreeView_SelecionouAno);
			this.dataTreeView.SelecionouElementoRaiz += new System.Windows.Forms.TreeViewEventHandler(this.dataTreeView_SelecionouElementoRaiz);
			// 
			// funcionarioTabPage
			// 
			this.funcionarioTabPage.Controls.Add(this.funcionarioTreeView);
			this.funcionarioTabPage.Location = new System.Drawing.Point(4, 4);
			this.funcionarioTabPage.Name = "funcionarioTabPage";
			this.funcionarioTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.funcionarioTabPage.Size = new System.Drawing.Size(193, 680);
			this.funcionarioTabPage.TabIndex = 1;
			this.funcionarioTabPage.Text = "Empregado";
			this.funcionarioTabPage.UseVisualStyleBackColor = true;
			// 
			// funcionarioTreeView
			// 
			this.radarCommandList.SetCommand(this.funcionarioTreeView, null);
			this.funcionarioTreeView.DeveExpandir = false;
			this.funcionarioTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.funcionarioTreeView.ExibirCodigo = false;
			this.funcionarioTreeView.ExibirNome = false;
			this.funcionarioTreeView.HideSelection = false;
			this.funcionarioTreeView.Location = new System.Drawing.Point(3, 3);
			this.funcionarioTreeView.Name = "funcionarioTreeView";
			this.funcionarioTreeView.Ordenar = WK.Radar.Windows.TipoOrdenacaoTreeView.Codigo;
			this.funcionarioTreeView.Size = new System.Drawing.Size(187, 674);
			this.funcionarioTreeView.TabIndex = 0;
			this.funcionarioTreeView.SelecionouFuncionario += new WK.Radar.Windows.FuncionarioTreeViewEventHandler(this.funcionarioTreeView_SelecionouFuncionario);
			this.funcionarioTreeView.SelecionouElementoRaiz += new System.Windows.Forms.TreeViewEventHandler(this.funcionarioTreeView_SelecionouElementoRaiz);
			// 
			// verticalSplitter
			// 
			this.radarCommandList.SetCommand(this.verticalSplitter, null);
			this.verticalSplitter.Location = new System.Drawing.Point(205, 27);
			this.verticalSplitter.Name = "verticalSplitter";
			this.verticalSplitter.Size = new System.Drawing.Size(3, 710);
			this.verticalSplitter.TabIndex = 10;
			this.verticalSplitter.TabStop = false;
			// 
			// convocacaoUserControl
			// 
			this.radarCommandList.SetCommand(this.convocacaoUserControl, null);
			this.convocacaoUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.convocacaoUserControl.Location = new System.Drawing.Point(208, 27);
			this.convocacaoUserControl.MinimumSize = new System.Drawing.Size(675, 440);
			this.convocacaoUserControl.Name = "convocacaoUserControl";
			this.convocacaoUserControl.Size = new System.Drawing.Size(828, 710);
			this.convocacaoUserControl.TabIndex = 0;
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoMenuItem,
            this.editarMenuItem,
            this.exibirMenuItem,
            this.ajudaMenuItem});
			// 
			// treePanel
			// 
			this.treePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.treePanel.Controls.Add(this.treeTabControl);
			this.treePanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.treePanel.Location = new System.Drawing.Point(0, 27);
			this.treePanel.Name = "treePanel";
			this.treePanel.Size = new System.Drawing.Size(205, 710);
			this.treePanel.TabIndex = 1;
			// 
			// menuItem2
			// 
			this.radarCommandList.SetCommand(this.menuItem2, null);
			this.menuItem2.Index = 7;
			this.menuItem2.Text = "-";
			// 
			// exibirEventoseSocialMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirEventoseSocialMenuItem, null);
			this.exibirEventoseSocialMenuItem.Index = 8;
			this.exibirEventoseSocialMenuItem.Text = "&Eventos eSocial...";
			// 
			// MainForm
			// 
			this.CausesValidation = false;
			this.ClientSize = new System.Drawing.Size(1036, 759);
			this.radarCommandList.SetCommand(this, null);
			this.Controls.Add(this.convocacaoUserControl);
			this.Controls.Add(this.verticalSplitter);
			this.Controls.Add(this.treePanel);
			this.Controls.Add(this.radarStatusBar);
			this.Controls.Add(this.radarToolBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.MinimumSize = new System.Drawing.Size(887, 699);
			this.Name = "MainForm";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
			this.treeTabControl.ResumeLayout(false);
			this.dataTabPage.ResumeLayout(false);
			this.funcionarioTabPage.ResumeLayout(false);
			this.treePanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        #endregion Código gerado pelo Designer do Windows Forms

		/// <summary>
		/// Both interfaces get the same session number from the public GetNumeroSessao.
		/// </summary>
		int ZALBETIAConxNet.IBaseIntegracaoNet.GetNumeroSessao()
		{
			return this.GetNumeroSessao();
		}
	}
}
