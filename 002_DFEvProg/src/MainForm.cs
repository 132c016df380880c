using System;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Filtro;
using WK.Windows.Forms;

namespace DFEvProg
{
	/// <summary>
	/// The scheduled entries: a tree of months narrows the grid; below it one entry panel at a time,
	/// picked by the Incluir menu for a new entry and by the entry's shape for a selected one (a
	/// fixed employee, a fixed item, or one item and value for many).
	/// </summary>
	public partial class MainForm : RadarMainForm
	{
		private readonly EvtosProgramadosRegistroEditor evtosProgramadosRegistroEditor = new EvtosProgramadosRegistroEditor();
		private readonly FuncEvtoProgramadoRegistroEditor funcEvtoProgramadoRegistroEditor = new FuncEvtoProgramadoRegistroEditor();
		private readonly SelecaoFuncionariosControl selecaoFuncionariosControl = new SelecaoFuncionariosControl { Name = "selecaoFuncionariosControl", Dock = DockStyle.Right, Width = 240 };
		private LancamentoEmpregadoPorCompetenciaUserControl porCompetenciaUserControl;
		private LancamentoEmpregadoPorNEventosUserControl porNEventosUserControl;
		private LancamentoEventoPorNEmpregadosUserControl porNEmpregadosUserControl;
		private LancamentoEmpregadosColetivosUserControl coletivosUserControl;
		private DataUserControl lancamentoAtual;
		private FiltroForm filtroForm;

		public MainForm()
		{
			InitializeComponent();
			WKInitializeForm();
		}

		public new EvtosProgramadosRegistroEditor Editor => evtosProgramadosRegistroEditor;

		/// <summary>The editor of the panel shown: the month view's, or the entries'.</summary>
		private RubricasProgramadasRegistroEditorBase EditorAtual => lancamentoAtual == porCompetenciaUserControl && lancamentoAtual != null ? (RubricasProgramadasRegistroEditorBase) funcEvtoProgramadoRegistroEditor : evtosProgramadosRegistroEditor;

		private void WKInitializeForm()
		{
			base.Editor = evtosProgramadosRegistroEditor;
			evtosProgramadosRegistroEditor.StatusBar = radarStatusBar;
			funcEvtoProgramadoRegistroEditor.StatusBar = radarStatusBar;
			funcEvtoProgramadoRegistroEditor.EvtosProgramadosRegistroEditor = evtosProgramadosRegistroEditor;
			evtosProgramadosRegistroEditor.FiltroHelper = new FiltroHelper<EvtosProgramados>(GetType().Name, null);
			wkGrid.DataSource = evtosProgramadosRegistroEditor.DataSource;
			wkGrid.Editor = evtosProgramadosRegistroEditor;

			evtosProgramadosRegistroEditor.MostraRegistros += OnMostraRegistros;
			evtosProgramadosRegistroEditor.RecuperaRegistros += OnRecuperaRegistros;
			evtosProgramadosRegistroEditor.RegistrosGravados += OnRegistrosGravados;
			evtosProgramadosRegistroEditor.RegistrosExcluidos += OnRegistrosGravados;
			funcEvtoProgramadoRegistroEditor.MostraRegistros += OnMostraRegistros;
			funcEvtoProgramadoRegistroEditor.RecuperaRegistros += OnRecuperaRegistros;
			funcEvtoProgramadoRegistroEditor.RegistrosGravados += OnRegistrosGravados;

			radarCommandList.Grid = wkGrid;
			radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
			radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
			radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
			radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);
			radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
			radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
			radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
			radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
			radarCommandList.SetCommand(exibirFiltroMenuItem, radarCommandList.FiltroCommand);
			radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
			radarCommandList.SetCommand(acaoLabel, radarCommandList.AlteracaoConsultaCommand);
			ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;
			radarToolBar.LocalizarToolBarButton.Visible = false;
			radarToolBar.ImprimirToolBarButton.Visible = false;
			radarToolBar.SobreToolBarButton.Visible = false;

			MostraLancamento(PorNEventos);
			RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
				filtroForm?.Dispose();
				components?.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Painéis

		private LancamentoEmpregadoPorCompetenciaUserControl PorCompetencia
		{
			get
			{
				if (porCompetenciaUserControl == null)
				{
					porCompetenciaUserControl = new LancamentoEmpregadoPorCompetenciaUserControl { Editor = funcEvtoProgramadoRegistroEditor };
					funcEvtoProgramadoRegistroEditor.LancamentoUserControl = porCompetenciaUserControl;
				}
				return porCompetenciaUserControl;
			}
		}

		private LancamentoEmpregadoPorNEventosUserControl PorNEventos => porNEventosUserControl ?? (porNEventosUserControl = new LancamentoEmpregadoPorNEventosUserControl { Editor = evtosProgramadosRegistroEditor });

		private LancamentoEventoPorNEmpregadosUserControl PorNEmpregados => porNEmpregadosUserControl ?? (porNEmpregadosUserControl = new LancamentoEventoPorNEmpregadosUserControl { Editor = evtosProgramadosRegistroEditor });

		private LancamentoEmpregadosColetivosUserControl Coletivos => coletivosUserControl ?? (coletivosUserControl = new LancamentoEmpregadosColetivosUserControl { Editor = evtosProgramadosRegistroEditor, SelecaoFuncionariosControl = selecaoFuncionariosControl });

		/// <summary>Shows the panel in place of the one shown, moving the form's validators to it.</summary>
		private void MostraLancamento(DataUserControl lancamento)
		{
			if (lancamento == lancamentoAtual)
				return;
			if (lancamentoAtual != null)
			{
				((dynamic) lancamentoAtual).RemoveFormValidator();
				lancamentoPanel.Controls.Remove(lancamentoAtual);
			}
			lancamentoPanel.Controls.Remove(selecaoFuncionariosControl);
			lancamentoAtual = lancamento;
			lancamento.Dock = DockStyle.Fill;
			lancamentoPanel.Controls.Add(lancamento);
			if (lancamento == coletivosUserControl)
			{
				lancamentoPanel.Controls.Add(selecaoFuncionariosControl);
				selecaoFuncionariosControl.Reload();
			}
			lancamento.SetFormValidator(formValidator);
		}

		/// <summary>The panel that edits an entry of that shape.</summary>
		private DataUserControl LancamentoDe(EvtosProgramados registro)
		{
			if (registro.IdUnicoEvento != 0 && registro.ValorUnicoReferencia + registro.ValorUnicoCalculo != 0 && registro.GetFuncionarios().Length > 1)
				return Coletivos;
			if (registro.IdUnicoFuncionario != 0)
				return PorNEventos;
			if (registro.IdUnicoEvento != 0)
				return PorNEmpregados;
			return PorNEventos;
		}

		private void Inclui(DataUserControl lancamento)
		{
			MostraLancamento(lancamento);
			LimpaCampos();
		}

		public override void LimpaCampos()
		{
			wkGrid.GridControl.ClearSelection();
			EditorAtual.OnInclusao();
		}

		private void editarIncluirPorCompetenciaMenuItem_Click(object sender, EventArgs e) => Inclui(PorCompetencia);

		private void editarIncluirPorNEventosMenuItem_Click(object sender, EventArgs e) => Inclui(PorNEventos);

		private void editarIncluirPorNEmpregadosMenuItem_Click(object sender, EventArgs e) => Inclui(PorNEmpregados);

		private void editarIncluirColetivosMenuItem_Click(object sender, EventArgs e) => Inclui(Coletivos);

		#endregion Painéis

		#region Editor

		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			var registro = e.Registros[0].Inicial as EvtosProgramados;
			if (sender == evtosProgramadosRegistroEditor && !evtosProgramadosRegistroEditor.EmInclusao && registro != null)
				MostraLancamento(LancamentoDe(registro));
			lancamentoAtual.OnMostraRegistros(e);
		}

		private void OnRecuperaRegistros(object sender, RegistroEventArgs e) => lancamentoAtual.OnRecuperaRegistros(e);

		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			if (sender == funcEvtoProgramadoRegistroEditor)
			{
				Busca();
				PorCompetencia.AtualizaEventosProgramadosCalculo();
				return;
			}
			wkGrid.Reload();
			EditorAtual.OnInclusao();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			if (!formValidator.IsValid)
				return;
			Cursor = Cursors.WaitCursor;
			try
			{
				EditorAtual.Recupera();
				EditorAtual.Grava();
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void cancelarButton_Click(object sender, EventArgs e) => LimpaCampos();

		#endregion Editor

		#region Competências e filtro

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			evtosProgramadosRegistroEditor.FiltroHelper = new FiltroHelper<EvtosProgramados>(GetType().Name, RadarInstance.EmpresaAtual);
			evtosProgramadosRegistroEditor.FiltroHelper.AdicionaCampo(x => x.CompetenciaInicial.ToString()).ComDescricao("Competência inicial").WKTextBox();
			evtosProgramadosRegistroEditor.FiltroHelper.AdicionaCampo(x => x.TipoFolha).ComDescricao("Tipo de folha").BaseEnumComboBox<TipoFolha>(false);
			evtosProgramadosRegistroEditor.FiltroHelper.AdicionaCampo(x => x.Observacao).ComDescricao("Observação").WKTextBox();
			filtroForm?.Dispose();
			filtroForm = null;

			var periodos = evtosProgramadosRegistroEditor.EvtosProgramadosBiz.LePeriodoMovimentacaoBloqueio();
			competenciaTreeView.SetPeriodo(new Competencia(periodos.InicioVisualizacao), new Competencia(periodos.TerminoVisualizacao));
			competenciaTreeView.Nodes[0].Expand();
			Busca();
			LimpaCampos();
		}

		/// <summary>Lists the visible period's entries (the tree's root).</summary>
		private void Busca()
		{
			evtosProgramadosRegistroEditor.Busca();
			evtosProgramadosRegistroEditor.FiltroHelper.SetDataSource(evtosProgramadosRegistroEditor.DataSource is System.Collections.IEnumerable lista ? lista.Cast<EvtosProgramados>() : new EvtosProgramados[0]);
			wkGrid.Reload();
		}

		/// <summary>Selects the month's node, which lists its entries.</summary>
		public void SelecionaNodoCompetencia(Competencia competencia)
		{
			foreach (TreeNode ano in competenciaTreeView.Nodes[0].Nodes)
				foreach (TreeNode mes in ano.Nodes)
					if ((Competencia) mes.Tag == competencia)
						competenciaTreeView.SelectedNode = mes;
		}

		private void competenciaTreeView_SelecionouElementoRaiz(object sender, TreeViewEventArgs e)
		{
			evtosProgramadosRegistroEditor.OnRootSelecionado(null);
			wkGrid.Reload();
		}

		private void competenciaTreeView_SelecionouAno(object sender, AnoSelecionadoEventArgs e)
		{
			evtosProgramadosRegistroEditor.Busca(new Competencia(1, e.Ano), new Competencia(12, e.Ano));
			wkGrid.Reload();
		}

		private void competenciaTreeView_SelecionouCompetencia(object sender, CompetenciaTreeViewEventArgs e)
		{
			// The month view shown follows the month chosen (or retyped in its box): its lines are that month's.
			if (lancamentoAtual == porCompetenciaUserControl && lancamentoAtual != null)
				porCompetenciaUserControl.CompetenciaAtual = e.Competencia;
			evtosProgramadosRegistroEditor.Busca(e.Competencia);
			wkGrid.Reload();
		}

		/// <summary>The filter window over the entries listed; OK lists what it keeps (nothing kept: the last search's).</summary>
		public override bool ExibeFiltro()
		{
			if (!RadarInstance.TemEmpresaAberta)
				return false;
			if (filtroForm == null)
				filtroForm = evtosProgramadosRegistroEditor.FiltroHelper.MontarForm("Filtro de rubricas programadas");
			if (filtroForm.ShowDialog(this) == DialogResult.OK)
			{
				evtosProgramadosRegistroEditor.OnRootSelecionado(evtosProgramadosRegistroEditor.FiltroHelper.FiltrarCampos().ToList());
				wkGrid.Reload();
			}
			return true;
		}

		#endregion Competências e filtro

		private void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
		{
			var registro = e.DataSource as EvtosProgramados;
			if (registro == null)
				return;
			if (e.Column == compInicialGridColumn)
				e.Style.Text = registro.CompetenciaInicial.ToString();
			else if (e.Column == compFinalGridColumn)
				e.Style.Text = registro.CompetenciaFinal.ToString();
			else if (e.Column == tipoFolhaGridColumn)
				e.Style.Text = registro.TipoFolha.GetDescricao();
			else if (e.Column == empregadoGridColumn)
			{
				var funcionario = registro.IdUnicoFuncionario == 0 ? null : evtosProgramadosRegistroEditor.LeFuncionario(registro.IdUnicoFuncionario);
				e.Style.Text = funcionario != null ? funcionario.Codigo + " - " + funcionario.Nome : "(vários)";
			}
			else if (e.Column == rubricaGridColumn)
			{
				var evento = registro.IdUnicoEvento == 0 ? null : evtosProgramadosRegistroEditor.LeEvento(registro.IdUnicoEvento);
				e.Style.Text = evento != null ? evento.Codigo + " - " + evento.Descricao : "(várias)";
			}
			else if (e.Column == origemGridColumn)
				e.Style.Text = registro.TipoOrigemRegistro.GetDescricao();
		}
	}
}
