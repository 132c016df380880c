/*
 * Main window for atestados that hosts one ASOUserControl at a time, either individual or
 * collective. InicializaEditor swaps that control in and rewires the form's Editor, the grid, the
 * list-configuration menu and the status bar. The date and employee trees on the left choose what
 * the current control's editor loads; each load runs BeginUpdate, the editor query,
 * SetDataSourceFiltro, Reload and EndUpdate. Codes passed in ParametroRelatorio are queued in
 * CodigosEdicao at Load and used one at a time, first at Load and then after each save. The form
 * also implements IGDIntegracaoNet, supplying the company, user, session, the selected record's
 * key and its document fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Configurations;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;
using ZALBETIAConxNet;

namespace FPASO {
	internal sealed class MainForm : RadarMainForm,
		IGDIntegracaoNet {
		/// <summary>
		/// SetInterfaceForm runs first to register this form. InitializeComponent must run before
		/// WKInitializeForm, which uses the designer fields. WKInitializeForm sets Editor through
		/// ExibeASOIndividual, so the RegistrosGravados handler attaches to the individual
		/// control's editor.
		/// </summary>
		public MainForm() {
			CGDIntegracaoNet.SetInterfaceForm(this);

			InitializeComponent();
			WKInitializeForm();
			Editor.RegistrosGravados += OnRegistrosGravados;

			// Adiciona os botões da barra de ferramentas
			Int32 imageIndex = radarToolBar.ImageList.Images.Count;
			radarToolBar.ImageList.Images.Add(imageList.Images[0]);
			radarToolBar.ImageList.Images.Add(imageList.Images[1]);
			// Math.Min keeps the insert position within the current button count, because Insert
			// past Count throws ArgumentOutOfRangeException.
			radarToolBar.Buttons.Insert(Math.Min(17, radarToolBar.Buttons.Count), new ToolBarButton { Style = ToolBarButtonStyle.Separator });
			radarCommandList.SetCommand(ToolBarButtonIndividual, exibirASOIndividualCommand);
			ToolBarButtonIndividual.Name = "ToolBarButtonIndividual";
			ToolBarButtonIndividual.ToolTipText = "Atestados Individuais";
			ToolBarButtonIndividual.ImageIndex = imageIndex;

			radarCommandList.SetCommand(ToolBarButtonColetivo, exibirASOColetivoCommand);
			ToolBarButtonColetivo.Name = "ToolBarButtonColetivo";
			ToolBarButtonColetivo.ToolTipText = "Atestados Coletivos";
			ToolBarButtonColetivo.ImageIndex = (imageIndex + 1);

			// Both tree labels come from Funcionario's display text with its first character
			// upper-cased.
			funcionarioTabPage.Text = Funcionario.DescricaoTela.FirstCharToUpper();
			funcionarioTreeView.RootName = Funcionario.DescricaoTelaPlural.FirstCharToUpper();
		}

		/// <summary>
		/// Include permission alone is enough. The general Folha permission is queried only when
		/// include permission is missing.
		/// </summary>
		public override bool PossuiPermissao() {
			Boolean temPermissao = PodeIncluirRegistros();
			if (!temPermissao) {
				temPermissao = RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.FolhaPagamento, TipoPermissaoFolha.Folha));
			}
			return temPermissao;
		}

		public override Boolean PodeIncluirRegistros() {
			return RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.FolhaPagamento, TipoPermissaoFolha.FolhaIncluir));
		}

		/// <summary>
		/// Backing list for CodigosEdicao. It stays null until the getter first runs.
		/// </summary>
		private List<UInt32> codigosEdicao;
		/// <summary>
		/// Contém os códigos de atestados que estão em edição em outra janela.
		/// Após pegar o item selecionado no Grid, retira o item da propriedade.
		/// Tem a intenção de pegar qual o atestado está selecioado na janela anterior.
		/// </summary>
		private List<UInt32> CodigosEdicao {
			// Creates the list on first access, so callers never see null.
			get {
				return ( codigosEdicao ?? ( codigosEdicao = new List<UInt32>() ) );
			}
		}

		/// <summary>
		/// Binds the menu items and toolbar buttons to the shared radarCommandList commands and
		/// hides printing. It then shows the individual control, so a control and Editor exist
		/// before the constructor continues.
		/// </summary>
		private void WKInitializeForm() {
			separator1MenuItem.Visible = false;
			arquivoImprimirMenuItem.Shortcut = Shortcut.None;
			arquivoImprimirMenuItem.Visible = false;

			radarCommandList.SetCommand( arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand );
			radarCommandList.SetCommand( arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand );

			radarCommandList.SetCommand( exibirAtualizarMenuItem, radarCommandList.AtualizarCommand );
			radarCommandList.SetCommand( editarIncluirMenuItem, radarCommandList.IncluirCommand );
			radarCommandList.SetCommand( editarExcluirMenuItem, radarCommandList.ExcluirCommand );
			radarCommandList.SetCommand( editarLimparMenuItem, radarCommandList.LimparCommand );
			radarCommandList.SetCommand( exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand );

			radarCommandList.SetCommand( arquivoImprimirMenuItem, radarCommandList.ImprimirCommand );
			radarCommandList.SetCommand( ajudaSobreMenuItem, radarCommandList.SobreCommand );
			radarCommandList.SetCommand( ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand );
			radarCommandList.SetCommand( ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand );
			radarCommandList.SetCommand( exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand );
			radarCommandList.SetCommand( arquivoSairMenuItem, radarCommandList.SairCommand );
			radarCommandList.SetCommand( exibirFiltroMenuItem, radarCommandList.FiltroCommand );
			radarCommandList.SetCommand(exibirBuscarDocumentosMenuitem, radarCommandList.IntegrarGedBuscarDocCommand);
			radarCommandList.SetCommand(editarVincularDocumentosMenuItem, radarCommandList.IntegrarGedVincularDocCommand);

			// Set again in ExibeASOIndividual and ExibeASOColetivo, after WinApp.Current.Nome
			// changes to the mode's title.
			ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;

			radarToolBar.SobreToolBarButton.Visible = false;
			radarToolBar.LocalizarToolBarButton.Visible = false;
			radarToolBar.ImprimirToolBarButton.Visible = false;
			radarToolBar.HabilitarGeracaoPendenciaseSocial();
			radarCommandList.SetCommand(radarToolBar.GerarPendenciaeSocialButton, gerarPendenciaeSocialCommand);

			// Adds a check so the eSocial events command is enabled only in individual mode, as
			// VisualizarEventosCommand_CommandUpdate shows.
			radarCommandList.VisualizarEventosCommand.CommandUpdate += VisualizarEventosCommand_CommandUpdate;

			RadarInstance.InicializouEmpresa += OnInicializouEmpresa;

			// Runs before the update handlers below are attached. ControleAtual is null at this
			// point, so ExibeASOIndividual does not return early.
			ExibeASOIndividual();

			// Adds TemEmpresaAbertaCommandUpdate alongside the Checked handlers the designer
			// already attached to these commands.
			exibirASOIndividualCommand.CommandUpdate += RadarCommandList.TemEmpresaAbertaCommandUpdate;
			exibirASOColetivoCommand.CommandUpdate += RadarCommandList.TemEmpresaAbertaCommandUpdate;
			radarToolBar.HabilitarIntegracaoGedBuscarDoc();
			radarToolBar.HabilitarIntegracaoGedVincularDoc();
			radarToolBar.HabilitarSeparadorFimIntegracaoGed();
		}

		private ASOUserControl ControleAtual { get; set; }

		private void OnSair( Object sender, EventArgs e ) {
			Application.Exit();
		}

		/// <summary>
		/// The current control clears its fields first, then the base form clears its own.
		/// </summary>
		public override void LimpaCampos() {
			ControleAtual.LimpaCampos();
			base.LimpaCampos();
		}

		private void MainForm_Shown( Object sender, EventArgs e ) {
			ControleAtual.SetFocusInPrimeiroControle();
		}

		/// <summary>
		/// Removes and returns the first queued code. It returns 0 when the queue is empty, so 0
		/// means nothing is pending. For "12|34", calls return 12, then 34, then 0. Remove takes
		/// out one occurrence only, so a duplicate code is returned once per copy.
		/// </summary>
		private UInt32 GetCodigo() {
			if ( CodigosEdicao.Count == 0 ) return 0;
			var codigo = CodigosEdicao.FirstOrDefault();
			// Somente pega o primeiro elemento.
			CodigosEdicao.Remove( codigo );
			return codigo;
		}

		/// <summary>
		/// On a company opening, the date tree is limited to the editor's viewing window and given
		/// the company's business periods. Fields are then cleared and focus goes to the control's
		/// first field.
		/// </summary>
		private void OnInicializouEmpresa( Object sender, EmpresaEventArgs e ) {
			dataTreeView.SetPeriodo( ControleAtual.Editor.InicioVisualizacao, ControleAtual.Editor.TerminoVisualizacao );
			SetFocusIn( dataTreeView );

			PeriodosEmpresarial periodos = ControleAtual.Editor.ASOBiz.GetPeriodosEmpresarial();
			dataTreeView.PeriodosEmpresarial = periodos;
			LimpaCampos();
			ControleAtual.SetFocusInPrimeiroControle();
		}

		/// <summary>
		/// Returns early when individual mode is already showing, so running the command again does
		/// not rebuild the control.
		/// </summary>
		private void ExibeASOIndividual() {
			var exibeIndividual = ControleAtual as ASOIndividualUserControl;
			if ( exibeIndividual != null ) return;
			var control = new ASOIndividualUserControl { Name = "individualUserControl" };
			InicializaEditor( control );
			WinApp.Current.Titulo = "Atestados Individuais";
			WinApp.Current.Nome = "Atestados Individuais";
			radarCommandList.Grid = control.Grid;
			control.AtualizaGridAtestados();
			// Individual mode enables the employee tab and binds both document-integration toolbar
			// buttons.
			treeTabControl.EnableTab( funcionarioTabPage, true );
			// ControleAtual now refers to the new control, because InicializaEditor assigned it.
			ControleAtual.SetDataSourceFiltro();
			ControleAtual.SetFocusInPrimeiroControle();
			radarToolBar.IntegracaoGedBuscarDocToolBarButton.Enabled = true;
			radarCommandList.SetCommand(radarToolBar.IntegracaoGedBuscarDocToolBarButton,
				radarCommandList.IntegrarGedBuscarDocCommand);

			radarToolBar.IntegracaoGedVincularDocToolBarButton.Enabled = true;
			radarCommandList.SetCommand(radarToolBar.IntegracaoGedVincularDocToolBarButton, 
				radarCommandList.IntegrarGedVincularDocCommand); 

			ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;
		}

		/// <summary>
		/// Collective mode disables the employee tab and selects the first tab, so a disabled tab
		/// never stays selected. It also disables and unbinds the document-integration buttons.
		/// </summary>
		private void ExibeASOColetivo() {
			if ( ControleAtual is ASOColetivoUserControl ) return;
			var control = new ASOColetivoUserControl { Name = "coletivoUserControl" };
			InicializaEditor( control );
			WinApp.Current.Titulo = "Atestados Coletivos";
			WinApp.Current.Nome = "Atestados Coletivos";
			radarCommandList.Grid = control.Grid;
			control.AtualizaGridAtestados();
			treeTabControl.EnableTab( funcionarioTabPage, false );
			treeTabControl.SelectFirstTabPage();
			ControleAtual.SetDataSourceFiltro();
			ControleAtual.SetFocusInPrimeiroControle();
			radarToolBar.IntegracaoGedBuscarDocToolBarButton.Enabled = false;
			radarCommandList.SetCommand(radarToolBar.IntegracaoGedBuscarDocToolBarButton, null); 
			radarToolBar.IntegracaoGedVincularDocToolBarButton.Enabled = false;
			radarCommandList.SetCommand(radarToolBar.IntegracaoGedVincularDocToolBarButton, null);

			ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;
		}

		/// <summary>
		/// The Checked state marks which of the two modes is active in the menu and toolbar.
		/// </summary>
		private void exibirASOIndividualCommand_CommandUpdate( Object sender, CommandUpdateEventArgs e ) {
			e.Checked = ( ControleAtual is ASOIndividualUserControl );
		}

		private void exibirASOColetivoCommand_CommandUpdate( Object sender, CommandUpdateEventArgs e ) {
			e.Checked = ( ControleAtual is ASOColetivoUserControl );
		}

		private void exibirASOIndividualCommand_CommandExecute( Object sender, EventArgs e ) {
			ExibeASOIndividual();
		}

		private void exibirASOColetivoCommand_CommandExecute( Object sender, EventArgs e ) {
			ExibeASOColetivo();
		}

		/// <summary>
		/// Screen updates stay suspended while the old control is unbound and disposed and the new
		/// one is wired in. The new control's AcceptButton, CancelButton, Editor and AcaoLabel
		/// command become the form's. Cursor, window lock and layout are restored at the end.
		/// </summary>
		public void InicializaEditor( ASOUserControl control ) {
			Cursor = Cursors.WaitCursor;
			SuspendLayout();
			Win32.LockWindowUpdate( this );

			if ( ControleAtual != null ) {
				radarCommandList.SetCommand( ControleAtual.AcaoLabel, null );
				ControleAtual.Dispose();
			}
			control.AutoScroll = true;
			control.Dock = DockStyle.Fill;
			control.Location = new Point( 0, 24 );

			Controls.Add( control );
			// Child index 0 puts the control at the front of the z-order. WinForms docks front
			// controls last, so the Fill control takes the space left by the toolbar, status bar,
			// tree panel and splitter.
			Controls.SetChildIndex( control, 0 );

			AcceptButton = control.AcceptButton;
			CancelButton = control.CancelButton;

			Editor = control.Editor;

			radarCommandList.SetCommand( control.AcaoLabel, radarCommandList.AlteracaoConsultaCommand );

			( (RadarRegistroEditor)Editor ).StatusBar = radarStatusBar;

			ControleAtual = control;

			// The new control must provide a data parent control. The form uses it as
			// DataControlsParent.
			if ( ControleAtual.DataParentControl == null ) throw new InvalidOperationException();
			DataControlsParent = ControleAtual.DataParentControl;

			// Rebuilds the list-configuration submenu from the new control's grid and binds the
			// grid commands to its items.
			exibirConfigurarListaMenuItem.MenuItems.Clear();
			ControleAtual.Grid.AdicionaMenuConfiguracao( exibirConfigurarListaMenuItem );
			radarCommandList.SetCommandsGrid( exibirConfigurarListaMenuItem.MenuItems );

			radarToolBar.HabilitarVisualizacaoEventoseSocial();
			radarCommandList.SetCommand( exibirEventoseSocialMenuItem, radarCommandList.VisualizarEventosCommand );

			Cursor = Cursors.Default;
			Win32.UnlockWindowUpdate();
			ResumeLayout( false );
			PerformLayout();
		}

		/// <summary>
		/// Using &amp;= keeps any disable already set by other handlers and also requires
		/// individual mode.
		/// </summary>
		private void VisualizarEventosCommand_CommandUpdate( object sender, CommandUpdateEventArgs e ) {
			e.Enabled &= ControleAtual is ASOIndividualUserControl;
		}

		/// <summary>
		/// Rebuilt on every select so the submenu always matches the current control's grid.
		/// </summary>
		private void exibirConfigurarListaMenuItem_Select( object sender, EventArgs e ) {
			exibirConfigurarListaMenuItem.MenuItems.Clear();
			ControleAtual.Grid.AdicionaMenuConfiguracao( exibirConfigurarListaMenuItem );
			radarCommandList.SetCommandsGrid( exibirConfigurarListaMenuItem.MenuItems );
		}

		/// <summary>
		/// Selecting the root node loads the whole range from MesAno.MinValue to MaxValue.
		/// </summary>
		private void funcionarioTreeView_SelecionouElementoRaiz( Object sender, TreeViewEventArgs e ) {
			MostraASOsPeriodo( MesAno.MinValue, MesAno.MaxValue );
		}

		/// <summary>
		/// A null Funcionario is ignored. Otherwise the grid is frozen while the editor loads that
		/// employee's records, the filter source is reset and the grid is reloaded.
		/// </summary>
		private void funcionarioTreeView_SelecionouFuncionario( Object sender, FuncionarioTreeViewEventArgs e ) {
			if ( e.Funcionario != null ) {
				Cursor = Cursors.WaitCursor;
				ControleAtual.Grid.GridControl.BeginUpdate();

				ControleAtual.Editor.MostraASOsFuncionario( e.Funcionario.Id );

				ControleAtual.SetDataSourceFiltro();
				ControleAtual.Grid.Reload();

				ControleAtual.Grid.GridControl.EndUpdate();
				Cursor = Cursors.Default;
			}
		}

		private void dataTreeView_SelecionouMesAno( Object sender, MesAnoSelecionadoEventArgs e ) {
			Cursor = Cursors.WaitCursor;
			ControleAtual.Grid.GridControl.BeginUpdate();

			ControleAtual.Editor.MostraASOsPeriodo( e.MesAno );

			ControleAtual.SetDataSourceFiltro();
			ControleAtual.Grid.Reload();

			ControleAtual.Grid.GridControl.EndUpdate();
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// A year node loads months 1 through 12 of that year. The year is cast to UInt16 for
		/// MesAno.
		/// </summary>
		private void dataTreeView_SelecionouAno( Object sender, AnoSelecionadoEventArgs e ) {
			MostraASOsPeriodo( new MesAno( 1, (UInt16)e.Ano ), new MesAno( 12, (UInt16)e.Ano ) );
		}

		private void dataTreeView_SelecionouElementoRaiz( Object sender, TreeViewEventArgs e ) {
			MostraASOsPeriodo( MesAno.MinValue, MesAno.MaxValue );
		}

		/// <summary>
		/// Shared range load used by the root nodes, year nodes and tab changes.
		/// </summary>
		private void MostraASOsPeriodo( MesAno inicial, MesAno final ) {
			Cursor = Cursors.WaitCursor;
			ControleAtual.Grid.GridControl.BeginUpdate();

			ControleAtual.Editor.MostraASOsPeriodo( inicial, final );

			ControleAtual.SetDataSourceFiltro();
			ControleAtual.Grid.Reload();

			ControleAtual.Grid.GridControl.EndUpdate();
			Cursor = Cursors.Default;
		}



		public override Form GetFiltroForm() {
			return ControleAtual.FiltroForm;
		}

		/// <summary>
		/// Switching tabs moves the tree's selection to its root node, whose handler loads
		/// everything. When the root is already selected, the else branch loads the full range
		/// directly instead.
		/// </summary>
		private void SelecionouTabPage( Object sender, TabControlEventArgs e ) {
			if ( treeTabControl.SelectedTab == funcionarioTabPage ) {
				if ( funcionarioTreeView.SelectedNode != funcionarioTreeView.Nodes[0] ) funcionarioTreeView.SelectedNode = funcionarioTreeView.Nodes[0];
				else MostraASOsPeriodo( MesAno.MinValue, MesAno.MaxValue );
			} else {
				if ( dataTreeView.SelectedNode != dataTreeView.Nodes[0] ) dataTreeView.SelectedNode = dataTreeView.Nodes[0];
				else MostraASOsPeriodo( MesAno.MinValue, MesAno.MaxValue );
			}
		}

		/// <summary>
		/// Takes the next queued code, if any, and opens it in the current control. The type comes
		/// from argument "T": the exact string "ATD" selects Atestado, and any other value selects
		/// Exame.
		/// </summary>
		private void SetFuncionario() {
			uint codigo = GetCodigo();
			if ( codigo != 0 ) {
				string tipoParametro = RadarWinApp.GetArgumento( "T" );
				TipoAtestadoExame tipoAtestadoExame = ( tipoParametro.Equals( "ATD" ) ? TipoAtestadoExame.Atestado : TipoAtestadoExame.Exame );
				ControleAtual.SetFuncionario( codigo, tipoAtestadoExame );
			}
		}

		/// <summary>
		/// ParametroRelatorio holds codes separated by '|'. For example, "12|34" queues 12 and 34.
		/// UInt32.Parse throws on a piece that is empty or not numeric, such as the middle piece of
		/// "12||34".
		/// </summary>
		private void MainForm_Load( Object sender, EventArgs e ) {
			string codigos = ParametroRelatorio;
			if ( !string.IsNullOrEmpty( codigos ) ) {
				string[] servidores = codigos.Split( '|' );

				foreach ( var item in servidores ) CodigosEdicao.Add( UInt32.Parse( item ) );
			}
			SetFuncionario();
		}

		/// <summary>
		/// Each save opens the next queued code, so the codes passed at startup are handled one per
		/// save.
		/// </summary>
		private void OnRegistrosGravados( object sender, RegistroEventArgs e ) {
			// Loaded once the save's handler has gone back to a new record, which would clear it.
			BeginInvoke( (MethodInvoker)SetFuncionario );
		}

		public override void VisualizaEventoseSocial() {
			ControleAtual.VisualizaEventoseSocial();
		}

		/// <summary>
		/// Generation is allowed only when a company is open, individual mode is active, the
		/// atestado exists and has at least one exam, the editor is not including a new record, and
		/// the atestado is not marked excluded.
		/// </summary>
		private Boolean DeveGerarPendencia( ASOEmpregado atestado ) {
			if ( RadarInstance.TemEmpresaAberta ) {
				if ( ControleAtual as ASOIndividualUserControl == null ) return false;
				if ( atestado == null || atestado.Exames.Count == 0 ) return false;
				if ( Editor.EmInclusao ) return false;
				if ( atestado.Excluido ) return false;
				return true;
			}
			return false;
		}

		/// <summary>
		/// OnInclusao and the cursor reset sit in finally, so they run even when
		/// GravaRegistroseSocial throws. The editor then returns to a new record either way.
		/// </summary>
		private void gerarPendenciaeSocialCommand_CommandExecute( object sender, EventArgs e ) {
			ASOEmpregado atestado = Editor.Selecionados[0].Editado as ASOEmpregado;
			if ( atestado == null ) return;
			if ( MessageBox( "Deseja efetuar a geração de pendência eSocial para o atestado selecionado?", "Confirmação de geração", MessageBoxIcon.Question,
			MessageBoxButtons.YesNo ) == DialogResult.Yes ) {
				try {
					Cursor = Cursors.WaitCursor;
					ControleAtual.Editor.ASOBiz.GravaRegistroseSocial( atestado );
				} finally {
					Editor.OnInclusao();
					Cursor = Cursors.Default;
				}
			}
		}

		private void gerarPendenciaeSocialCommand_CommandUpdate( object sender, CommandUpdateEventArgs e ) {
			// The null-conditional operator covers an empty first selection slot.
			ASOEmpregado atestado = Editor.Selecionados[0]?.Editado as ASOEmpregado;
			e.Enabled = DeveGerarPendencia( atestado );
		}

		/// <summary>
		/// ExecutarImportacaoRemota is OR-ed with the automated-test setting, so that setting can
		/// only turn it on. The application refreshes only when the import reported imported
		/// records.
		/// </summary>
		private void importarCommand_CommandExecute( object sender, EventArgs e ) {
			using ( var form = new RadarImportacaoForm {
				Funcao = "ASOImp",
				Modulo = Modulo.FolhaPagamento,
				Controle = this,
				Text = "Importação de Atestados",
				ImportacaoType = typeof( ImportacaoASO )
			} ) {
				form.ExecutarImportacaoRemota |= WKAppSettings.ConfiguracaoTesteAutomatizado;
				form.ShowDialog( FindForm() );
				if ( form.ImportouRegistros ) {
					RadarWinApp.Current.Atualiza();
				}
			}
		}

		/// <summary>
		/// Import and export are enabled only with a company open in individual mode. The cast to
		/// ASOIndividualUserControl in exportarCommand_CommandExecute depends on this.
		/// </summary>
		private void importarCommand_CommandUpdate( object sender, CommandUpdateEventArgs e ) {
			e.Enabled = RadarInstance.TemEmpresaAberta && ControleAtual is ASOIndividualUserControl;
		}

		private void exportarCommand_CommandExecute( object sender, EventArgs e ) {
			using ( var form = new RadarExportacaoForm {
				Funcao = "ASOExp",
				Modulo = Modulo.FolhaPagamento,
				Controle = this,
				Text = "Exportação de Atestados",
			} ) {
				// The export filter lists the codes of the records returned by the current filter,
				// skipping those marked excluded.
				var filtro = new ASOFiltro();
				filtro.Codigos.AddRange( ( (ASOIndividualUserControl)ControleAtual ).FiltroHelper.FiltrarCampos()
					.Where( x => x.Excluido == false )
					.Select( x => x.Codigo ) );
				form.Filtro = filtro;
				form.ShowDialog( FindForm() );
			}
		}

		private void exportarCommand_CommandUpdate( object sender, CommandUpdateEventArgs e ) {
			e.Enabled = RadarInstance.TemEmpresaAberta && ControleAtual is ASOIndividualUserControl;
		}

		/// <summary>
		/// Identifies this form to the document integration as the ASO process.
		/// </summary>
		EGDProcessoNet IGDIntegracaoNet.GetProcesso() {
			return EGDProcessoNet.ASO;
		}

		/// <summary>
		/// The getters in this group return default values when no company is open.
		/// </summary>
		public string GetEmpresa() {
			return RadarInstance.EmpresaAtual != null ? RadarInstance.EmpresaAtual.Empresa : "";
		}

		public uint GetUsuario() {
			return (uint)( RadarInstance.EmpresaAtual != null ? RadarInstance.EmpresaAtual.Usuario.Codigo : 0 );
		}

		public int GetNumeroSessao() {
			return RadarInstance.EmpresaAtual != null ? RadarInstance.EmpresaAtual.NumeroSessao : 0;
		}

		/// <summary>
		/// Returns ChaveComposta.MinValue when not in individual mode or when nothing is selected.
		/// </summary>
		public ChaveComposta GetChave() {
			if ( ControleAtual as ASOIndividualUserControl == null ) return ChaveComposta.MinValue;
			return ( (ASOEmpregado)Editor.Selecionados[0]?.Editado )?.Codigo ?? ChaveComposta.MinValue;
		}

		/// <summary>
		/// Leaves docNet untouched when nothing is selected or the employee is not found. Otherwise
		/// it adds registration number, name, date, type, validity and dismissal date, then sets
		/// the employee's branch.
		/// </summary>
		public void GetCamposDoc( ref GDDocNet docNet ) {
			ASOEmpregado aso = Editor.Selecionados[0]?.Editado as ASOEmpregado;
			if ( aso == null ) return;

			FuncionarioBiz funcionarioBiz = new FuncionarioBiz( RadarInstance.EmpresaAtual );
			FuncionarioSimplificado funcionario = funcionarioBiz.LeSimplificado( aso.IdFuncionario );
			if ( funcionario == null ) return;

			docNet.GDAddCampoDocNet( EGDCampoNet.Matricula, funcionario.Codigo.ToString() );
			docNet.GDAddCampoDocNet( EGDCampoNet.Nome, funcionario.Nome );
			docNet.GDAddCampoDocNet( EGDCampoNet.Data, aso.Data );
			docNet.GDAddCampoDocNet( EGDCampoNet.TipoASO, aso.Tipo.ToString() );
			docNet.GDAddCampoDocNet( EGDCampoNet.Validade, aso.Validade );
			docNet.GDAddCampoDocNet( EGDCampoNet.DemissaoDiretoria, funcionario.DataDemissao );
			docNet.SetFilial( (uint)funcionario.IdFilial );
		}

		/// <summary>
		/// Detaches the company-initialized handler added in WKInitializeForm, so that event no
		/// longer calls into this form after disposal.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if ( disposing ) {
				RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
				components?.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		private WK.Radar.Windows.RadarStatusBar radarStatusBar;
		private WK.Radar.Windows.RadarCommandList radarCommandList;
		private WK.Radar.Windows.RadarToolBar radarToolBar;
		private System.Windows.Forms.MenuItem exibirConfigurarListaPlaceHolderMenuItem;
		private System.Windows.Forms.MenuItem exibirConfigurarListaMenuItem;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem arquivoMenuItem;
		private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoImprimirMenuItem;
		private System.Windows.Forms.MenuItem arquivoSairMenuItem;
		private System.Windows.Forms.MenuItem editarMenuItem;
		private System.Windows.Forms.MenuItem editarIncluirMenuItem;
		private System.Windows.Forms.MenuItem exibirMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
		private System.Windows.Forms.MenuItem exibirFiltroMenuItem;
		private System.Windows.Forms.MenuItem separator1MenuItem;
		private System.Windows.Forms.MenuItem separator2MenuItem;
		private System.Windows.Forms.MenuItem separadorMenuItem4;
		private System.Windows.Forms.MenuItem separator6MenuItem;
		private System.Windows.Forms.MenuItem separator7MenuItem;
		private System.Windows.Forms.MenuItem ajudaMenuItem;
		private System.Windows.Forms.MenuItem ajudaAjudaRadarMenuItem;
		private System.Windows.Forms.MenuItem ajudaConteudoIndiceMenuItem;
		private System.Windows.Forms.MenuItem separator5MenuItem;
		private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
		private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem editarExcluirMenuItem;
		private System.Windows.Forms.MenuItem exibirBuscarDocumentosMenuitem;
		private System.Windows.Forms.MenuItem editarVincularDocumentosMenuItem;
		private WK.Windows.Forms.WKSplitter vertSplitter;
		private System.Windows.Forms.Panel treePanel;
		private WK.Windows.Forms.WKTabControl treeTabControl;
		private System.Windows.Forms.TabPage dataTabPage;
		private WK.Radar.Windows.RadarDataTreeView dataTreeView;
		private System.Windows.Forms.TabPage funcionarioTabPage;
		private WK.Windows.Forms.Command exibirASOIndividualCommand;
		private WK.Windows.Forms.Command exibirASOColetivoCommand;
		private WK.Radar.Windows.FuncionarioTreeView funcionarioTreeView;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ToolBarButton ToolBarButtonIndividual;
		private System.Windows.Forms.ToolBarButton ToolBarButtonColetivo;
		private System.Windows.Forms.MenuItem cadastrosMenuItem;
		private System.Windows.Forms.MenuItem cadastrosIndividuaisMenuItem;
		private System.Windows.Forms.MenuItem cadastrosColetivosMenuItem;
		private System.Windows.Forms.MenuItem editarLimparMenuItem;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem exibirEventoseSocialMenuItem;
		private WK.Windows.Forms.Command gerarPendenciaeSocialCommand;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private WK.Windows.Forms.Command importarCommand;
		private WK.Windows.Forms.Command exportarCommand;

		#region Código gerado
		/// <summary>
		/// Designer-built layout. Each SetCommand(x, null) here registers a component with
		/// radarCommandList without a command; WKInitializeForm and the constructor later bind the
		/// real commands to most of these items.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPASO.MainForm));
			this.ToolBarButtonIndividual = new System.Windows.Forms.ToolBarButton();
			this.ToolBarButtonColetivo = new System.Windows.Forms.ToolBarButton();
			this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
			this.vertSplitter = new WK.Windows.Forms.WKSplitter();
			this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
			this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
			this.exibirASOIndividualCommand = new WK.Windows.Forms.Command(this.components);
			this.exibirASOColetivoCommand = new WK.Windows.Forms.Command(this.components);
			this.gerarPendenciaeSocialCommand = new WK.Windows.Forms.Command(this.components);
			this.importarCommand = new WK.Windows.Forms.Command(this.components);
			this.exportarCommand = new WK.Windows.Forms.Command(this.components);
			this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
			this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.separator1MenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoImprimirMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.separator2MenuItem = new System.Windows.Forms.MenuItem();
			this.separator6MenuItem = new System.Windows.Forms.MenuItem();
			this.separator7MenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
			this.editarMenuItem = new System.Windows.Forms.MenuItem();
			this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.exibirMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
			this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
			this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBuscarDocumentosMenuitem = new System.Windows.Forms.MenuItem();
			this.editarVincularDocumentosMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.exibirFiltroMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.exibirEventoseSocialMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
			this.separator5MenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
			this.cadastrosMenuItem = new System.Windows.Forms.MenuItem();
			this.cadastrosIndividuaisMenuItem = new System.Windows.Forms.MenuItem();
			this.cadastrosColetivosMenuItem = new System.Windows.Forms.MenuItem();
			this.treeTabControl = new WK.Windows.Forms.WKTabControl();
			this.dataTabPage = new System.Windows.Forms.TabPage();
			this.dataTreeView = new WK.Radar.Windows.RadarDataTreeView();
			this.funcionarioTabPage = new System.Windows.Forms.TabPage();
			this.funcionarioTreeView = new WK.Radar.Windows.FuncionarioTreeView();
			this.treePanel = new System.Windows.Forms.Panel();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
			this.treeTabControl.SuspendLayout();
			this.dataTabPage.SuspendLayout();
			this.funcionarioTabPage.SuspendLayout();
			this.treePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ToolBarButtonIndividual
			// 
			this.radarCommandList.SetCommand(this.ToolBarButtonIndividual, null);
			this.ToolBarButtonIndividual.Name = "ToolBarButtonIndividual";
			// 
			// ToolBarButtonColetivo
			// 
			this.radarCommandList.SetCommand(this.ToolBarButtonColetivo, null);
			this.ToolBarButtonColetivo.Name = "ToolBarButtonColetivo";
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
			// vertSplitter
			// 
			this.radarCommandList.SetCommand(this.vertSplitter, null);
			this.vertSplitter.Location = new System.Drawing.Point(184, 27);
			this.vertSplitter.Name = "vertSplitter";
			this.vertSplitter.Size = new System.Drawing.Size(3, 637);
			this.vertSplitter.TabIndex = 6;
			this.vertSplitter.TabStop = false;
			// 
			// radarToolBar
			// 
			this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.radarToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.ToolBarButtonIndividual,
            this.ToolBarButtonColetivo});
			this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
			this.radarToolBar.DropDownArrows = true;
			this.radarToolBar.Location = new System.Drawing.Point(0, 0);
			this.radarToolBar.Name = "radarToolBar";
			this.radarToolBar.RadarCommandList = this.radarCommandList;
			this.radarToolBar.ShowToolTips = true;
			this.radarToolBar.Size = new System.Drawing.Size(915, 27);
			this.radarToolBar.TabIndex = 0;
			// 
			// radarCommandList
			// 
			this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
            this.exibirASOIndividualCommand,
            this.exibirASOColetivoCommand,
            this.gerarPendenciaeSocialCommand,
            this.importarCommand,
            this.exportarCommand});
			this.radarCommandList.StatusBar = this.radarStatusBar;
			this.radarCommandList.ToolBar = this.radarToolBar;
			// 
			// exibirASOIndividualCommand
			// 
			this.exibirASOIndividualCommand.Description = "Cadastrar atestado individuais";
			this.exibirASOIndividualCommand.ToolTipText = "Atestados Individuais";
			this.exibirASOIndividualCommand.UpdateOnly = false;
			this.exibirASOIndividualCommand.CommandExecute += new System.EventHandler(this.exibirASOIndividualCommand_CommandExecute);
			this.exibirASOIndividualCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.exibirASOIndividualCommand_CommandUpdate);
			// 
			// exibirASOColetivoCommand
			// 
			this.exibirASOColetivoCommand.Description = "Cadastrar atestado coletivos";
			this.exibirASOColetivoCommand.ToolTipText = "Atestados Coletivos";
			this.exibirASOColetivoCommand.UpdateOnly = false;
			this.exibirASOColetivoCommand.CommandExecute += new System.EventHandler(this.exibirASOColetivoCommand_CommandExecute);
			this.exibirASOColetivoCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.exibirASOColetivoCommand_CommandUpdate);
			// 
			// gerarPendenciaeSocialCommand
			// 
			this.gerarPendenciaeSocialCommand.Description = "Gerar pendência eSocial";
			this.gerarPendenciaeSocialCommand.UpdateOnly = false;
			this.gerarPendenciaeSocialCommand.CommandExecute += new System.EventHandler(this.gerarPendenciaeSocialCommand_CommandExecute);
			this.gerarPendenciaeSocialCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.gerarPendenciaeSocialCommand_CommandUpdate);
			// 
			// importarCommand
			// 
			this.importarCommand.Description = "Importar atestados";
			this.importarCommand.UpdateOnly = false;
			this.importarCommand.CommandExecute += new System.EventHandler(this.importarCommand_CommandExecute);
			this.importarCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.importarCommand_CommandUpdate);
			// 
			// exportarCommand
			// 
			this.exportarCommand.Description = "Exportar atestados";
			this.exportarCommand.UpdateOnly = false;
			this.exportarCommand.CommandExecute += new System.EventHandler(this.exportarCommand_CommandExecute);
			this.exportarCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.exportarCommand_CommandUpdate);
			// 
			// radarStatusBar
			// 
			this.radarCommandList.SetCommand(this.radarStatusBar, null);
			this.radarStatusBar.ExibirFiltro = false;
			this.radarStatusBar.Location = new System.Drawing.Point(0, 664);
			this.radarStatusBar.Name = "radarStatusBar";
			this.radarStatusBar.ShowPanels = true;
			this.radarStatusBar.Size = new System.Drawing.Size(915, 22);
			this.radarStatusBar.TabIndex = 1;
			// 
			// arquivoMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
			this.arquivoMenuItem.Index = 0;
			this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.separator1MenuItem,
            this.arquivoImprimirMenuItem,
            this.menuItem5,
            this.menuItem6,
            this.menuItem7,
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
			// separator1MenuItem
			// 
			this.radarCommandList.SetCommand(this.separator1MenuItem, null);
			this.separator1MenuItem.Index = 2;
			this.separator1MenuItem.Text = "-";
			// 
			// arquivoImprimirMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, null);
			this.arquivoImprimirMenuItem.Index = 3;
			this.arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.arquivoImprimirMenuItem.Text = "&Imprimir...";
			// 
			// menuItem5
			// 
			this.radarCommandList.SetCommand(this.menuItem5, null);
			this.menuItem5.Index = 4;
			this.menuItem5.Text = "-";
			// 
			// menuItem6
			// 
			this.radarCommandList.SetCommand(this.menuItem6, this.importarCommand);
			this.menuItem6.Index = 5;
			this.menuItem6.Text = "&Importar...";
			// 
			// menuItem7
			// 
			this.radarCommandList.SetCommand(this.menuItem7, this.exportarCommand);
			this.menuItem7.Index = 6;
			this.menuItem7.Text = "&Exportar...";
			// 
			// separator2MenuItem
			// 
			this.radarCommandList.SetCommand(this.separator2MenuItem, null);
			this.separator2MenuItem.Index = 7;
			this.separator2MenuItem.Text = "-";
			// 
			// arquivoSairMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
			this.arquivoSairMenuItem.Index = 8;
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
            this.menuItem3,
            this.menuItem4,
            this.separator6MenuItem,
            this.editarVincularDocumentosMenuItem});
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
			// menuItem3
			// 
			this.radarCommandList.SetCommand(this.menuItem3, null);
			this.menuItem3.Index = 3;
			this.menuItem3.Text = "-";
			// 
			// menuItem4
			// 
			this.radarCommandList.SetCommand(this.menuItem4, this.gerarPendenciaeSocialCommand);
			this.menuItem4.Index = 4;
			this.menuItem4.Text = "&Gerar pendência eSocial";
			// 
			// separator6MenuItem
			// 
			this.radarCommandList.SetCommand(this.separator6MenuItem, null);
			this.separator6MenuItem.Index = 5;
			this.separator6MenuItem.Text = "-";
			// 
			// editarVincularDocumentosMenuItem
			// 
			this.radarCommandList.SetCommand(this.editarVincularDocumentosMenuItem, null);
			this.editarVincularDocumentosMenuItem.Index = 6;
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
            this.menuItem2,
            this.exibirFiltroMenuItem,
            this.exibirConfigurarListaMenuItem,
            this.menuItem1,
            this.exibirEventoseSocialMenuItem,
            this.separator7MenuItem,
            this.exibirBuscarDocumentosMenuitem});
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
			// menuItem2
			// 
			this.radarCommandList.SetCommand(this.menuItem2, null);
			this.menuItem2.Index = 4;
			this.menuItem2.Text = "-";
			// 
			// exibirFiltroMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirFiltroMenuItem, null);
			this.exibirFiltroMenuItem.Index = 5;
			this.exibirFiltroMenuItem.Shortcut = System.Windows.Forms.Shortcut.F9;
			this.exibirFiltroMenuItem.Text = "F&iltro...";
			// 
			// menuItem1
			// 
			this.radarCommandList.SetCommand(this.menuItem1, null);
			this.menuItem1.Index = 7;
			this.menuItem1.Text = "-";
			// 
			// exibirEventoseSocialMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirEventoseSocialMenuItem, null);
			this.exibirEventoseSocialMenuItem.Index = 8;
			this.exibirEventoseSocialMenuItem.Text = "&Eventos eSocial...";
			// 
			// separator7MenuItem
			// 
			this.radarCommandList.SetCommand(this.separator7MenuItem, null);
			this.separator7MenuItem.Index = 9;
			this.separator7MenuItem.Text = "-";
			// 
			// exibirBuscarDocumentosMenuitem
			// 
			this.radarCommandList.SetCommand(this.exibirBuscarDocumentosMenuitem, null);
			this.exibirBuscarDocumentosMenuitem.Index = 10;
			this.exibirBuscarDocumentosMenuitem.Text = "&Filtro documentos digitais...";
			// 
			// ajudaMenuItem
			// 
			this.radarCommandList.SetCommand(this.ajudaMenuItem, null);
			this.ajudaMenuItem.Index = 4;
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
			// cadastrosMenuItem
			// 
			this.radarCommandList.SetCommand(this.cadastrosMenuItem, null);
			this.cadastrosMenuItem.Index = 3;
			this.cadastrosMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cadastrosIndividuaisMenuItem,
            this.cadastrosColetivosMenuItem});
			this.cadastrosMenuItem.Text = "&Cadastros";
			// 
			// cadastrosIndividuaisMenuItem
			// 
			this.radarCommandList.SetCommand(this.cadastrosIndividuaisMenuItem, this.exibirASOIndividualCommand);
			this.cadastrosIndividuaisMenuItem.Index = 0;
			this.cadastrosIndividuaisMenuItem.Text = "Atestados &Individuais";
			// 
			// cadastrosColetivosMenuItem
			// 
			this.radarCommandList.SetCommand(this.cadastrosColetivosMenuItem, this.exibirASOColetivoCommand);
			this.cadastrosColetivosMenuItem.Index = 1;
			this.cadastrosColetivosMenuItem.Text = "Atestados &Coletivos";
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
			this.treeTabControl.Multiline = true;
			this.treeTabControl.Name = "treeTabControl";
			this.treeTabControl.SelectedIndex = 0;
			this.treeTabControl.Size = new System.Drawing.Size(180, 633);
			this.treeTabControl.TabIndex = 1;
			this.treeTabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.SelecionouTabPage);
			// 
			// dataTabPage
			// 
			this.dataTabPage.Controls.Add(this.dataTreeView);
			this.dataTabPage.Location = new System.Drawing.Point(4, 4);
			this.dataTabPage.Name = "dataTabPage";
			this.dataTabPage.Size = new System.Drawing.Size(172, 607);
			this.dataTabPage.TabIndex = 0;
			this.dataTabPage.Text = "Data";
			this.dataTabPage.UseVisualStyleBackColor = true;
			// 
			// dataTreeView
			// 
			this.radarCommandList.SetCommand(this.dataTreeView, null);
			this.dataTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataTreeView.HideSelection = false;
			this.dataTreeView.Location = new System.Drawing.Point(0, 0);
			this.dataTreeView.MostrarData = false;
			this.dataTreeView.Name = "dataTreeView";
			this.dataTreeView.RootName = "Datas";
			this.dataTreeView.Size = new System.Drawing.Size(172, 607);
			this.dataTreeView.TabIndex = 0;
			this.dataTreeView.SelecionouAno += new WK.Windows.Forms.DataTreeViewAnoEventHandler(this.dataTreeView_SelecionouAno);
			this.dataTreeView.SelecionouMesAno += new WK.Windows.Forms.DataTreeViewMesAnoEventHandler(this.dataTreeView_SelecionouMesAno);
			this.dataTreeView.SelecionouElementoRaiz += new System.Windows.Forms.TreeViewEventHandler(this.dataTreeView_SelecionouElementoRaiz);
			// 
			// funcionarioTabPage
			// 
			this.funcionarioTabPage.Controls.Add(this.funcionarioTreeView);
			this.funcionarioTabPage.Location = new System.Drawing.Point(4, 4);
			this.funcionarioTabPage.Name = "funcionarioTabPage";
			this.funcionarioTabPage.Size = new System.Drawing.Size(172, 607);
			this.funcionarioTabPage.TabIndex = 1;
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
			this.funcionarioTreeView.Location = new System.Drawing.Point(0, 0);
			this.funcionarioTreeView.Name = "funcionarioTreeView";
			this.funcionarioTreeView.Ordenar = WK.Radar.Windows.TipoOrdenacaoTreeView.Manual;
			this.funcionarioTreeView.RootName = "";
			this.funcionarioTreeView.Size = new System.Drawing.Size(172, 607);
			this.funcionarioTreeView.TabIndex = 0;
			this.funcionarioTreeView.SelecionouFuncionario += new WK.Radar.Windows.FuncionarioTreeViewEventHandler(this.funcionarioTreeView_SelecionouFuncionario);
			this.funcionarioTreeView.SelecionouElementoRaiz += new System.Windows.Forms.TreeViewEventHandler(this.funcionarioTreeView_SelecionouElementoRaiz);
			// 
			// treePanel
			// 
			this.treePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.treePanel.Controls.Add(this.treeTabControl);
			this.treePanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.treePanel.Location = new System.Drawing.Point(0, 27);
			this.treePanel.Name = "treePanel";
			this.treePanel.Size = new System.Drawing.Size(184, 637);
			this.treePanel.TabIndex = 1;
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoMenuItem,
            this.editarMenuItem,
            this.exibirMenuItem,
            this.cadastrosMenuItem,
            this.ajudaMenuItem});
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "");
			this.imageList.Images.SetKeyName(1, "");
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(915, 686);
			this.radarCommandList.SetCommand(this, null);
			this.Controls.Add(this.vertSplitter);
			this.Controls.Add(this.treePanel);
			this.Controls.Add(this.radarStatusBar);
			this.Controls.Add(this.radarToolBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.MinimumSize = new System.Drawing.Size(931, 725);
			this.Name = "MainForm";
			this.Text = "MainForm";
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
		#endregion
		#endregion
	}
}
