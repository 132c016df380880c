/*
 * Drives a Windows Forms screen for calculating benefit additions and deductions for a month. A
 * grid of existing calculations sits on top, and an edit panel below has a "Cálculo" tab for the
 * month and period fields and a "Seleção" tab for choosing employees or companies. A
 * CalculoAcrescimoRegistroEditor owns the record lifecycle and raises events that this control
 * handles: on show, record fields are pushed into the controls through formDataBinder, and on
 * recover they are pulled back together with the employee selection. The OK button validates,
 * recovers the record, and builds a single-company or multi-company tag. It then runs the save on
 * a background delegate while a modal progress bar is shown. When the editor raises
 * RegistrosGravados, the collected occurrences and results are shown in dialogs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Windows;
using WK.Windows.Forms;
using WK.Radar.Folha.Biz;
using WK.Windows.Forms.Validators;
using System.Linq;

namespace FPCalcBenef
{
    public partial class CalculoAcrescimoUserControl : BeneficioUserControlBase
    {
        /// <summary>
        /// Lets OnGravaCalculo be started with BeginInvoke in okButton_Click, so the save runs off
        /// the UI thread while the progress dialog is modal.
        /// </summary>
        private delegate void GravaCalculosEventHandler(CalculoBeneficioTag calculoTag);

        public CalculoAcrescimoUserControl()
        {
            this.InitializeComponent();

            // Editor creation, event wiring, grid binding and the company subscription happen only
            // at runtime; in the designer none of them run.
            if (!this.DesignMode)
            {
                base.Editor = new CalculoAcrescimoRegistroEditor();
                // Handlers are attached before the grid gets the editor and before OnInclusao, so
                // any events raised while loading or entering inclusion mode already reach this
                // control.
                this.Editor.RegistrosGravados += OnRegistrosGravados;
                this.Editor.ExcluiRegistros += this.OnExcluiRegistros;
                this.Editor.MostraRegistros += this.OnMostraRegistros;
                this.Editor.RecuperaRegistros += this.OnRecuperaRegistros;

                this.wkGrid.Editor = this.Editor;
                this.wkGrid.Reload();

                // Paired with the removal in Dispose; without it the shared event would keep a
                // reference to this control.
                RadarInstance.InicializouEmpresa += this.OnInicializouEmpresa;

                this.selecaoFuncionariosControl.HabilitarMultiEmpresa = true;

                this.Editor.OnInclusao();
            }
        }
        /// <summary>
        /// Runs when a company is initialized: reloads the grid for it, scrolls to the newest row
        /// and turns multi-company selection back on.
        /// </summary>
        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            wkGrid.Reload();
            wkGrid.ScrollToLastRow();

            selecaoFuncionariosControl.HabilitarMultiEmpresa = true;
        }
        /// <summary>
        /// The editor refreshes first, then the grid reloads, so the grid shows the refreshed
        /// records.
        /// </summary>
        public void AtualizaRegistros()
        {
            this.Editor.AtualizaRegistros();
            this.wkGrid.Reload();
        }
        /// <summary>
        /// Typed view of the base editor; yields null if the base holds an editor of another type.
        /// </summary>
        internal CalculoAcrescimoRegistroEditor Editor
        {
            get { return base.Editor as CalculoAcrescimoRegistroEditor; }
        }
        #region Propriedades
        public override Label AcaoLabel
        {
            get { return acaoLabel; }
        }
        public override Button AcceptButton
        {
            get { return okButton; }
        }
        public override Button CancelButton
        {
            get { return cancelarButton; }
        }
        public override WKGrid Grid
        {
            get
            {
                return wkGrid;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// The period and additions columns have no MappingName, so their text is built here as two
        /// short dates joined by " - ". Rows whose data source is not a CalculoBeneficioAcrescimo
        /// keep the default cell text.
        /// </summary>
        private void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            CalculoBeneficioAcrescimo calculoBeneficioAcrescimo = e.DataSource as CalculoBeneficioAcrescimo;
            if (calculoBeneficioAcrescimo == null)
                return;

            if (e.Column == this.periodoGridColumn)
            {
                e.Style.Text = calculoBeneficioAcrescimo.InicioFolha.ToShortDateString() + " - " + calculoBeneficioAcrescimo.FinalFolha.ToShortDateString();
            }
            else if (e.Column == acrescimosGridColumn)
            {
                e.Style.Text = calculoBeneficioAcrescimo.InicioAcrescimos.ToShortDateString() + " - " + calculoBeneficioAcrescimo.FinalAcrescimos.ToShortDateString();
            }
        }
        /// <summary>
        /// The selection tab only becomes usable once a month/year other than MesAno.MinValue has
        /// been typed.
        /// </summary>
        private void mesAnoTextBox_Leave(object sender, EventArgs e)
        {
            this.tabControl.EnableTab(this.selecaoTabPage, this.mesAnoTextBox.MesAno != MesAno.MinValue);
        }
        /// <summary>
        /// Raised by the progress dialog when the user aborts; the editor is told to stop the save
        /// in progress.
        /// </summary>
        private void OnAbortouCalculo(object sender, EventArgs e)
        {
            this.Editor.AbortaGravacao();
        }
        /// <summary>
        /// Runs on a worker thread through GravaCalculosEventHandler.BeginInvoke, not on the UI
        /// thread.
        /// </summary>
        private void OnGravaCalculo(CalculoBeneficioTag calculoTag)
        {
            this.Editor.Grava(calculoTag);
        }
        /// <summary>
        /// Copies the bound fields into the edited record, then rebuilds its employee list from the
        /// current selection. Only the first record is used, so e.Registros must not be empty. Old
        /// employees are cleared first, so deselected ones drop out.
        /// </summary>
        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            this.formDataBinder.Recupera(e.Registros);
            var calculo = e.Registros[0].Editado as CalculoBeneficioAcrescimo;
            if (calculo != null)
            {
                calculo.LimpaFuncionarios();
                var funcionarios = this.selecaoFuncionariosControl.FuncionariosSelecionados;
                // Sorting by code makes the IDs get added in employee-code order.
                Array.Sort<FuncionarioSimplificado>(funcionarios, FuncionarioSimplificado.CodigoComparer.CreateInstance());
                calculo.AdicionaFuncionario(Array.ConvertAll(funcionarios, func => func.Id));
                // The calculation receives the list as stored on the record after
                // AdicionaFuncionario, so the two stay in step.
                calculo.Calculo.SetFuncionarios(calculo.GetFuncionarios());

                // The calculation period uses the additions dates, not the payroll dates, together
                // with the payroll type.
                calculo.Calculo.SetPeriodo(calculo.TipoFolha, calculo.InicioAcrescimos, calculo.FinalAcrescimos);
            }
        }
        /// <summary>
        /// Maps a payroll type to the payment period used by the employee filter. The five
        /// termination and correction types give Rescisoes, vacation and vacation advance give
        /// Ferias, and any other value falls to Mensalista; for example, TipoFolha.Ferias gives
        /// Ferias.
        /// </summary>
        private TipoPeriodoPagamento GetTipoPeriodoPagamento(TipoFolha tipoFolha)
        {
            switch (tipoFolha)
            {
                case TipoFolha.Rescisao:
                case TipoFolha.Rescisao13o:
                case TipoFolha.Retificacao:
                case TipoFolha.RescisaoSemAtivos:
                case TipoFolha.RescisaoSemAtivos13o:
                    return TipoPeriodoPagamento.Rescisoes;
                case TipoFolha.AdiantamentoFerias:
                case TipoFolha.Ferias:
                    return TipoPeriodoPagamento.Ferias;
                default:
                    return TipoPeriodoPagamento.Mensalista;
            }
        }
        /// <summary>
        /// Pushes the record into the form, then rebuilds the employee list for the payroll period
        /// and type and preselects the employees already calculated. BeginUpdate/EndUpdate make the
        /// filter and the selection apply as one update.
        /// </summary>
        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            this.formDataBinder.Mostra(e.Registros);

            CalculoBeneficioAcrescimo calculo = e.Registros[0].Editado as CalculoBeneficioAcrescimo;
            if (calculo != null)
            {
                // The filter runs over InicioFolha–FinalFolha with the period type from
                // GetTipoPeriodoPagamento.
                var regra = new FuncionarioFiltroRegraFolhaMensal(calculo.InicioFolha, calculo.FinalFolha, GetTipoPeriodoPagamento(calculo.TipoFolha), false, TipoRegraFiltroFuncionario.Referenciada);
                this.selecaoFuncionariosControl.BeginUpdate();
                this.selecaoFuncionariosControl.Mostra(regra);
                this.selecaoFuncionariosControl.Selecionados = calculo.Calculo.GetFuncionariosCalculados();
                this.selecaoFuncionariosControl.EndUpdate();
            }

            if (this.Editor.EmInclusao)
            {
                this.wkGrid.Selections.Clear();
                this.mesAnoTextBox.Focus();
            }
            // The payroll type is never editable here; it is also disabled in the designer.
            tipoFolhaComboBox.Enabled = false;
            // In inclusion mode the selection tab stays disabled until mesAnoTextBox_Leave sees a
            // month; when editing it is available at once.
            this.tabControl.EnableTab(this.selecaoTabPage, !this.Editor.EmInclusao);
            if (this.Editor.EmInclusao)
            {
                this.tabControl.SelectTab(this.calculoTabPage);
            }
        }
        /// <summary>
        /// Builds a deletion tag from the current selection, with a null remote handler.
        /// Multi-company mode passes the selected companies, single mode the selected employees.
        /// The tag and the original records are forwarded to the editor.
        /// </summary>
        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            CalculoBeneficioTag calculoTag;
            if (this.selecaoFuncionariosControl.MultiEmpresa)
            {
                calculoTag = new CalculoBeneficioMultiEmpresaTag(this.selecaoFuncionariosControl.EmpresasSelecionadas, null);
            }
            else
            {
                calculoTag = new CalculoBeneficioEmpresaUnicaTag(this.selecaoFuncionariosControl.Selecionados, null);
            }
            this.Editor.OnExcluiRegistros(new RegistroEventArgs(e.Registros, calculoTag));
        }
        /// <summary>
        /// Closes the progress dialog through the tag's remote handler, then merges occurrences and
        /// results from the tag; e.Tag is expected to be a CalculoBeneficioTag. A single-company
        /// result is always shown. In multi-company mode every company's occurrences are kept, but
        /// only companies with at least one calculated benefit appear in the results.
        /// </summary>
        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            OcorrenciaCollection ocorrencias = new OcorrenciaCollection();
            List<ResultadoCalculoBeneficio> resultados = new List<ResultadoCalculoBeneficio>();

            ProgressBarForm.FinalizaProcesso((e.Tag as CalculoBeneficioTag).RemoteEventHandler);
            if (e.Tag is CalculoBeneficioEmpresaUnicaTag)
            {
                CalculoBeneficioEmpresaUnicaTag tag = e.Tag as CalculoBeneficioEmpresaUnicaTag;
                ocorrencias.AddRange(tag.Resultado.Ocorrencias);
                resultados.Add(tag.Resultado);
            }
            else if (e.Tag is CalculoBeneficioMultiEmpresaTag)
            {
                CalculoBeneficioMultiEmpresaTag tag = e.Tag as CalculoBeneficioMultiEmpresaTag;
                foreach (ResultadoCalculoBeneficio resultado in tag.Resultados)
                {
                    ocorrencias.AddRange(resultado.Ocorrencias);
                    // A null benefit list counts the same as an empty one.
                    if (resultado.BeneficiosCalculados?.Any() == true)
                    {
                        resultados.Add(resultado);
                    }
                }
            }

            // Occurrences are shown before the results dialog, and each dialog waits for the user.
            this.MostraOcorrencias(ocorrencias);
            this.MostraCalculoBeneficio(resultados.ToArray(), e.Tag is CalculoBeneficioMultiEmpresaTag);
        }
        /// <summary>
        /// In multi-company mode, walks each company of the current office and looks up a saved
        /// calculation for the record's month. For each one found that also has calculated
        /// benefits, a result is added with employees filtered by the payroll type; other companies
        /// are skipped. In single mode, one result is built for the current company from the
        /// record's own calculation.
        /// </summary>
        public void MostraCalculoBeneficio(CalculoBeneficioAcrescimo calculo, bool multiEmpresa)
        {
            List<ResultadoCalculoBeneficio> resultados = new List<ResultadoCalculoBeneficio>();
            if (multiEmpresa)
            {
                foreach (AbreEmpresaResult empresa in RadarInstance.GetEmpresasEscritorio(RadarInstance.EmpresaAtual).ToList())
                {
                    // Each company's business objects are disposed before the next company is
                    // opened.
                    using (CalculoBeneficioBiz bizCalculo = new CalculoBeneficioBiz(empresa))
                    {
                        CalculoBeneficio calculoBeneficioLido = bizCalculo.Existe(calculo.MesAno);
                        if (calculoBeneficioLido != null)
                        {
                            using (BeneficioFuncionarioBiz bizBeneficioFunc = new BeneficioFuncionarioBiz(empresa))
                            {
                                WK.Radar.Folha.Objetos.Beneficios.BeneficioCalculado beneficioCalculado = bizBeneficioFunc.LeCalculado(calculoBeneficioLido);
                                if (beneficioCalculado != null)
                                {
                                    resultados.Add(new ResultadoCalculoBeneficio(empresa, calculoBeneficioLido, beneficioCalculado.GetFuncionarios(calculo.TipoFolha), null));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                var resultado = new ResultadoCalculoBeneficio(RadarInstance.EmpresaAtual, calculo.Calculo, null, null);
                resultados.Add(resultado);
            }
            this.MostraCalculoBeneficio(resultados.ToArray(), multiEmpresa);
        }
        /// <summary>
        /// Shows occurrences in a grid whose three columns read the Empresa, Funcionario and
        /// Message properties, at widths of 120, 120 and 280.
        /// </summary>
        private void MostraOcorrencias(OcorrenciaCollection ocorrencias)
        {
            WKGridColumnCollection columns = new WKGridColumnCollection(new WKGridColumn[] {
                new WKGridColumn("Empresa", 120, "Empresa")
                ,new WKGridColumn(Funcionario.DescricaoTela.FirstCharToUpper(), 120, "Funcionario")
                ,new WKGridColumn("Descrição", 280, "Message")
            });

            OcorrenciaForm.MostraOcorrencias(ocorrencias, columns, this, "");
        }
        /// <summary>
        /// Modal results dialog owned by this control, disposed as soon as it closes.
        /// </summary>
        public void MostraCalculoBeneficio(ResultadoCalculoBeneficio[] resultados, bool multiEmpresa)
        {
            using (ResultadoCalculoBeneficioForm resultadoForm = new ResultadoCalculoBeneficioForm(resultados, multiEmpresa))
            {
                resultadoForm.ShowDialog(this);
            }
        }
        /// <summary>
        /// Nothing happens unless every validator in formValidator passes. Form values are
        /// recovered into the edited record before the tag is built, because the tag and the
        /// employee comparison read that record.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (this.formValidator.IsValid)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    Editor.Recupera();

                    using (ProgressBarForm progressBar = new ProgressBarForm())
                    {
                        CalculoBeneficioTag parametrosCalculo;

                        // The progress dialog can be aborted, which routes through
                        // OnAbortouCalculo to Editor.AbortaGravacao. Its remote handler goes into
                        // the tag, where OnRegistrosGravados later uses it to finish the dialog.
                        progressBar.FormPodeAbortar = true;
                        progressBar.Abortou += OnAbortouCalculo;
                        var remoteEventHandler = progressBar.GetRemoteEventHandler();

                        if (this.selecaoFuncionariosControl.MultiEmpresa)
                        {
                            parametrosCalculo = new CalculoBeneficioMultiEmpresaTag(this.selecaoFuncionariosControl.EmpresasSelecionadas, remoteEventHandler);
                        }
                        else
                        {
                            List<uint> funcsNaoCalcular = new List<uint>();
                            // Only when an existing record is selected: the initial and edited
                            // employee lists are compared, and the user is asked once, at the
                            // first removed employee. Cancel leaves the whole click, and the
                            // finally block still restores the cursor. No adds every removed
                            // employee to funcsNaoCalcular; Yes leaves it empty. Example: initial
                            // {10,20,30} and current {10,30} with No gives {20}.
                            if (this.Editor.Selecionados.Count > 0)
                            {
                                CalculoBeneficioAcrescimo calculoAntigo = (CalculoBeneficioAcrescimo)this.Editor.Selecionados[0].Editado;
                                uint[] funcsAntigos = ((CalculoBeneficioAcrescimo)this.Editor.Selecionados[0].Inicial).GetFuncionarios();
                                uint[] funcsAtuais = calculoAntigo.GetFuncionarios();

                                foreach (uint func in funcsAntigos)
                                {
                                    if (Array.IndexOf(funcsAtuais, func) == -1)
                                    {
                                        DialogResult result = MessageBox.Show("Alguns " + Funcionario.DescricaoTelaPlural + " foram retirados da seleção para o cálculo de acréscimos/deduções.\nDeseja manter os cálculos anteriores para esses " + Funcionario.DescricaoTelaPlural + "?", "Radar Folha", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                        if (result == DialogResult.Cancel)
                                        {
                                            return;
                                        }
                                        else if (result == DialogResult.No)
                                        {
                                            foreach (uint funcA in funcsAntigos)
                                            {
                                                if (Array.IndexOf(funcsAtuais, funcA) == -1)
                                                {
                                                    funcsNaoCalcular.Add(funcA);
                                                }
                                            }
                                        }
                                        // Stops the scan after the first missing employee, so the
                                        // question is asked at most once.
                                        break;
                                    }
                                }
                            }

                            parametrosCalculo = new CalculoBeneficioEmpresaUnicaTag((funcsNaoCalcular).ToArray(), remoteEventHandler);
                        }

                        GravaCalculosEventHandler gravaEventHandler = new GravaCalculosEventHandler(OnGravaCalculo);
                        // Starts the save on a thread-pool thread; ShowDialog then blocks the UI
                        // until the progress dialog is closed.
                        var asyncResultCriaFolha = gravaEventHandler.BeginInvoke(parametrosCalculo, null, null);

                        progressBar.ShowDialog(this.FindForm());
                        this.Cursor = Cursors.WaitCursor;

                        // The save may still be running after the dialog closes, so messages are
                        // pumped until it completes.
                        while (!asyncResultCriaFolha.IsCompleted)
                            Application.DoEvents();

                        // EndInvoke rethrows any exception from the worker here, before the editor
                        // is reset.
                        gravaEventHandler.EndInvoke(asyncResultCriaFolha);

                        // Returns the editor to inclusion mode for the next calculation.
                        Editor.OnInclusao();
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
        }
        /// <summary>
        /// Checks the month against the movement period. In inclusion mode it must be at or after
        /// InicioMovimentacao, at or before TerminoMovimentacao, and strictly after BloquearAte;
        /// these are tested in that order and the first failure wins. When editing, only the lock
        /// applies. If BloquearAte is month M, then M is rejected and the month after it passes.
        /// </summary>
        private void mesAnoCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            e.IsValid = true;
            PeriodoMovimentacaoBloqueio periodoMov = this.Editor.CalculoBeneficioBiz.LePeriodoMovimentacaoBloqueio();
            if (this.Editor.EmInclusao)
            {
                if (mesAnoTextBox.MesAno < periodoMov.InicioMovimentacao)
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format("Mês/Ano deve ser maior ou igual ao campo \"Mês Inicial\" do período de movimentação do Radar Empresarial ({0}).", periodoMov.InicioMovimentacao.ToString());
                    return;
                }
                else if (mesAnoTextBox.MesAno > periodoMov.TerminoMovimentacao)
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format("Mês/Ano deve ser menor ou igual ao campo \"Mês Final\" do período de movimentação do Radar Empresarial ({0}).", periodoMov.TerminoMovimentacao.ToString());
                    return;
                }
                else if (mesAnoTextBox.MesAno <= periodoMov.BloquearAte)
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format("Mês/Ano deve ser maior que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodoMov.BloquearAte.ToString());
                    return;
                }
            }
            else
            {
                if (mesAnoTextBox.MesAno <= periodoMov.BloquearAte)
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format("Não é permitido calcular mês/ano menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodoMov.BloquearAte.ToString());
                    return;
                }
            }
        }
        /// <summary>
        /// Multi-company mode always passes. Single mode needs a non-null selection with at least
        /// one employee, and the message names the entity and the current month.
        /// </summary>
        private void funcionariosCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
        {
            if (this.selecaoFuncionariosControl.MultiEmpresa)
            {
                e.IsValid = true;
            }
            else
            {
                e.IsValid = (this.selecaoFuncionariosControl.Selecionados != null && this.selecaoFuncionariosControl.Selecionados.Length > 0);
                e.ErrorMessage = string.Format("Nenhum {0} foi selecionado para o período {1}", Funcionario.DescricaoTela, this.mesAnoTextBox.MesAno.ToString());
            }
        }
        /// <summary>
        /// Cancel closes the whole application, not only this screen; the designer sets
        /// CausesValidation to false, so invalid fields do not block it.
        /// </summary>
        private void cancelarButton_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        #endregion

        #region Código Gerado Automaticamente
        /// <summary>
        /// Also detaches from RadarInstance.InicializouEmpresa, undoing the subscription made in
        /// the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                RadarInstance.InicializouEmpresa -= this.OnInicializouEmpresa;
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the grid docked at the top, a splitter and the data panel. It binds the text
        /// boxes by property name to the edited record: MesAno, TipoFolha, InicioFolha, FinalFolha,
        /// InicioAcrescimos, FinalAcrescimos and Calculo.Observacoes. It also registers the three
        /// validators checked by the OK button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataPanel = new System.Windows.Forms.Panel();
            this.tabControl = new WK.Windows.Forms.WKTabControl();
            this.calculoTabPage = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.tipoFolhaComboBox = new WK.Radar.Windows.TipoFolhaComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.terminoAfastTextBox = new WK.Windows.Forms.DataTextBox();
            this.inicioAfastTextBox = new WK.Windows.Forms.DataTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.obsTextBox = new WK.Windows.Forms.WKTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dataFinalTextBox = new WK.Windows.Forms.DataTextBox();
            this.mesAnoTextBox = new WK.Windows.Forms.DataTextBox();
            this.dataInicialTextBox = new WK.Windows.Forms.DataTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.selecaoTabPage = new System.Windows.Forms.TabPage();
            this.selecaoFuncionariosControl = new WK.Radar.Windows.SelecaoFuncionariosControl();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.mesAnoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.periodoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.obsGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.horzSplitter = new WK.Windows.Forms.WKSplitter();
            this.wkGrid = new FPCalcBenef.CalculoBeneficioGrid();
            this.tipoFolhaGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.acrescimosGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.separator1MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoImprimirMenuItem = new System.Windows.Forms.MenuItem();
            this.separator2MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.editarMenuItem = new System.Windows.Forms.MenuItem();
            this.editarRecortarMenuItem = new System.Windows.Forms.MenuItem();
            this.editarCopiarMenuItem = new System.Windows.Forms.MenuItem();
            this.editarColarMenuItem = new System.Windows.Forms.MenuItem();
            this.separator3MenuItem = new System.Windows.Forms.MenuItem();
            this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
            this.exibirLocalizarMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.exibirFiltroMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            this.separator5MenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.mesAnoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.funcionariosCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.mesAnoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.dataPanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.calculoTabPage.SuspendLayout();
            this.selecaoTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selecaoFuncionariosControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            this.SuspendLayout();
            // 
            // dataPanel
            // 
            this.dataPanel.AutoScroll = true;
            this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(480, 190);
            this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPanel.Controls.Add(this.tabControl);
            this.dataPanel.Controls.Add(this.acaoLabel);
            this.dataPanel.Controls.Add(this.cancelarButton);
            this.dataPanel.Controls.Add(this.okButton);
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Location = new System.Drawing.Point(0, 131);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(740, 437);
            this.dataPanel.TabIndex = 5;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.tabControl, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.tabControl, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.tabControl, null);
            this.radarCommandList.SetCommand(this.tabControl, null);
            this.tabControl.Controls.Add(this.calculoTabPage);
            this.tabControl.Controls.Add(this.selecaoTabPage);
            this.tabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl.Location = new System.Drawing.Point(5, 27);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(726, 373);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabStop = false;
            // 
            // calculoTabPage
            // 
            this.calculoTabPage.Controls.Add(this.label3);
            this.calculoTabPage.Controls.Add(this.tipoFolhaComboBox);
            this.calculoTabPage.Controls.Add(this.label6);
            this.calculoTabPage.Controls.Add(this.terminoAfastTextBox);
            this.calculoTabPage.Controls.Add(this.inicioAfastTextBox);
            this.calculoTabPage.Controls.Add(this.label7);
            this.calculoTabPage.Controls.Add(this.obsTextBox);
            this.calculoTabPage.Controls.Add(this.label5);
            this.calculoTabPage.Controls.Add(this.dataFinalTextBox);
            this.calculoTabPage.Controls.Add(this.mesAnoTextBox);
            this.calculoTabPage.Controls.Add(this.dataInicialTextBox);
            this.calculoTabPage.Controls.Add(this.label4);
            this.calculoTabPage.Controls.Add(this.label2);
            this.calculoTabPage.Controls.Add(this.label1);
            this.calculoTabPage.Location = new System.Drawing.Point(4, 22);
            this.calculoTabPage.Name = "calculoTabPage";
            this.calculoTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.calculoTabPage.Size = new System.Drawing.Size(718, 347);
            this.calculoTabPage.TabIndex = 0;
            this.calculoTabPage.Text = "Cálculo";
            this.calculoTabPage.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label3, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.label3, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.label3, null);
            this.radarCommandList.SetCommand(this.label3, null);
            this.label3.Location = new System.Drawing.Point(6, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Tipo Folha:";
            // 
            // tipoFolhaComboBox
            // 
            this.tipoFolhaComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoFolhaComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoFolhaComboBox, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.tipoFolhaComboBox, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.tipoFolhaComboBox, "TipoFolha");
            this.radarCommandList.SetCommand(this.tipoFolhaComboBox, null);
            this.tipoFolhaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoFolhaComboBox.Enabled = false;
            this.tipoFolhaComboBox.ExibirApenasDefiniveis = false;
            this.tipoFolhaComboBox.Filtro = new string[0];
            this.tipoFolhaComboBox.FormattingEnabled = true;
            this.tipoFolhaComboBox.Location = new System.Drawing.Point(97, 36);
            this.tipoFolhaComboBox.Name = "tipoFolhaComboBox";
            this.tipoFolhaComboBox.Size = new System.Drawing.Size(201, 21);
            this.tipoFolhaComboBox.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label6, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.label6, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.label6, null);
            this.radarCommandList.SetCommand(this.label6, null);
            this.label6.Enabled = false;
            this.label6.Location = new System.Drawing.Point(191, 95);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "a";
            // 
            // terminoAfastTextBox
            // 
            this.formDataBinder.SetBindActions(this.terminoAfastTextBox, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.terminoAfastTextBox, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.terminoAfastTextBox, "FinalAcrescimos");
            this.radarCommandList.SetCommand(this.terminoAfastTextBox, null);
            this.terminoAfastTextBox.Location = new System.Drawing.Point(210, 88);
            this.terminoAfastTextBox.Name = "terminoAfastTextBox";
            this.terminoAfastTextBox.Size = new System.Drawing.Size(88, 20);
            this.terminoAfastTextBox.TabIndex = 5;
            this.terminoAfastTextBox.Text = "00/00/0000";
            // 
            // inicioAfastTextBox
            // 
            this.formDataBinder.SetBindActions(this.inicioAfastTextBox, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.inicioAfastTextBox, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.inicioAfastTextBox, "InicioAcrescimos");
            this.radarCommandList.SetCommand(this.inicioAfastTextBox, null);
            this.inicioAfastTextBox.Location = new System.Drawing.Point(97, 88);
            this.inicioAfastTextBox.Name = "inicioAfastTextBox";
            this.inicioAfastTextBox.Size = new System.Drawing.Size(88, 20);
            this.inicioAfastTextBox.TabIndex = 4;
            this.inicioAfastTextBox.Text = "00/00/0000";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label7, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.label7, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.label7, null);
            this.radarCommandList.SetCommand(this.label7, null);
            this.label7.Location = new System.Drawing.Point(6, 95);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Acréscimos:";
            // 
            // obsTextBox
            // 
            this.obsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.obsTextBox, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.obsTextBox, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.obsTextBox, "Calculo.Observacoes");
            this.radarCommandList.SetCommand(this.obsTextBox, null);
            this.obsTextBox.Location = new System.Drawing.Point(97, 114);
            this.obsTextBox.Multiline = true;
            this.obsTextBox.Name = "obsTextBox";
            this.obsTextBox.ReadOnly = true;
            this.obsTextBox.Size = new System.Drawing.Size(615, 70);
            this.obsTextBox.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.label5, null);
            this.radarCommandList.SetCommand(this.label5, null);
            this.label5.Enabled = false;
            this.label5.Location = new System.Drawing.Point(191, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "a";
            // 
            // dataFinalTextBox
            // 
            this.formDataBinder.SetBindActions(this.dataFinalTextBox, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.dataFinalTextBox, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.dataFinalTextBox, "FinalFolha");
            this.radarCommandList.SetCommand(this.dataFinalTextBox, null);
            this.dataFinalTextBox.Location = new System.Drawing.Point(210, 62);
            this.dataFinalTextBox.Name = "dataFinalTextBox";
            this.dataFinalTextBox.ReadOnly = true;
            this.dataFinalTextBox.Size = new System.Drawing.Size(88, 20);
            this.dataFinalTextBox.TabIndex = 3;
            this.dataFinalTextBox.TabStop = false;
            this.dataFinalTextBox.Text = "00/00/0000";
            // 
            // mesAnoTextBox
            // 
            this.formDataBinder.SetBindActions(this.mesAnoTextBox, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.mesAnoTextBox, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.mesAnoTextBox, "MesAno");
            this.radarCommandList.SetCommand(this.mesAnoTextBox, null);
            this.mesAnoTextBox.Location = new System.Drawing.Point(97, 10);
            this.mesAnoTextBox.Name = "mesAnoTextBox";
            this.mesAnoTextBox.ReadOnly = true;
            this.mesAnoTextBox.Size = new System.Drawing.Size(68, 20);
            this.mesAnoTextBox.TabIndex = 0;
            this.mesAnoTextBox.Text = "00/0000";
            this.mesAnoTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MensalAnual;
            this.mesAnoTextBox.Leave += new System.EventHandler(this.mesAnoTextBox_Leave);
            // 
            // dataInicialTextBox
            // 
            this.formDataBinder.SetBindActions(this.dataInicialTextBox, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.dataInicialTextBox, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.dataInicialTextBox, "InicioFolha");
            this.radarCommandList.SetCommand(this.dataInicialTextBox, null);
            this.dataInicialTextBox.Location = new System.Drawing.Point(97, 62);
            this.dataInicialTextBox.Name = "dataInicialTextBox";
            this.dataInicialTextBox.ReadOnly = true;
            this.dataInicialTextBox.Size = new System.Drawing.Size(88, 20);
            this.dataInicialTextBox.TabIndex = 2;
            this.dataInicialTextBox.TabStop = false;
            this.dataInicialTextBox.Text = "00/00/0000";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.label4, null);
            this.radarCommandList.SetCommand(this.label4, null);
            this.label4.Location = new System.Drawing.Point(6, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Observações:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.label2, null);
            this.radarCommandList.SetCommand(this.label2, null);
            this.label2.Location = new System.Drawing.Point(6, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Período:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.label1, null);
            this.radarCommandList.SetCommand(this.label1, null);
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Mês/Ano:";
            // 
            // selecaoTabPage
            // 
            this.selecaoTabPage.Controls.Add(this.selecaoFuncionariosControl);
            this.selecaoTabPage.Location = new System.Drawing.Point(4, 22);
            this.selecaoTabPage.Name = "selecaoTabPage";
            this.selecaoTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.selecaoTabPage.Size = new System.Drawing.Size(718, 347);
            this.selecaoTabPage.TabIndex = 1;
            this.selecaoTabPage.Text = "Seleção";
            this.selecaoTabPage.UseVisualStyleBackColor = true;
            // 
            // selecaoFuncionariosControl
            // 
            this.formDataBinder.SetBindActions(this.selecaoFuncionariosControl, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.selecaoFuncionariosControl, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.selecaoFuncionariosControl, null);
            this.radarCommandList.SetCommand(this.selecaoFuncionariosControl, null);
            this.selecaoFuncionariosControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selecaoFuncionariosControl.GrupoEmpresas = false;
            this.selecaoFuncionariosControl.Location = new System.Drawing.Point(3, 3);
            this.selecaoFuncionariosControl.MultiEmpresa = false;
            this.selecaoFuncionariosControl.Name = "selecaoFuncionariosControl";
            this.selecaoFuncionariosControl.Size = new System.Drawing.Size(712, 341);
            this.selecaoFuncionariosControl.TabIndex = 0;
            this.selecaoFuncionariosControl.TabStop = false;
            this.selecaoFuncionariosControl.UtilizaFiltroHistorico = false;
            // 
            // acaoLabel
            // 
            this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.acaoLabel, null);
            this.radarCommandList.SetCommand(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(12, 8);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(248, 16);
            this.acaoLabel.TabIndex = 3;
            this.acaoLabel.Text = "Inclusão";
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.cancelarButton, null);
            this.cancelarButton.CausesValidation = false;
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(656, 406);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 2;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.okButton, null);
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(576, 406);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // mesAnoGridColumn
            // 
            this.mesAnoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.mesAnoGridColumn.MappingName = "MesAno";
            this.mesAnoGridColumn.Text = "Mês/Ano";
            // 
            // periodoGridColumn
            // 
            this.periodoGridColumn.DefaultWidth = 160;
            this.periodoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.periodoGridColumn.MappingName = null;
            this.periodoGridColumn.Text = "Período";
            // 
            // obsGridColumn
            // 
            this.obsGridColumn.DefaultWidth = 300;
            this.obsGridColumn.MappingName = "Observacoes";
            this.obsGridColumn.Text = "Observações";
            // 
            // horzSplitter
            // 
            this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.horzSplitter, null);
            this.radarCommandList.SetCommand(this.horzSplitter, null);
            this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.horzSplitter.Location = new System.Drawing.Point(0, 128);
            this.horzSplitter.Name = "horzSplitter";
            this.horzSplitter.Size = new System.Drawing.Size(740, 3);
            this.horzSplitter.TabIndex = 7;
            this.horzSplitter.TabStop = false;
            // 
            // wkGrid
            // 
            this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this.wkGrid, null);
            this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.mesAnoGridColumn,
            this.periodoGridColumn,
            this.tipoFolhaGridColumn,
            this.acrescimosGridColumn,
            this.obsGridColumn});
            this.radarCommandList.SetCommand(this.wkGrid, null);
            this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.wkGrid.Location = new System.Drawing.Point(0, 0);
            this.wkGrid.Name = "wkGrid";
            this.wkGrid.Size = new System.Drawing.Size(740, 128);
            this.wkGrid.TabIndex = 6;
            this.wkGrid.TabStop = false;
            this.wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.wkGrid_LoadCellStyle);
            // 
            // tipoFolhaGridColumn
            // 
            this.tipoFolhaGridColumn.DefaultWidth = 150;
            this.tipoFolhaGridColumn.MappingName = "TipoFolha";
            this.tipoFolhaGridColumn.Text = "Tipo Folha";
            // 
            // acrescimosGridColumn
            // 
            this.acrescimosGridColumn.DefaultWidth = 160;
            this.acrescimosGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.acrescimosGridColumn.MappingName = null;
            this.acrescimosGridColumn.Text = "Acréscimos/Deduções";
            // 
            // radarCommandList
            // 
            this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
            this.arquivoMenuItem.Index = 0;
            this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.separator1MenuItem,
            this.arquivoImprimirMenuItem,
            this.separator2MenuItem,
            this.arquivoSairMenuItem});
            this.arquivoMenuItem.Text = "&Arquivo";
            this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, null);
            this.arquivoAbrirEmpresaMenuItem.Index = 0;
            this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
            this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, null);
            this.arquivoFecharEmpresaMenuItem.Index = 1;
            this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
            this.radarCommandList.SetCommand(this.separator1MenuItem, null);
            this.separator1MenuItem.Index = 2;
            this.separator1MenuItem.Text = "-";
            this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, null);
            this.arquivoImprimirMenuItem.Index = 3;
            this.arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.arquivoImprimirMenuItem.Text = "&Imprimir...";
            this.radarCommandList.SetCommand(this.separator2MenuItem, null);
            this.separator2MenuItem.Index = 4;
            this.separator2MenuItem.Text = "-";
            this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
            this.arquivoSairMenuItem.Index = 5;
            this.arquivoSairMenuItem.Text = "&Sair";
            this.radarCommandList.SetCommand(this.editarMenuItem, null);
            this.editarMenuItem.Index = 1;
            this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.editarRecortarMenuItem,
            this.editarCopiarMenuItem,
            this.editarColarMenuItem,
            this.separator3MenuItem,
            this.editarIncluirMenuItem,
            this.editarExcluirMenuItem,
            this.editarLimparMenuItem});
            this.editarMenuItem.Text = "&Editar";
            this.radarCommandList.SetCommand(this.editarRecortarMenuItem, null);
            this.editarRecortarMenuItem.Index = 0;
            this.editarRecortarMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.editarRecortarMenuItem.Text = "&Recortar";
            this.radarCommandList.SetCommand(this.editarCopiarMenuItem, null);
            this.editarCopiarMenuItem.Index = 1;
            this.editarCopiarMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.editarCopiarMenuItem.Text = "&Copiar";
            this.radarCommandList.SetCommand(this.editarColarMenuItem, null);
            this.editarColarMenuItem.Index = 2;
            this.editarColarMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            this.editarColarMenuItem.Text = "Co&lar";
            this.radarCommandList.SetCommand(this.separator3MenuItem, null);
            this.separator3MenuItem.Index = 3;
            this.separator3MenuItem.Text = "-";
            this.radarCommandList.SetCommand(this.editarIncluirMenuItem, null);
            this.editarIncluirMenuItem.Index = 4;
            this.editarIncluirMenuItem.Text = "&Incluir";
            this.radarCommandList.SetCommand(this.editarExcluirMenuItem, null);
            this.editarExcluirMenuItem.Index = 5;
            this.editarExcluirMenuItem.Text = "&Excluir";
            this.radarCommandList.SetCommand(this.editarLimparMenuItem, null);
            this.editarLimparMenuItem.Index = 6;
            this.editarLimparMenuItem.Text = "&Limpar";
            this.radarCommandList.SetCommand(this.exibirMenuItem, null);
            this.exibirMenuItem.Index = 2;
            this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirBarraStatusMenuItem,
            this.separadorMenuItem4,
            this.exibirLocalizarMenuItem,
            this.exibirAtualizarMenuItem,
            this.menuItem2,
            this.exibirFiltroMenuItem,
            this.exibirConfigurarListaMenuItem});
            this.exibirMenuItem.Text = "E&xibir";
            this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, null);
            this.exibirBarraStatusMenuItem.Index = 0;
            this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
            this.radarCommandList.SetCommand(this.separadorMenuItem4, null);
            this.separadorMenuItem4.Index = 1;
            this.separadorMenuItem4.Text = "-";
            this.radarCommandList.SetCommand(this.exibirLocalizarMenuItem, null);
            this.exibirLocalizarMenuItem.Index = 2;
            this.exibirLocalizarMenuItem.Text = "&Localizar...";
            this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, null);
            this.exibirAtualizarMenuItem.Index = 3;
            this.exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.exibirAtualizarMenuItem.Text = "&Atualizar";
            this.radarCommandList.SetCommand(this.menuItem2, null);
            this.menuItem2.Index = 4;
            this.menuItem2.Text = "-";
            this.radarCommandList.SetCommand(this.exibirFiltroMenuItem, null);
            this.exibirFiltroMenuItem.Index = 5;
            this.exibirFiltroMenuItem.Text = "&Filtro...";
            this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, null);
            this.exibirConfigurarListaMenuItem.Index = 6;
            this.exibirConfigurarListaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirConfigurarListaPlaceHolderMenuItem});
            this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
            this.radarCommandList.SetCommand(this.exibirConfigurarListaPlaceHolderMenuItem, null);
            this.exibirConfigurarListaPlaceHolderMenuItem.Index = 0;
            this.exibirConfigurarListaPlaceHolderMenuItem.Text = "";
            this.radarCommandList.SetCommand(this.ajudaMenuItem, null);
            this.ajudaMenuItem.Index = 3;
            this.ajudaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ajudaAjudaRadarMenuItem,
            this.ajudaConteudoIndiceMenuItem,
            this.separator5MenuItem,
            this.ajudaSobreMenuItem});
            this.ajudaMenuItem.Text = "Aj&uda";
            this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, null);
            this.ajudaAjudaRadarMenuItem.Index = 0;
            this.ajudaAjudaRadarMenuItem.Text = "&Ajuda do Radar";
            this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, null);
            this.ajudaConteudoIndiceMenuItem.Index = 1;
            this.ajudaConteudoIndiceMenuItem.Text = "&Conteúdo e Índice";
            this.radarCommandList.SetCommand(this.separator5MenuItem, null);
            this.separator5MenuItem.Index = 2;
            this.separator5MenuItem.Text = "-";
            this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, null);
            this.ajudaSobreMenuItem.Index = 3;
            this.ajudaSobreMenuItem.Text = "&Sobre";
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoMenuItem,
            this.editarMenuItem,
            this.exibirMenuItem,
            this.ajudaMenuItem});
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.mesAnoRequiredFieldValidator,
            this.funcionariosCustomValidator,
            this.mesAnoCustomValidator});
            // 
            // mesAnoRequiredFieldValidator
            // 
            this.mesAnoRequiredFieldValidator.ControlToValidate = this.mesAnoTextBox;
            this.mesAnoRequiredFieldValidator.CustomMessage = false;
            this.mesAnoRequiredFieldValidator.Enabled = true;
            this.mesAnoRequiredFieldValidator.ErrorMessage = "O mês/ano do cálculo de benefícios deve ser informado.";
            // 
            // funcionariosCustomValidator
            // 
            this.funcionariosCustomValidator.ControlToValidate = this.selecaoFuncionariosControl;
            this.funcionariosCustomValidator.CustomMessage = false;
            this.funcionariosCustomValidator.Enabled = true;
            this.funcionariosCustomValidator.ErrorMessage = null;
            this.funcionariosCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.funcionariosCustomValidator_CustomValidation);
            // 
            // mesAnoCustomValidator
            // 
            this.mesAnoCustomValidator.ControlToValidate = null;
            this.mesAnoCustomValidator.CustomMessage = false;
            this.mesAnoCustomValidator.Enabled = true;
            this.mesAnoCustomValidator.ErrorMessage = null;
            this.mesAnoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.mesAnoCustomValidator_CustomValidation);
            // 
            // CalculoAcrescimoUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.Default);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.UsarSomenteConverter);
            this.formDataBinder.SetBindProperty(this, null);
            this.radarCommandList.SetCommand(this, null);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.horzSplitter);
            this.Controls.Add(this.wkGrid);
            this.Name = "CalculoAcrescimoUserControl";
            this.Size = new System.Drawing.Size(740, 568);
            this.dataPanel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.calculoTabPage.ResumeLayout(false);
            this.calculoTabPage.PerformLayout();
            this.selecaoTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selecaoFuncionariosControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container for designer components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel dataPanel;
        private WK.Windows.Forms.WKTabControl tabControl;
        private System.Windows.Forms.TabPage calculoTabPage;
        private System.Windows.Forms.Label label6;
        private WK.Windows.Forms.DataTextBox terminoAfastTextBox;
        private WK.Windows.Forms.DataTextBox inicioAfastTextBox;
        private System.Windows.Forms.Label label7;
        private WK.Windows.Forms.WKTextBox obsTextBox;
        private System.Windows.Forms.Label label5;
        private WK.Windows.Forms.DataTextBox dataFinalTextBox;
        private WK.Windows.Forms.DataTextBox mesAnoTextBox;
        private WK.Windows.Forms.DataTextBox dataInicialTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage selecaoTabPage;
        /// <summary>
        /// Supplies the selected employees or companies, and its MultiEmpresa flag decides which
        /// tag type the OK and delete paths build.
        /// </summary>
        private WK.Radar.Windows.SelecaoFuncionariosControl selecaoFuncionariosControl;
        private System.Windows.Forms.Label acaoLabel;
        private System.Windows.Forms.Button cancelarButton;
        private System.Windows.Forms.Button okButton;
        private WK.Windows.Forms.WKSplitter horzSplitter;
        /// <summary>
        /// Lists the editor's records; its period columns are filled in wkGrid_LoadCellStyle.
        /// </summary>
        private CalculoBeneficioGrid wkGrid;
        private WK.Windows.Forms.WKGridColumn mesAnoGridColumn;
        /// <summary>
        /// Has no mapping; its text is built from the payroll dates.
        /// </summary>
        private WK.Windows.Forms.WKGridColumn periodoGridColumn;
        private WK.Windows.Forms.WKGridColumn obsGridColumn;
        /// <summary>
        /// Moves values between the controls and the edited record in OnMostraRegistros and
        /// OnRecuperaRegistros.
        /// </summary>
        private WK.Windows.Forms.FormDataBinder formDataBinder;
        private WK.Radar.Windows.RadarCommandList radarCommandList;
        private System.Windows.Forms.MenuItem arquivoMenuItem;
        private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
        private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
        private System.Windows.Forms.MenuItem separator1MenuItem;
        private System.Windows.Forms.MenuItem arquivoImprimirMenuItem;
        private System.Windows.Forms.MenuItem separator2MenuItem;
        private System.Windows.Forms.MenuItem arquivoSairMenuItem;
        private System.Windows.Forms.MenuItem editarMenuItem;
        private System.Windows.Forms.MenuItem editarRecortarMenuItem;
        private System.Windows.Forms.MenuItem editarCopiarMenuItem;
        private System.Windows.Forms.MenuItem editarColarMenuItem;
        private System.Windows.Forms.MenuItem separator3MenuItem;
        private System.Windows.Forms.MenuItem editarIncluirMenuItem;
        private System.Windows.Forms.MenuItem editarExcluirMenuItem;
        private System.Windows.Forms.MenuItem editarLimparMenuItem;
        private System.Windows.Forms.MenuItem exibirMenuItem;
        private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
        private System.Windows.Forms.MenuItem separadorMenuItem4;
        private System.Windows.Forms.MenuItem exibirLocalizarMenuItem;
        private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem exibirFiltroMenuItem;
        private System.Windows.Forms.MenuItem exibirConfigurarListaMenuItem;
        private System.Windows.Forms.MenuItem exibirConfigurarListaPlaceHolderMenuItem;
        private System.Windows.Forms.MenuItem ajudaMenuItem;
        private System.Windows.Forms.MenuItem ajudaAjudaRadarMenuItem;
        private System.Windows.Forms.MenuItem ajudaConteudoIndiceMenuItem;
        private System.Windows.Forms.MenuItem separator5MenuItem;
        private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
        private System.Windows.Forms.MainMenu mainMenu;
        /// <summary>
        /// Groups the required-month, employee and month-range validators that okButton_Click
        /// checks through IsValid.
        /// </summary>
        private WK.Windows.Forms.Validators.FormValidator formValidator;
        private WK.Windows.Forms.Validators.RequiredFieldValidator mesAnoRequiredFieldValidator;
        private WK.Windows.Forms.Validators.CustomValidator funcionariosCustomValidator;
        /// <summary>
        /// Has no ControlToValidate; its check reads mesAnoTextBox directly.
        /// </summary>
        private WK.Windows.Forms.Validators.CustomValidator mesAnoCustomValidator;
        private WK.Windows.Forms.WKGridColumn tipoFolhaGridColumn;
        private System.Windows.Forms.Label label3;
        private WK.Radar.Windows.TipoFolhaComboBox tipoFolhaComboBox;
        /// <summary>
        /// Has no mapping; its text is built from the additions dates.
        /// </summary>
        private WK.Windows.Forms.WKGridColumn acrescimosGridColumn;
        #endregion

    }
}
