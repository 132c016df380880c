/*
 * Drives a window that synchronizes time-clock devices (REPs) with the company's employee records.
 * The user ticks REPs in the top grid. SelecaoReps keeps their ids, and each toggle runs
 * ChangeSelection, which merges the employee selection, re-enables controls and reloads the event
 * log grid. The three tabs assign employees, send or receive data, and collect punches. Every long
 * device operation follows one pattern: a delegate to GerenciadorReps is started with BeginInvoke,
 * a ProgressBarForm is shown modally, the UI pumps messages until the call completes, and
 * EndInvoke gives back the result and any out values. Results are written through the editor's log
 * methods and failures are shown in OcorrenciaForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using WK;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Ponto.Biz;
using WK.Radar.Ponto.Biz.Exportacao;
using WK.Radar.Ponto.Biz.IntegRep;
using WK.Radar.Ponto.Biz.IntegRep.Digicon;
using WK.Radar.Ponto.Objetos;
using WK.Radar.Ponto.Objetos.REPs;
using WK.Radar.Ponto.Windows;
using WK.Radar.Windows;
using WK.Radar.Windows.Relatorio;
using WK.Windows;
using WK.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace PNRepSinc {
    public partial class MainForm : RadarMainForm {
        #region Campos

        /// <summary>
        /// Checkbox column set up in the designer with no mapping. It is first in the grid, and its
        /// check state is drawn from selecaoReps in wkGrid_LoadCellStyle.
        /// </summary>
        private WKGridColumn selecionadoColumn;
        /// <summary>
        /// Ids of the ticked REPs. It is the single source of selection for GetSelectedReps, the
        /// enable rules and every sync, collect and export action.
        /// </summary>
        private readonly SelecaoReps selecaoReps;
        /// <summary>
        /// Backing field for the GerenciadorReps property. It is null until first use and is
        /// replaced whenever a company is initialized.
        /// </summary>
        private GerenciadorReps gerenciadorReps;

        /// <summary>
        /// Full path of the module's .config file. AlterarConfiguracaoLog rewrites it and BuscaXml
        /// reads or creates it.
        /// </summary>
        private static string DIRETORIO_CONFIG = RadarInstalacao.GetDiretorioModulo(Modulo.Ponto) + "PNRepSinc.exe.config";

        #endregion

        #region Construtores

        /// <summary>
        /// The editor is assigned before InitializeComponent, and WKInitializeForm runs after it,
        /// because WKInitializeForm wires the editor to controls the designer creates. Grid event
        /// hooks are skipped in the designer.
        /// </summary>
        public MainForm() {
            base.Editor = new RepSincRegistroEditor();
            selecaoReps = new SelecaoReps();
            InitializeComponent();
            WKInitializeForm();
            if(!DesignMode) {
                wkGrid.GridControl.CheckBoxClick += OnMostraRegistros;
                wkGrid.GridControl.KeyDown += grid_KeyDown;
            }
        }

        #endregion

        #region Métodos
        #region Private Methods

        /// <summary>
        /// Created lazily for the current company on first access. OnInicializouEmpresa later
        /// replaces it with a manager for the newly opened company.
        /// </summary>
        internal GerenciadorReps GerenciadorReps { 
            get { return gerenciadorReps ?? (gerenciadorReps = new GerenciadorReps(RadarInstance.EmpresaAtual)); } 
        }

        /// <summary>
        /// When the program is started with the COL argument, the form opens on the Coleta tab
        /// instead of the Empregados tab.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e) {
            if (RadarWinApp.TemArgumento("COL")) {
                wkTabControl.SelectTab(coletaTabPage);
            }
        }

        public override Boolean PossuiPermissao() {
            return RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.Ponto, TipoPermissaoPonto.RepsPonto));
        }

        /// <summary>
        /// Typed view of the base class editor. The cast holds because the constructor always
        /// assigns a RepSincRegistroEditor.
        /// </summary>
        internal RepSincRegistroEditor Editor { get { return (RepSincRegistroEditor)base.Editor; } }

        /// <summary>
        /// Binds the generic Radar menu and toolbar commands to this form's menu items and hides
        /// the toolbar buttons this screen does not use. It also subscribes to company
        /// initialization, so a new company resets the screen.
        /// </summary>
        private void WKInitializeForm() {
            Editor.StatusBar = radarStatusBar;
            wkGrid.Editor = Editor;
            Editor.RecuperaRegistros += OnRecuperaRegistros;
            radarCommandList.Grid = wkGrid;
            radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
            radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
            radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
            radarCommandList.SetCommand(exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand);
            radarCommandList.SetCommand(ajudaSobreMenuItem, radarCommandList.SobreCommand);
            radarCommandList.SetCommand(ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand);
            radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand);
            radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand);
            radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
            ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;
            radarToolBar.SobreToolBarButton.Visible = false;
            radarToolBar.LocalizarToolBarButton.Visible = false;
            radarToolBar.ImprimirToolBarButton.Visible = false;
            radarToolBar.AcoesSeparatorToolBarButton.Visible = false;
            radarToolBar.EmpresaSeparatorToolBarButton.Visible = false;
            radarToolBar.IncluirToolBarButton.Visible = false;
            radarToolBar.LimparToolBarButton.Visible = false;
            radarToolBar.FiltroToolBarButton.Visible = false;
            radarToolBar.ExcluirToolBarButton.Visible = false;
            radarToolBar.AlterarToolBarButton.Visible = false;
            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
        }

        /// <summary>
        /// A newly opened company clears the REP and employee selection first, then swaps in a
        /// manager bound to that company, then unticks all sync options.
        /// </summary>
        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e) {
            Inclusao();
            gerenciadorReps = new GerenciadorReps(e.Empresa);
            LimpaChecks();
        }

        private void LimpaChecks() {
            enviarFuncionariosCheckBox.Checked = false;
            horaAtualCheckBox.Checked = false;
            dadosEmpregadorCheckBox.Checked = false;
            enviarBioCartoesCheckBox.Checked = false;
            receberBioCartoesCheckBox.Checked = false;
        }

        /// <summary>
        /// Handles a click on the selection checkbox. Grid rows are one ahead of list indices, so
        /// row 1 maps to item 0 of the editor's data source. Without a list data source nothing
        /// happens.
        /// </summary>
        private void OnMostraRegistros(Object sender, GridCellClickEventArgs e) {
            var lista = Editor.DataSource as System.Collections.IList;
            if (lista == null) {
                return;
            }
            var rep = (Rep) lista[e.RowIndex - 1];
            ChangeSelection(rep.Id);
        }

		/// <summary>
		/// REP types for which the collection period is ignored. The period picker stays disabled
		/// while every selected REP is one of these.
		/// </summary>
		static readonly TipoIntegracaoRep[] REPS_DESABILITAR_PERIODO = new [] {
			TipoIntegracaoRep.Digicon,
			TipoIntegracaoRep.Clock,
			TipoIntegracaoRep.Control_ID,
			TipoIntegracaoRep.PrismaSuperFacil,
			TipoIntegracaoRep.Major,
			TipoIntegracaoRep.Henry_PA,
			TipoIntegracaoRep.EntradaAFD
		};

        /// <summary>
        /// Enabled only if at least one selected REP is outside the list above. With no REP
        /// selected Any returns false, so the picker is disabled.
        /// </summary>
        private void HabilitarPeriodo() {
            selecaoPeriodoUserControl.Enabled = GetSelectedReps().Any(x => !REPS_DESABILITAR_PERIODO.Contains(x.TipoIntegracao));
        }

		/// <summary>
		/// REP types that can send cards and biometrics back to the system. RepHabilitaReceberBio
		/// requires every selected REP to be in this list.
		/// </summary>
		static readonly TipoIntegracaoRep[] REPS_HABILITAR_RECEBER_BIO = new [] {
			TipoIntegracaoRep.Digicon,
			TipoIntegracaoRep.Clock,
			TipoIntegracaoRep.Rep670,
			TipoIntegracaoRep.Rep670SSLocal,
			TipoIntegracaoRep.Henry,
			TipoIntegracaoRep.Major,
			TipoIntegracaoRep.Rep670_PA,
			TipoIntegracaoRep.Rep670SSLocal_PA,
			TipoIntegracaoRep.Telematica,
			TipoIntegracaoRep.Henry_PA,
			TipoIntegracaoRep.Digicon_W2,
			TipoIntegracaoRep.EntradaAFD
		};

        /// <summary>
        /// Receiving and sending biometrics are mutually exclusive. Receive is enabled only when
        /// every selected REP supports it and Send is unticked. Otherwise it is both disabled and
        /// unticked, so a hidden tick cannot survive a selection change.
        /// </summary>
        private void HabilitarReceberBioCartoes() {
            if (RepHabilitaReceberBio() && !enviarBioCartoesCheckBox.Checked) {
                receberBioCartoesCheckBox.Enabled = true;
            } else {
                receberBioCartoesCheckBox.Enabled = false;
                receberBioCartoesCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// All returns true on an empty sequence, so with no REP selected this reports true.
        /// </summary>
        private bool RepHabilitaReceberBio() {
            return GetSelectedReps().All(rep => REPS_HABILITAR_RECEBER_BIO.Contains(rep.TipoIntegracao));
        }

		/// <summary>
		/// REP types that accept cards and biometrics from the system. RepHabilitaEnviarBio checks
		/// every selected REP against this list.
		/// </summary>
		static readonly TipoIntegracaoRep[] REPS_HABILITAR_ENVIAR_BIO = new [] {
			TipoIntegracaoRep.Digicon,
			TipoIntegracaoRep.Rep670,
			TipoIntegracaoRep.Henry,
			TipoIntegracaoRep.Major,
			TipoIntegracaoRep.Rep670_PA,
			TipoIntegracaoRep.Rep670SSLocal_PA,
			TipoIntegracaoRep.Telematica,
			TipoIntegracaoRep.Henry_PA,
			TipoIntegracaoRep.Digicon_W2,
			TipoIntegracaoRep.Rep670SSLocal,
			TipoIntegracaoRep.EntradaAFD
		};

        /// <summary>
        /// Like RepHabilitaReceberBio, an empty selection yields true.
        /// </summary>
        private bool RepHabilitaEnviarBio() {
            return GetSelectedReps().All(rep => REPS_HABILITAR_ENVIAR_BIO.Contains(rep.TipoIntegracao));
        }

        /// <summary>
        /// Mirror of HabilitarReceberBioCartoes. ChangeSelection calls that method first, so if
        /// Receive was just unticked there, Send can be enabled here in the same pass.
        /// </summary>
        private void HabilitarEnviarBioCartoes() {
            if (RepHabilitaEnviarBio() && !receberBioCartoesCheckBox.Checked) {
                enviarBioCartoesCheckBox.Enabled = true;
            } else {
                enviarBioCartoesCheckBox.Enabled = false;
                enviarBioCartoesCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Status can be read from exactly one REP at a time, and not from a Control_ID REP.
        /// </summary>
        private void HabilitarImportacaoStatus() {
            statusButton.Enabled = ApenasUmRepSelecionado() && GetSelectedReps().Any(x => x.TipoIntegracao != TipoIntegracaoRep.Control_ID);
        }

        /// <summary>
        /// Toggles one REP and then recomputes everything that depends on the selection, in this
        /// order: grid repaint, union of the selected REPs' employees, control enablement, and the
        /// log grid filtered to the selected REPs. The receive-bio check runs before the send-bio
        /// check on purpose; see HabilitarEnviarBioCartoes.
        /// </summary>
        private void ChangeSelection(ushort repId) {
            wkGrid.GridControl.BeginUpdate();
            selecaoReps.ChangeSelection(repId);
            wkGrid.GridControl.EndUpdate();
            selecaoFuncionariosControl.BeginUpdate();
            // Replaces the employee selection with the union over all selected REPs. Unticking a
            // REP therefore drops its employees unless another selected REP also holds them.
            selecaoFuncionariosControl.Selecionados = MergeListaFuncionarios().ToArray();
            selecaoFuncionariosControl.EndUpdate();
            HabilitarPeriodo();
            HabilitarImportacaoStatus();
            HabilitarImportacaoFuncionarios();
            HabilitarReceberBioCartoes();
            HabilitarEnviarBioCartoes();
            AtualizaGridLogs(Editor.LogBiz.Busca(GetSelectedReps().ToArray()));
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so First is evaluated only when exactly one REP is
        /// selected. Clock REPs cannot be imported from.
        /// </summary>
        private void HabilitarImportacaoFuncionarios() {
            receberFuncsButton.Enabled = ApenasUmRepSelecionado() && GetSelectedReps().First().TipoIntegracao != TipoIntegracaoRep.Clock;
        }

        private bool ApenasUmRepSelecionado() {
            return selecaoReps.Count == 1;
        }

        /// <summary>
        /// Walks the editor's list in grid order and yields the REPs whose ids are ticked. It is
        /// lazy, so each enumeration reflects the current selection. A non-list data source yields
        /// nothing.
        /// </summary>
        private IEnumerable<Rep> GetSelectedReps() {
            var lista = Editor.DataSource as System.Collections.IList;
            if (lista == null) {
                yield break;
            }
            foreach (Rep rep in lista) {
                if (selecaoReps.IsSelected(rep.Id)) {
                    yield return rep;
                }
            }    
        }

        /// <summary>
        /// Union removes duplicates. For example, REPs holding {1,2} and {2,3} give {1,2,3}. No
        /// selection gives an empty list.
        /// </summary>
        private IEnumerable<UInt32> MergeListaFuncionarios() {
            var idsFuncionarios = new List<UInt32>(); 
            foreach(var rep in GetSelectedReps()) {
                idsFuncionarios = idsFuncionarios.Union(rep.IdsFuncionarios).ToList();
            }
            return idsFuncionarios;
        }

        /// <summary>
        /// Handler for the editor's RecuperaRegistros event. It copies the employees ticked on
        /// screen into every selected REP, so each of them ends up with the same employee list.
        /// </summary>
        private void OnRecuperaRegistros(object sender, RegistroEventArgs e) {
            foreach (Rep rep in GetSelectedReps()) {
                rep.IdsFuncionarios = selecaoFuncionariosControl.Selecionados;
            }
        }

        /// <summary>
        /// The manufacture-number column has no mapping name, so its text comes from the formatted
        /// property. The selection column becomes a checkbox whose value is "1" or "0", taken from
        /// selecaoReps.
        /// </summary>
        private void wkGrid_LoadCellStyle(System.Object sender, LoadCellStyleEventArgs e) {
            var rep = (Rep)e.DataSource;
            if (rep == null) {
                return;
            }            
            if (e.Column.Equals(numeroFabricacaoGridColumn)) {
                e.Style.Text = rep.NumeroFabricacaoFormatado;
            }
            if (e.Column.Equals(selecionadoColumn)) {
                e.Style.CellType = "CheckBox";
                e.Style.CellValue = selecaoReps.IsSelected(rep.Id) ? "1" : "0";
            }
        }

        /// <summary>
        /// Saves the employee assignment. Employees left unticked will be removed from the device
        /// at the next sync, so the user must confirm first.
        /// </summary>
        private void okButton_Click(System.Object sender, System.EventArgs e) {
			if (MessageBox("Todos os " + Funcionario.DescricaoTelaPlural + " não selecionados serão excluídos do REP na próxima sincronização. Deseja continuar?", MessageBoxIcon.Question, MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes) {
                return;
            }
            Cursor = Cursors.WaitCursor;
            try {
                // The previously stored REP is read before Grava overwrites it, so
                // GravaLogEmpregados can compare old and new employee lists.
                Editor.Recupera();
            	foreach (var rep in GetSelectedReps()) {
            		var repAtualizado = rep;
            		var repAntigo = Editor.RepBiz.Le(repAtualizado.Id);
            		Editor.RepBiz.Grava(ref repAtualizado);
            		Editor.GravaLogEmpregados(repAntigo, repAtualizado);
            	}
                // After saving, the screen returns to its empty state with no REP or employee
                // selected.
                Inclusao();
            }
            finally {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Resets the selection state without reloading the REP list. It clears the ticked ids and
        /// employees, repaints the grid so the checkboxes clear, and disables Status.
        /// </summary>
        private void Inclusao() {
            selecaoReps.Selecionados.Clear();
            selecaoFuncionariosControl.Selecionados = new uint[0];
            wkGrid.Refresh();
            HabilitarImportacaoStatus();
            Editor.OnInclusao();
        }

        /// <summary>
        /// The space bar toggles every highlighted row the same way a checkbox click does. After
        /// each refresh the row is added back to the grid selection, so the highlight stays on it.
        /// </summary>
        void grid_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Space) {
                //aqui entrou pela barra de espaço, devese recuperar o REP e deixa-lo selecionado
                wkGrid.GridControl.BeginUpdate();
                foreach (int selectedRow in wkGrid.GetSelectedRows()) {
                    var rep = (Rep)((System.Collections.IList)Editor.DataSource)[selectedRow - 1];
                    ChangeSelection(rep.Id);
                    wkGrid.Refresh();
                    wkGrid.Selections.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(selectedRow));
                }
                wkGrid.GridControl.EndUpdate();
            }
        }

        /// <summary>
        /// Closes the whole application, not just this form.
        /// </summary>
        private void cancelarButton_Click(System.Object sender, System.EventArgs e) {
            Application.Exit();
        }

        /// <summary>
        /// Collects punches from the selected REPs. When the period picker is enabled its range is
        /// used. Otherwise both dates stay at DateTime.MinValue.
        /// </summary>
        private void coletaButton_Click(System.Object sender, System.EventArgs e) {
            if (selecaoReps.Count == 0) {
                MessageBox("Pelo menos um REP deve ser selecionado.");
                return;
            }

            var periodoValido = DateTime.MinValue;
            var periodoFinal = DateTime.MinValue;
            if (selecaoPeriodoUserControl.Enabled) {
                if (!selecaoPeriodoUserControl.ControleValido) {
                    return;
                }
                var periodo = selecaoPeriodoUserControl.GetPeriodo();
                periodoValido = periodo[0];
                periodoFinal = periodo[1];
                // Extends the end date to its last millisecond. For example, 31/03 00:00 becomes
                // 31/03 23:59:59.999, so punches made on the final day are included.
                periodoFinal = periodoFinal.AddDays(1).AddMilliseconds(-1);
            }


            List<ResultadoImportacaoAfd> resultados;
            List<LogRep> logs;

            using (var progressoForm = new ProgressBarForm()) {
                var parametros = new ParametrosColetaMarcacoes();
                parametros.Reps = GetSelectedReps().ToList();
                parametros.ProgressBarHandler = progressoForm.GetRemoteEventHandler();
                parametros.DataInicio = periodoValido;
                parametros.DataFim = periodoFinal;
                // Blocks until the collection finishes. The progress form is disposed when the
                // using block ends.
                resultados = ImportaMarcacoesAsync(progressoForm, parametros, out logs);
            }
            // The collection log is written before the occurrences are shown, so failed
            // collections are logged too.
            Editor.GravaLogColeta(GetSelectedReps(), periodoValido, periodoFinal, resultados);

            var resultadoFinal = ConcatenaResultados(resultados);
            // New device events are merged with the stored logs and deduplicated before saving.
            var logsAgrupados = AjustaLogsParaGravacao(logs);
		    GravarLogs(logsAgrupados);

            AtualizaGridLogs(Editor.LogBiz.Busca(GetSelectedReps().ToArray()));

            // Occurrences are shown even when some punches were imported. The success message
            // appears only if at least one REP imported something.
            if (resultadoFinal.Ocorrencias.Count > 0) {
                ShowOcorrencias(resultadoFinal.Ocorrencias);
            }

            if (!resultadoFinal.OcorreuImportacao) {
                return;
            }

            var mensagem = string.Format("Coleta concluída com sucesso.\nMarcações importadas: {0}\nMarcações importadas anteriormente: {1}", resultadoFinal.QtdMarcacoesImportadas, resultadoFinal.QtdMarcacoesIgnoradas);

            MessageBox(mensagem, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Sums the per-REP results and ORs the imported flag. For example, REP A with 10 imported
        /// and 2 ignored plus REP B with 5 and 0 gives 15 imported and 2 ignored.
        /// </summary>
        private ResultadoImportacaoAfd ConcatenaResultados(List<ResultadoImportacaoAfd> resultados) {
            var resultadoFinal = new ResultadoImportacaoAfd();
            foreach (var resultado in resultados) {
                resultadoFinal.QtdMarcacoesImportadas += resultado.QtdMarcacoesImportadas;
                resultadoFinal.QtdMarcacoesIgnoradas += resultado.QtdMarcacoesIgnoradas;
                resultadoFinal.Ocorrencias.AddRange(resultado.Ocorrencias);
                resultadoFinal.OcorreuImportacao |= resultado.OcorreuImportacao;
            }
            return resultadoFinal;
        }

        /// <summary>
        /// Merges all LogRep entries with the same IdRep into one, joining their event and employee
        /// lists. The groups follow the order in which each IdRep first appears.
        /// </summary>
        private static IEnumerable<LogRep> OrdenaLogs(IEnumerable<LogRep> log) {
            return
                log.GroupBy(x => x.IdRep).Select(
                    rep =>
                    new LogRep(rep.Key, rep.SelectMany(x => x.EventosRep).ToList(),
                               rep.SelectMany(x => x.Funcionarios).ToList()));
        }

        /// <summary>
        /// The new logs are grouped, then concatenated with every stored log and grouped again,
        /// giving one entry per REP. Duplicate events are then removed with EventoRepComparer.
        /// Employee lists are only concatenated, not deduplicated.
        /// </summary>
        private IList<LogRep> AjustaLogsParaGravacao(IEnumerable<LogRep> log) {

            var recentes = OrdenaLogs(log).ToList();
            var antigos = Editor.LogBiz.LeTodos().ToList();
            var novos = OrdenaLogs(recentes.Concat(antigos)).ToList();

            var eventoComparer = new EventoRepComparer();
            foreach (var logRep in novos) {
                logRep.EventosRep = logRep.EventosRep.Distinct(eventoComparer).ToList();
            }
            return novos;
        }


        /// <summary>
        /// Writes one record per REP, as produced by AjustaLogsParaGravacao.
        /// </summary>
        private void GravarLogs(IEnumerable<LogRep> logs) {
            foreach (var log in logs) {
                Editor.LogBiz.Grava(log);
            }
        }
        
        /// <summary>
        /// Rebinds the log grid to a flattened event list. BeginUpdate and EndUpdate keep the
        /// reload and refresh from repainting in between.
        /// </summary>
        private void AtualizaGridLogs(IEnumerable<LogRep> logs) {
            logGrid.GridControl.BeginUpdate();
            logGrid.GridControl.DataSource = AjustaLogsParaVisualizacao(logs);
            logGrid.Reload();
            logGrid.Refresh();
            logGrid.GridControl.EndUpdate();
        }

        /// <summary>
        /// Flattens the logs to one row per event, each tagged with its REP id so
        /// logGrid_LoadCellStyle can look up the REP.
        /// </summary>
        private IEnumerable<LogRepVisualizacao> AjustaLogsParaVisualizacao(IEnumerable<LogRep> logs) {
            IList<LogRepVisualizacao> eventos = new List<LogRepVisualizacao>();
            foreach (var log in logs) {
                foreach (var eventoRep in log.EventosRep) {
                    eventos.Add(new LogRepVisualizacao(log.IdRep, eventoRep));
                }
            }
            return eventos;
        }

        /// <summary>
        /// Delegate matching GerenciadorReps.ColetaMarcacoes. It exists so the call can be started
        /// with BeginInvoke.
        /// </summary>
        private delegate List<ResultadoImportacaoAfd> ColetaMarcacoesEventHandler(AbreEmpresaResult empresa, ParametrosColetaMarcacoes parametros, out List<LogRep> log);
        
        /// <summary>
        /// The collection runs on a worker thread while the progress form is shown modally. After
        /// the form closes, messages are pumped until the call completes. For async delegates, out
        /// arguments are only filled by EndInvoke, so the logs passed to BeginInvoke stay empty and
        /// the real logs come back through EndInvoke.
        /// </summary>
        private List<ResultadoImportacaoAfd> ImportaMarcacoesAsync(ProgressBarForm progressoForm, ParametrosColetaMarcacoes parametros, out List<LogRep> logs) {
            logs = new List<LogRep>();
            // The using statement disposes the manager returned by the property when the block
            // ends.
            using (GerenciadorReps) {
                ColetaMarcacoesEventHandler eventHandler = GerenciadorReps.ColetaMarcacoes;
                try {
                    Cursor = Cursors.WaitCursor;
                    var asyncResult = eventHandler.BeginInvoke(RadarInstance.EmpresaAtual, parametros, out logs, null, null);
                    progressoForm.ShowDialog(this);
                    while (!asyncResult.IsCompleted) {
                        Application.DoEvents();
                    }
                    return eventHandler.EndInvoke(out logs, asyncResult);
                } finally {
                    Cursor = Cursors.Default;                    
                }
            }
        }

        /// <summary>
        /// Runs exactly one of three paths, checked in this order: receive biometrics, send
        /// biometrics, or a plain sync of the ticked employer, time and employee options. The
        /// checkbox handlers keep the two biometric options from both being ticked.
        /// </summary>
        private void sincronizarButton_Click(object sender, EventArgs e) {
			if (selecaoReps.Count == 0) {
				MessageBox("Pelo menos um REP deve ser selecionado.");
				return;
			}
            if (!TemOpcaoSincronizacaoSelecionada()) {
                MessageBox("Pelo menos uma opção de sincronização deve ser marcada.");
                return;
            }

            if (receberBioCartoesCheckBox.Checked) {
				OcorrenciaCollection ocorrencias;
				// Reads biometrics from the devices, saves them onto the matching employees, and
				// logs the reception, all before any occurrences are shown.
				var funcionariosComBiometria = GetFuncionariosComBiometria(out ocorrencias);
				GravaFuncionariosComBiometria(funcionariosComBiometria);
				Editor.GravaLogReceberBiometrias(GetSelectedReps(), funcionariosComBiometria);
                if (ocorrencias.Count > 0) {
                    ShowOcorrencias(ocorrencias);
                } else {
                    MessageBox("REPs sincronizados com sucesso.", MessageBoxIcon.Asterisk);
                }
            } else if (enviarBioCartoesCheckBox.Checked) {
                ExecutaSincronizacao(EnviaBiometriasECartoes);
            } else {
                ExecutaSincronizacao(FazSincronizacaoReps);
            }
            DialogResult = DialogResult.OK;
		}

        /// <summary>
        /// Runs the chosen sync, logs it with the option labels ticked on screen, and then shows
        /// either the occurrences or a success message.
        /// </summary>
        private void ExecutaSincronizacao(Func<ResultadoSincronizacao> sincronizacao) {
            var resultado = sincronizacao();
            Editor.GravaLogSincronizacao(GetSelectedReps(), resultado, GetTextoOpcoes());
            if (resultado.Ocorrencias.Count > 0) {
                ShowOcorrencias(resultado.Ocorrencias);
            } else {
                MessageBox("REPs sincronizados com sucesso.", MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Readable labels for the sync log, in the same order as the checkboxes. The receive-bio
        /// option is absent because that path logs through GravaLogReceberBiometrias.
        /// </summary>
        private string[] GetTextoOpcoes() {
            var opcoes = new List<string>();
            if (dadosEmpregadorCheckBox.Checked) {
                opcoes.Add("Dados do Empregador");
            }
            if (horaAtualCheckBox.Checked) {
                opcoes.Add("Hora Atual");
            }
            if (enviarFuncionariosCheckBox.Checked) {
                opcoes.Add("Enviar Empregados");
            }
            if (enviarBioCartoesCheckBox.Checked) {
                opcoes.Add("Enviar Cartões e Biometrias");
            }
            return opcoes.ToArray();
        }

        /// <summary>
        /// True if any flag option is ticked or either biometric option is ticked.
        /// </summary>
        private bool TemOpcaoSincronizacaoSelecionada() {
            return GetOpcoesSincronizacao() != 0 || receberBioCartoesCheckBox.Checked || enviarBioCartoesCheckBox.Checked;
        }

        /// <summary>
        /// Plain sync, limited to the flags from GetOpcoesSincronizacao and applied to the selected
        /// REPs.
        /// </summary>
        private ResultadoSincronizacao FazSincronizacaoReps() {
            using (ProgressBarForm progress = new ProgressBarForm()) {
                ParametrosSincronizacao parametros = new ParametrosSincronizacao();
                parametros.OpcoesSincronizacao = GetOpcoesSincronizacao();
                parametros.Reps = GetSelectedReps().ToList();
                parametros.ProgressBarHandler = progress.GetRemoteEventHandler();
                return this.SincronizarAsync(progress, parametros);
            }
        }

        private ResultadoSincronizacao EnviaBiometriasECartoes() {
            // Loads the employees in the merged selection of the selected REPs and wraps each one
            // for the device.
            var funcs = Editor.FuncionarioBiz.Busca(new FuncionarioFiltro(MergeListaFuncionarios().ToArray()), false, false);
            using (ProgressBarForm progress = new ProgressBarForm()) {
                var parametros = new ParametrosSincronizacaoBiometrias {
                    ProgressBarHandler = progress.GetRemoteEventHandler(),
                    Reps = GetSelectedReps().ToList(),
                    Funcionarios = funcs.Select(func => new FuncionarioRep(func))
                };
            return EnviarBiometriasECartoesAsync (progress, parametros);
            }
        }

        /// <summary>
        /// Builds the same parameters as EnviaBiometriasECartoes, but asks the devices for
        /// biometrics instead. Problems are returned through the out ocorrencias.
        /// </summary>
        private IEnumerable<FuncionarioRep> GetFuncionariosComBiometria(out OcorrenciaCollection ocorrencias) {
            var funcs = Editor.FuncionarioBiz.Busca(new FuncionarioFiltro(MergeListaFuncionarios().ToArray()), false, false);
            using (ProgressBarForm progress = new ProgressBarForm()) {
                var parametros = new ParametrosSincronizacaoBiometrias {
                    ProgressBarHandler = progress.GetRemoteEventHandler(),
                    Reps = GetSelectedReps().ToList(),
                    Funcionarios = funcs.Select(func => new FuncionarioRep(func))
                };

                return 
                    ReceberBiometriasAsync (progress, parametros, out ocorrencias);
            }
        }

        /// <summary>
        /// Same background-call pattern as ImportaMarcacoesAsync. The lambda captures parametros,
        /// so the delegate needs no arguments.
        /// </summary>
        private ResultadoSincronizacao EnviarBiometriasECartoesAsync(ProgressBarForm progressBarForm, ParametrosSincronizacaoBiometrias parametros) {
            using (GerenciadorReps) {
                Func<ResultadoSincronizacao> eventHandler = () => GerenciadorReps.EnviaCartaoEBiometria(parametros);
                try {
                    Cursor = Cursors.WaitCursor;
                    var asyncResult = eventHandler.BeginInvoke(null, null);
                    progressBarForm.ShowDialog(this);
                    while (!asyncResult.IsCompleted) {
                        Application.DoEvents();
                    }
                    return eventHandler.EndInvoke(asyncResult);
                }
                finally {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// EndInvoke delivers the occurrences. The value passed to BeginInvoke is not written back.
        /// </summary>
        private IEnumerable<FuncionarioRep> ReceberBiometriasAsync(ProgressBarForm progressBarForm, ParametrosSincronizacaoBiometrias parametros, out OcorrenciaCollection ocorrencias) {
            using (GerenciadorReps) {
                ReceberBiometriasEventHandler eventHandler = GerenciadorReps.GetBiometrias;
                try {
                    Cursor = Cursors.WaitCursor;
                    var asyncResult = eventHandler.BeginInvoke(parametros, out ocorrencias, null, null);
                    progressBarForm.ShowDialog(this);
                    while (!asyncResult.IsCompleted) {
                        Application.DoEvents();
                    }
                    return eventHandler.EndInvoke(out ocorrencias, asyncResult);
                }
                finally {
                    Cursor = Cursors.Default;
                }
            }
        }
        

        /// <summary>
        /// Only employees in the current merged selection can be updated. Devices may return
        /// others, and those are skipped. The data changed is the Ponto information of the
        /// employee's first history entry. Biometrics are replaced only when the device returned at
        /// least one. References are replaced only when they differ. The employee is saved only if
        /// one of those changed.
        /// </summary>
        public void GravaFuncionariosComBiometria(IEnumerable<FuncionarioRep> funcionariosComBiometria) {
            var existentes = Editor.FuncionarioBiz.Busca(new FuncionarioFiltro(MergeListaFuncionarios().ToArray()), false, false)
                .ToDictionary(func => (uint) func.Id);
            
            foreach (var funcComBio in funcionariosComBiometria) {
                var existente = false;
                Funcionario func;
                if (existentes.TryGetValue(funcComBio.Id, out func)) {
                    var info = (FuncionarioPontoInformacaoAdicional)func.GetHistorico(func.InicioHistorico).GetInformacaoAdicional(Modulo.Ponto);
                    if (funcComBio.InfoBiometrias != null && funcComBio.InfoBiometrias.Any()) {
                        info.InfoBiometrias = funcComBio.InfoBiometrias;
                        existente = true;
                    }
                    if (!funcComBio.InfoReferenciasIguais(info.InfoReferencias)) {
                        info.InfoReferencias = funcComBio.InfoReferencias;
                        existente = true;
                    }
                    if (existente) {
                        Editor.FuncionarioBiz.Grava(ref func);
                    }
                }
            }
        }

        /// <summary>
        /// Delegate for GerenciadorReps.Sincronizar, used with BeginInvoke in SincronizarAsync.
        /// </summary>
        private delegate ResultadoSincronizacao SincronizarEventHandler(ParametrosSincronizacao parametros);
        /// <summary>
        /// Delegate for GerenciadorReps.GetBiometrias. Its out parameter is filled only by
        /// EndInvoke.
        /// </summary>
        private delegate IEnumerable<FuncionarioRep> ReceberBiometriasEventHandler(ParametrosSincronizacaoBiometrias parametros, out OcorrenciaCollection ocorrencias);

        /// <summary>
        /// Same background-call pattern as ImportaMarcacoesAsync, applied to the plain sync.
        /// </summary>
        private ResultadoSincronizacao SincronizarAsync(ProgressBarForm progressBarForm, ParametrosSincronizacao parametros) {
            using (GerenciadorReps) {
                SincronizarEventHandler eventHandler = GerenciadorReps.Sincronizar;
                try {
                    Cursor = Cursors.WaitCursor;
                    var asyncResult = eventHandler.BeginInvoke(parametros, null, null);
                    progressBarForm.ShowDialog(this);
                    while (!asyncResult.IsCompleted) {
                        Application.DoEvents();
                    }
                    return eventHandler.EndInvoke(asyncResult);
                }
                finally {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Combines the ticked options as flags. For example, employer and time ticked gives
        /// Empregador | Hora. Nothing ticked gives 0, which TemOpcaoSincronizacaoSelecionada treats
        /// as no plain option.
        /// </summary>
        private OpcoesSincronizacao GetOpcoesSincronizacao() {
            OpcoesSincronizacao opcoes = 0;
            if (dadosEmpregadorCheckBox.Checked) {
                opcoes |= OpcoesSincronizacao.Empregador;
            }
            if (horaAtualCheckBox.Checked) {
                opcoes |= OpcoesSincronizacao.Hora;
            }
            if (enviarFuncionariosCheckBox.Checked) {
                opcoes |= OpcoesSincronizacao.Funcionarios;
            }
            return opcoes;
        }

        /// <summary>
        /// Replaces the on-screen employee selection with the employees stored in the REP. The
        /// button is enabled only when exactly one non-Clock REP is selected. The selection changes
        /// only if no occurrence was reported. Nothing is saved until OK is pressed.
        /// </summary>
        private void receberFuncsButton_Click(object sender, EventArgs e) {
			if (MessageBox("Esta opção subistituirá os " + Funcionario.DescricaoTelaPlural + " selecionados pelos " + Funcionario.DescricaoTelaPlural + " do REP. " + Environment.NewLine + "Deseja continuar?" , MessageBoxIcon.Asterisk, MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes) {
                return;
            }
            ICollection<FuncionarioRep> funcionarios;
            var result = GetFuncionarios(out funcionarios);
			if (result.Ocorrencias.Count == 0) {
				selecaoFuncionariosControl.Selecionados = GerenciadorReps.GetIDsFuncionarios(funcionarios);
				MessageBox(Funcionario.DescricaoTelaPluralUpper + " importados com sucesso.", MessageBoxIcon.Asterisk);
            } else {
                ShowOcorrencias(result.Ocorrencias);
            }
        }

        private ResultadoSincronizacao GetFuncionarios(out ICollection<FuncionarioRep> funcionarios) {
            using (ProgressBarForm progress = new ProgressBarForm()) {
                var parametros = new ParametrosSincronizacao {
                    Reps = GetSelectedReps().ToList(),
                    ProgressBarHandler = progress.GetRemoteEventHandler()
                };
                return ReceberFuncionariosAsync(progress, parametros, out funcionarios);
            }
        }

        /// <summary>
        /// Delegate for GerenciadorReps.GetFuncionariosRep. The device's employees arrive through
        /// the out parameter at EndInvoke.
        /// </summary>
        private delegate ResultadoSincronizacao ReceberFuncionariosEventHandler(ParametrosSincronizacao rep, out ICollection<FuncionarioRep> idsFuncs);

        /// <summary>
        /// Same background-call pattern, but it calls through the property without a using block.
        /// </summary>
        private ResultadoSincronizacao ReceberFuncionariosAsync(ProgressBarForm progressBarForm, ParametrosSincronizacao parametros, out ICollection<FuncionarioRep> funcsRep) {
            ReceberFuncionariosEventHandler eventHandler = GerenciadorReps.GetFuncionariosRep;
            Cursor = Cursors.WaitCursor;
            try {
                var asyncResult = eventHandler.BeginInvoke(parametros, out funcsRep, null, null);
                progressBarForm.ShowDialog(this);
                while (!asyncResult.IsCompleted) {
                    Application.DoEvents();
                }
                return eventHandler.EndInvoke(out funcsRep, asyncResult);
            }
            finally {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads the status of the single selected REP, which is the one the enable rule allows. It
        /// then shows a type-specific viewer, or the occurrence when the read failed.
        /// </summary>
        private void statusButton_Click(object sender, EventArgs e) {
            StatusRep statusRep;
            using (ProgressBarForm progressoForm = new ProgressBarForm()) {
                var parametros = new ParametrosBuscaStatus();
                parametros.Rep = GetSelectedReps().First();
                parametros.ProgressBarHandler = progressoForm.GetRemoteEventHandler();
                statusRep = GetStatusRepAsync(progressoForm, parametros);
            }
            if (statusRep.Ocorrencia == null) {
                using (VisualizaStatusRepForm f = new VisualizaStatusRepForm(GetStatusRepUserControl(statusRep))) {
                    f.ShowDialog();
                }
            } else {
                ShowOcorrencias(new OcorrenciaCollection(new[] { statusRep.Ocorrencia }));
            }
        }

        /// <summary>
        /// Delegate for GerenciadorReps.BuscaStatusReps.
        /// </summary>
        private delegate StatusRep StatusEventHandler(ParametrosBuscaStatus parametros);
        /// <summary>
        /// Uses its own GerenciadorReps built with the parameterless constructor and disposed at
        /// the end, rather than the company-bound property.
        /// </summary>
        private StatusRep GetStatusRepAsync(ProgressBarForm progressoForm, ParametrosBuscaStatus parametros) {
            using (GerenciadorReps gerenciador = new GerenciadorReps()) {
                StatusEventHandler eventHandler = gerenciador.BuscaStatusReps;
                try {
                    Cursor = Cursors.WaitCursor;
                    var asyncResult = eventHandler.BeginInvoke(parametros, null, null);
                    progressoForm.ShowDialog(this);
                    while (!asyncResult.IsCompleted) {
                        Application.DoEvents();
                    }
                    return eventHandler.EndInvoke(asyncResult);
                }
                finally {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Picks the viewer by REP type. The Digicon viewer needs the Digicon-specific status
        /// subtype. Any type not listed gets the generic viewer.
        /// </summary>
        private static UserControl GetStatusRepUserControl(StatusRep statusRep) {
            switch (statusRep.TipoIntegracaoRep) {
                case TipoIntegracaoRep.Digicon:
                    return new VisualizaStatusRepDigiconUserControl((StatusRepDigicon)statusRep);
                case TipoIntegracaoRep.Clock:
                    return new VisualizaStatusRepTrixUserControl(statusRep);
                default: 
                    return new VisualizaStatusRep(statusRep);
            }
        }

        /// <summary>
        /// Shows the occurrences in a grid with two columns, bound to Message and DetalheMessage.
        /// </summary>
        private void ShowOcorrencias(OcorrenciaCollection ocorrencias) {
            var colunasGridOcorrencia = new[] {
                                                  new WKGridColumn("Descrição", 280, "Message"),
                                                  new WKGridColumn("Detalhe", 150, "DetalheMessage")
                                              };

            OcorrenciaForm.MostraOcorrencias(ocorrencias, new WKGridColumnCollection(colunasGridOcorrencia), this, "");
		}

        /// <summary>
        /// Colors each row by its event identifier and fills every column by hand, because all log
        /// columns have null mapping names. The REP is read again for every cell that is styled.
        /// </summary>
        private void logGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e) {
            var logRepVisualizacao = (LogRepVisualizacao) e.DataSource;
            var corLinha = GetCorLinha(logRepVisualizacao.EventoRep.Identificador);
            e.Style.BackColor = corLinha;
            var rep = Editor.RepBiz.Le(logRepVisualizacao.IdRep);

            if (e.Column == codRepLogGridColumn) {
                e.Style.Text = rep.Codigo.ToString(CultureInfo.InvariantCulture);
            } else if (e.Column == descRepLogGridColumn) {
                e.Style.Text = rep.Descricao;
            } else if (e.Column == nroFabRepLogGridColumn) {
                e.Style.Text = rep.NumeroFabricacaoFormatado;
            } else if (e.Column == logLogGridColumn) {
                e.Style.Text = LogMessage.GetLogMessage(logRepVisualizacao.EventoRep.Identificador);
            } else if (e.Column == dataLogGridColumn) {
                e.Style.Text = logRepVisualizacao.EventoRep.Data.ToString("dd/MM/yy");
                // The text is day first, so sorting it as strings would misorder dates such as
                // 02/01 and 01/02. A date comparer is installed on the column for sorting.
                e.Column.Comparer = new DateTimeComparer();
            } else if (e.Column == horaLogGridColumn) {
                e.Style.Text = logRepVisualizacao.EventoRep.Data.ToString("HH:mm");
            }
        }

        /// <summary>
        /// Handler for the receive-biometrics checkbox. While it is ticked, all send options are
        /// unticked and locked. Unticking it lets Send biometrics become available again if every
        /// selected REP supports it.
        /// </summary>
        private void receberEmpregadosCheckBox_CheckedChanged(object sender, EventArgs e) {
            enviarFuncionariosCheckBox.Enabled = !receberBioCartoesCheckBox.Checked;
            horaAtualCheckBox.Enabled = !receberBioCartoesCheckBox.Checked;
            dadosEmpregadorCheckBox.Enabled = !receberBioCartoesCheckBox.Checked;
            if (receberBioCartoesCheckBox.Checked) {
                enviarFuncionariosCheckBox.Checked = false;
                horaAtualCheckBox.Checked = false;
                dadosEmpregadorCheckBox.Checked = false;
                enviarBioCartoesCheckBox.Checked = false;
                enviarBioCartoesCheckBox.Enabled = false;
            } else {
               enviarBioCartoesCheckBox.Enabled =  RepHabilitaEnviarBio();
            }
        }

        /// <summary>
        /// Maps the event identifier characters to a row color. Any character not listed stays
        /// white.
        /// </summary>
        private static Color GetCorLinha(char identificador) {

            switch (identificador) {
                case 'd':
                case 'g':
                case 'o':
                    return Color.LightCoral;

                case 'c':
                case 'k':
                case 'm':
                case 'n':
                    return Color.LemonChiffon;
                default:
                    return Color.White;
            }   
        }

        /// <summary>
        /// Mirror of the receive handler. Ticking Send biometrics clears and locks the other send
        /// options and Receive. Unticking it lets Receive become available again if every selected
        /// REP supports it.
        /// </summary>
        private void enviarBioCartoesCheckBox_CheckedChanged(object sender, EventArgs e) {
            enviarFuncionariosCheckBox.Enabled = !enviarBioCartoesCheckBox.Checked;
            horaAtualCheckBox.Enabled = !enviarBioCartoesCheckBox.Checked;
            dadosEmpregadorCheckBox.Enabled = !enviarBioCartoesCheckBox.Checked;
            if (enviarBioCartoesCheckBox.Checked) {
                enviarFuncionariosCheckBox.Checked = false;
                horaAtualCheckBox.Checked = false;
                dadosEmpregadorCheckBox.Checked = false;
                receberBioCartoesCheckBox.Checked = false;
                receberBioCartoesCheckBox.Enabled = false;
            } else {
                receberBioCartoesCheckBox.Enabled = RepHabilitaReceberBio();
            }
        }

        private void exportacaoDimepCommand_CommandExecute(object sender, EventArgs e) {
            ExecutaExportacao(TipoExportacaoRep.Dimep);
        }

        private void exportacaoTelematicaCommand_CommandExecute(object sender, EventArgs e) {
            ExecutaExportacao(TipoExportacaoRep.Telematica);
        }

        private void exportacaoSuperFacilCommand_CommandExecute(object sender, EventArgs e) {
            ExecutaExportacao(TipoExportacaoRep.HenryPrismaSuperFacil);
        }

        /// <summary>
        /// Shows the filter dialog for the chosen format. Only when it returns OK does the export
        /// run, using the matching business class and the selected REPs. Problems are collected
        /// into ocorrencias and shown after the wait form closes.
        /// </summary>
        private void ExecutaExportacao(TipoExportacaoRep tipoExportacaoRep) {
            if (!PossuiRepSelecionado()) {
                MessageBox("Pelo menos um REP deve ser selecionado.");
                return;
            }
            var ocorrencias = new OcorrenciaCollection();
            using (var form = new ExportacaoREPBaseForm(tipoExportacaoRep)) {
                if (form.ShowDialog() == DialogResult.OK) {
                    ExportacaoREPBiz exportacaoRep = null;
                    switch (tipoExportacaoRep) {
                        case TipoExportacaoRep.Dimep:
                            exportacaoRep = new ExportacaoREPDimepBiz();
                            break;
                        case TipoExportacaoRep.Telematica:
                            exportacaoRep = new ExportacaoREPTelematicaBiz();
                            break;
                        case TipoExportacaoRep.HenryPrismaSuperFacil:
                            exportacaoRep = new ExportacaoREPHenryPrismaSuperFacilBiz();
                            break;
                    }
                    using (var wait = new WaitForm(FindForm(), 1)) {
                        try {
                            var filtro = form.GetFiltro();
                            filtro.REPs = GetSelectedReps().ToList();
                            exportacaoRep.GeraExportacaoREP(filtro, ref ocorrencias, wait.GetRemoteEventHandler());
                        }
                        finally {
                            // The wait form is closed in finally, so it disappears even if the
                            // export throws.
                            wait.Close(); 
                        }
                    }
                }
            }

            if (ocorrencias.Count == 0) {
                MessageBox("Exportação finalizada com sucesso.", MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
            } else {
                MessageBox("Exportação finalizada parcialmente.", MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
                var colunasGridOcorrencia = new WKGridColumnCollection(new[] {new WKGridColumn("Descrição", 260, "Message")});
                OcorrenciaForm.MostraOcorrencias(ocorrencias, colunasGridOcorrencia, this, "");
            }
        }

        /// <summary>
        /// Counts REPs that are both ticked and present in the current list, instead of reading
        /// selecaoReps.Count.
        /// </summary>
        private bool PossuiRepSelecionado() {
            return GetSelectedReps().Count() > 0;
        }

        /// <summary>
        /// Rebuilds the list-configuration submenu each time it is highlighted. The designer's
        /// placeholder is cleared, the grid's configuration items are added, and those items are
        /// bound to commands.
        /// </summary>
        private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e) {
            exibirConfigurarListaMenuItem.MenuItems.Clear();
            wkGrid.AdicionaMenuConfiguracao(exibirConfigurarListaMenuItem);
            radarCommandList.SetCommandsGrid(exibirConfigurarListaMenuItem.MenuItems);
        }

        /// <summary>
        /// Flips the value attribute of the first add element in the config file between 0 and 1,
        /// saves the file, and reports the new state. Any exception, such as a non-numeric value,
        /// shows an error message instead.
        /// </summary>
        private void AlterarConfiguracaoLog() {
            string mensagem = string.Empty;

            try {
                #region Ajusta o XML de configuração
                XmlDocument xmlArquivo = new XmlDocument();
                // Leaving XmlResolver null means no external resources are resolved while the
                // document is loaded.
                xmlArquivo.XmlResolver = null;
                xmlArquivo.LoadXml(this.BuscaXml());
                var elementos = xmlArquivo.GetElementsByTagName("add");
                XmlNode noxmlArquivo = elementos[0];
                
                int valor = int.Parse(noxmlArquivo.Attributes["value"].Value);

                if (valor == 0) {
                    noxmlArquivo.Attributes["value"].Value = "1";
                    mensagem = "Log de sincronização ativado";
                }
                else {
                    noxmlArquivo.Attributes["value"].Value = "0";
                    mensagem = "Log de sincronização desativado";
                }

                xmlArquivo.Save(DIRETORIO_CONFIG);
                #endregion
            }
            catch (Exception) {
                mensagem = "Erro no log de sincronização";
            }
            
            MessageBox(mensagem);           
        }

        /// <summary>
        /// Returns the config file's text. If the file is missing, it first writes a minimal config
        /// with the gerarLogREPs switch set to 0, so the toggle always has an element to flip.
        /// </summary>
        private String BuscaXml() {
            if(File.Exists(DIRETORIO_CONFIG)) {
                using (StreamReader str = new StreamReader(DIRETORIO_CONFIG)) {
                    return str.ReadToEnd();
                }
            } else {
                string xmlArquivo = "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration> <system.diagnostics><switches><add name=\"gerarLogREPs\" value=\"0\"/></switches></system.diagnostics></configuration>";
                using (StreamWriter str = new StreamWriter(File.Create(DIRETORIO_CONFIG))) {
                    str.Write(xmlArquivo);
                    str.Flush();
                }
                return xmlArquivo;
            }

        }

        /// <summary>
        /// Ctrl+F12 toggles the sync log setting. The designer sets KeyPreview, so the form
        /// receives the key even when a child control has focus.
        /// </summary>
        private void MainForm_KeyUp(object sender, KeyEventArgs e) {
            if(e.Control && e.KeyCode == Keys.F12) {
                AlterarConfiguracaoLog();
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Ordered set of ticked REP ids. ChangeSelection toggles an id, so calling it twice with
        /// the same id restores the earlier state, and an id is never stored twice.
        /// </summary>
        private class SelecaoReps {
            public IList<ushort> Selecionados { get; private set; }

            public SelecaoReps() {
                Selecionados = new List<ushort>();
            }

            public void ChangeSelection(ushort rep) {
                if (Selecionados.Contains(rep)) {
                    Selecionados.Remove(rep);
                } else {
                    Selecionados.Add(rep);
                }
            }

            public bool IsSelected(ushort rep) {
                return Selecionados.Contains(rep);
            }

            public int Count {
                get { return Selecionados.Count; }
            }
        }

    }
}
