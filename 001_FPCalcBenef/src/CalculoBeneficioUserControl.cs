/*
 * Hosts the screen where a benefit calculation is entered for a month/year and run for the
 * selected employees, or for selected companies in multi-company mode. The constructor creates a
 * CalculoBeneficioRegistroEditor and subscribes to its events. MostraRegistros pushes a record
 * into the form and the employee selector, and RecuperaRegistros reads them back into the edited
 * record. okButton_Click validates the form, builds a CalculoBeneficioTag and runs Editor.Grava on
 * a background delegate while a progress dialog is shown. OnRegistrosGravados then shows the
 * occurrences and the results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Remoting;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Objetos.Beneficios;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace FPCalcBenef
{
    public class CalculoBeneficioUserControl : BeneficioUserControlBase
    {
        private IContainer components;
        private Panel dataPanel;
        private WKTabControl tabControl;
        private TabPage calculoTabPage;
        private WKTextBox obsTextBox;
        private Label label5;
        private DataTextBox dataFinalTextBox;
        /// <summary>
        /// Month/year of the calculation; leaving it fills the two read-only period boxes and
        /// reloads the employee list.
        /// </summary>
        private DataTextBox mesAnoTextBox;
        private DataTextBox dataInicialTextBox;
        private Label label4;
        private Label label2;
        private Label label1;
        private TabPage selecaoTabPage;
        /// <summary>
        /// Shared by the show, read, delete and OK paths; its MultiEmpresa flag decides which kind
        /// of tag is built for each operation.
        /// </summary>
        private WK.Radar.Windows.SelecaoFuncionariosControl selecaoFuncionariosControl;
        private Label acaoLabel;
        private Button cancelarButton;
        private Button okButton;
        private WKSplitter horzSplitter;
        /// <summary>
        /// Uses the same editor as this control, so selecting a row there is what drives
        /// OnMostraRegistros.
        /// </summary>
        private CalculoBeneficioGrid wkGrid;
        /// <summary>
        /// Copies values between the controls and the record's properties named in
        /// InitializeComponent (MesAno, InicioFolha, FinalFolha, Observacoes, CalcularAcrescimos).
        /// </summary>
        private FormDataBinder formDataBinder;
        private WK.Radar.Windows.RadarCommandList radarCommandList;
        private MenuItem arquivoMenuItem;
        private MenuItem arquivoAbrirEmpresaMenuItem;
        private MenuItem arquivoFecharEmpresaMenuItem;
        private MenuItem separator1MenuItem;
        private MenuItem arquivoImprimirMenuItem;
        private MenuItem separator2MenuItem;
        private MenuItem arquivoSairMenuItem;
        private MenuItem editarMenuItem;
        private MenuItem editarRecortarMenuItem;
        private MenuItem editarCopiarMenuItem;
        private MenuItem editarColarMenuItem;
        private MenuItem separator3MenuItem;
        private MenuItem editarIncluirMenuItem;
        private MenuItem editarExcluirMenuItem;
        private MenuItem editarLimparMenuItem;
        private MenuItem exibirMenuItem;
        private MenuItem exibirBarraStatusMenuItem;
        private MenuItem separadorMenuItem4;
        private MenuItem exibirLocalizarMenuItem;
        private MenuItem exibirAtualizarMenuItem;
        private MenuItem menuItem2;
        private MenuItem exibirFiltroMenuItem;
        private MenuItem exibirConfigurarListaMenuItem;
        private MenuItem exibirConfigurarListaPlaceHolderMenuItem;
        private MenuItem ajudaMenuItem;
        private MenuItem ajudaAjudaRadarMenuItem;
        private MenuItem ajudaConteudoIndiceMenuItem;
        private MenuItem separator5MenuItem;
        private MenuItem ajudaSobreMenuItem;
        private MainMenu mainMenu;
        private WKGridColumn mesAnoGridColumn;
        private WKGridColumn periodoGridColumn;
        private WKGridColumn obsGridColumn;
        /// <summary>
        /// IsValid runs the three validators added in InitializeComponent, in order:
        /// mesAnoRequired, mesAnoCustom, funcionariosCustom.
        /// </summary>
        private FormValidator formValidator;
        private RequiredFieldValidator mesAnoRequiredFieldValidator;
        private CustomValidator funcionariosCustomValidator;
        private CustomValidator mesAnoCustomValidator;
        private CheckBox calcularAcrescimosCheckBox;

        /// <summary>
        /// These overrides hand the control's own label, buttons and grid to the base class.
        /// </summary>
        public override Label AcaoLabel
        {
            get { return this.acaoLabel; }
        }

        public override Button AcceptButton
        {
            get { return this.okButton; }
        }

        public override Button CancelButton
        {
            get { return this.cancelarButton; }
        }

        public override WKGrid Grid
        {
            get { return this.wkGrid; }
        }

        public CalculoBeneficioUserControl()
        {
            this.InitializeComponent();
            // The editor, grid load and company event are skipped in the designer, where no
            // company or data source is available.
            if (!this.DesignMode)
            {
                base.Editor = new CalculoBeneficioRegistroEditor();
                this.Editor.RegistrosGravados += new RegistroEventHandler(this.OnRegistrosGravados);
                this.Editor.ExcluiRegistros += new RegistroEventHandler(this.OnExcluiRegistros);
                this.Editor.MostraRegistros += new RegistroEventHandler(this.OnMostraRegistros);
                this.Editor.RecuperaRegistros += new RegistroEventHandler(this.OnRecuperaRegistros);
                // The grid and the control share one editor instance, so grid selection and form
                // state stay on the same record.
                this.wkGrid.Editor = (RegistroEditor)this.Editor;
                this.wkGrid.Reload();
                // A static event; Dispose removes this handler, otherwise RadarInstance would keep
                // a reference to the disposed control.
                RadarInstance.InicializouEmpresa += new EmpresaEventHandler(this.OnInicializouEmpresa);
                this.selecaoFuncionariosControl.HabilitarMultiEmpresa = true;
                // Starts in inclusion mode, so the form opens empty for a new calculation.
                this.Editor.OnInclusao();
            }
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            this.wkGrid.Reload();
            this.wkGrid.ScrollToLastRow();
            // Reapplied after each company change, together with reloading the grid and scrolling
            // to its newest row.
            this.selecaoFuncionariosControl.HabilitarMultiEmpresa = true;
        }

        // encapsula o método
        public void AtualizaRegistros()
        {
            // Refreshes the editor's records first and then reloads the grid so it shows them.
            Editor.AtualizaRegistros();
            wkGrid.Reload();
        }

        internal CalculoBeneficioRegistroEditor Editor
        {
            // Returns null if the base editor is not a CalculoBeneficioRegistroEditor.
            get { return base.Editor as CalculoBeneficioRegistroEditor; }
        }

        private void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            CalculoBeneficio calculo = e.DataSource as CalculoBeneficio;
            if (calculo == null) return;

            // The period column has no MappingName, so its text is built here from the record's
            // start and end dates joined by " - ".
            if (e.Column == this.periodoGridColumn)
            {
                e.Style.Text = calculo.MesAno.DataInicial.ToShortDateString() + " - " +
                    calculo.MesAno.DataFinal.ToShortDateString();
            }
        }

        private void mesAnoTextBox_Leave(object sender, EventArgs e)
        {
            // MesAno.MinValue means no month has been entered; in that case nothing is filled and
            // the selection tab is disabled.
            if (mesAnoTextBox.MesAno != MesAno.MinValue)
            {
                // The dates are rewritten only when the start date changes, so leaving the box
                // again with the same month keeps the current values.
                if (dataInicialTextBox.Data != mesAnoTextBox.MesAno.DataInicial)
                {
                    dataInicialTextBox.Data = mesAnoTextBox.MesAno.DataInicial;
                    dataFinalTextBox.Data = mesAnoTextBox.MesAno.DataFinal;
                }

                FuncionarioFiltroRegraFolha13Integral regraFiltro = new FuncionarioFiltroRegraFolha13Integral(
                    dataInicialTextBox.Data, dataFinalTextBox.Data);

                // BeginUpdate/EndUpdate wrap the reload so the list is refreshed once, for
                // employees filtered by the period dates.
                selecaoFuncionariosControl.BeginUpdate();
                selecaoFuncionariosControl.Mostra(regraFiltro);
                selecaoFuncionariosControl.EndUpdate();
            }

            tabControl.EnableTab(selecaoTabPage, mesAnoTextBox.MesAno != MesAno.MinValue);
        }

        private void OnAbortouCalculo(object sender, EventArgs e)
        {
            // Raised when the user aborts from the progress dialog opened in okButton_Click.
            this.Editor.AbortaGravacao();
        }

        /// <summary>
        /// Declared so OnGravaCalculo can be started with BeginInvoke and run off the UI thread.
        /// </summary>
        private delegate void GravaCalculosEventHandler(CalculoBeneficioTag calculoTag);

        private void OnGravaCalculo(CalculoBeneficioTag calculoTag)
        {
            this.Editor.Grava(calculoTag);
        }

        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            this.formDataBinder.Recupera(e.Registros);
            // Only the first record is handled; the employee list of the calculation is rebuilt
            // from the current selection.
            CalculoBeneficio calculo = e.Registros[0].Editado as CalculoBeneficio;
            if (calculo != null)
            {
                calculo.LimpaFuncionarios();
                FuncionarioSimplificado[] funcionarios = selecaoFuncionariosControl.FuncionariosSelecionados;
                // Sorts the selected employees by code, so ids are stored in code order whatever
                // order they were selected in.
                Array.Sort<FuncionarioSimplificado>(funcionarios, FuncionarioSimplificado.CodigoComparer.CreateInstance());

                calculo.AdicionaFuncionario(Array.ConvertAll(funcionarios, delegate(FuncionarioSimplificado func)
                {
                    return func.Id;
                }));
            }
        }

        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            this.formDataBinder.Mostra(e.Registros);
            CalculoBeneficio calculo = e.Registros[0].Editado as CalculoBeneficio;
            if (calculo != null)
            {
                // Reloads the employee list for the record's own payroll period and then
                // preselects the employees already calculated.
                FuncionarioFiltroRegraFolha13Integral regraFiltro = new FuncionarioFiltroRegraFolha13Integral(
                    calculo.InicioFolha, calculo.FinalFolha);

                selecaoFuncionariosControl.BeginUpdate();
                selecaoFuncionariosControl.Mostra(regraFiltro);
                selecaoFuncionariosControl.Selecionados = calculo.GetFuncionariosCalculados();
                selecaoFuncionariosControl.EndUpdate();
            }

            // A saved record (Id not 0) keeps its month/year fixed; only a new one can have it
            // typed.
            this.mesAnoTextBox.ReadOnly = (calculo.Id != 0);

            if (this.Editor.EmInclusao)
            {
                wkGrid.Selections.Clear();
                this.mesAnoTextBox.Focus();
            }

            // During inclusion the selection tab stays disabled until mesAnoTextBox_Leave enables
            // it for a filled month.
            tabControl.EnableTab(selecaoTabPage, !Editor.EmInclusao);
            if (Editor.EmInclusao)
            {
                tabControl.SelectTab(calculoTabPage);
            }
        }

        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            // Uses Inicial, the stored state of the record, not the edited one.
            CalculoBeneficio calculo = (e.Registros[0].Inicial as CalculoBeneficio);
            if (calculo != null)
            {
                CalculoBeneficioTag calculoTag;
                if (selecaoFuncionariosControl.MultiEmpresa)
                {
                    // In multi-company mode the delete covers every selected company and has no
                    // progress handler.
                    calculoTag = new CalculoBeneficioMultiEmpresaTag(selecaoFuncionariosControl.EmpresasSelecionadas, null);
                }
                else
                {
                    List<uint> funcionarios = new List<uint>();

                    uint[] idsFuncionarioCalculados = calculo.GetFuncionariosCalculados();
                    uint[] idsFuncionarioSelecionados = selecaoFuncionariosControl.Selecionados;

                    // Keeps only ids that are both calculated and currently selected, in
                    // calculated order; e.g. calculated {5,7,9} and selected {7,9,12} give {7,9}.
                    foreach (uint funcionario in idsFuncionarioCalculados)
                    {
                        if (Array.IndexOf(idsFuncionarioSelecionados, funcionario) != -1)
                            funcionarios.Add(funcionario);
                    }

                    calculoTag = new CalculoBeneficioEmpresaUnicaTag(funcionarios.ToArray(), null);
                }

                // Forwards the delete to the editor with the tag that defines its scope.
                Editor.OnExcluiRegistros(new RegistroEventArgs(e.Registros, calculoTag));
            }
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            OcorrenciaCollection ocorrencias = new OcorrenciaCollection();
            List<ResultadoCalculoBeneficio> resultados = new List<ResultadoCalculoBeneficio>();

            // Ends the progress process tied to the handler that okButton_Click placed in the tag.
            ProgressBarForm.FinalizaProcesso((e.Tag as CalculoBeneficioTag).RemoteEventHandler);

            if (e.Tag is CalculoBeneficioEmpresaUnicaTag)
            {
                CalculoBeneficioEmpresaUnicaTag empresaUnicaTag = (e.Tag as CalculoBeneficioEmpresaUnicaTag);

                // A single-company result is always shown, even if it calculated no benefits.
                ocorrencias.AddRange(empresaUnicaTag.Resultado.Ocorrencias);
                resultados.Add(empresaUnicaTag.Resultado);
            }
            else if (e.Tag is CalculoBeneficioMultiEmpresaTag)
            {
                CalculoBeneficioMultiEmpresaTag multiEmpresaTag = (e.Tag as CalculoBeneficioMultiEmpresaTag);
                
                foreach (ResultadoCalculoBeneficio rescalc in multiEmpresaTag.Resultados)
                {
                    ocorrencias.AddRange(rescalc.Ocorrencias);

                    // In multi-company mode, companies whose result has no calculated benefits add
                    // their occurrences but are left out of the results dialog.
                    if (rescalc.BeneficiosCalculados != null && rescalc.BeneficiosCalculados.Any())
                        resultados.Add(rescalc);
                }
            }
        
            MostraOcorrencias(ocorrencias);
            // Occurrences are shown before the results dialog, and the multi-company layout is
            // used only for a multi-company tag.
            MostraCalculoBeneficio(resultados.ToArray(), e.Tag is CalculoBeneficioMultiEmpresaTag);
        }

        public void MostraCalculoBeneficio(CalculoBeneficio calculo, bool multiEmpresa)
        {
            List<ResultadoCalculoBeneficio> resultados = new List<ResultadoCalculoBeneficio>();

            // pesquisa a competência em cada empresa
            if (multiEmpresa)
            {
                // For each company of the current company's office, looks up a calculation with
                // the same MesAno and its calculated benefit; companies missing either one are
                // skipped.
                foreach (AbreEmpresaResult emp in RadarInstance.GetEmpresasEscritorio(RadarInstance.EmpresaAtual).ToList())
                {
                    // Each Biz object is bound to one company and is disposed before the loop
                    // moves on.
                    using (CalculoBeneficioBiz calcbiz = new CalculoBeneficioBiz(emp))
                    {
                        CalculoBeneficio calcempresa = calcbiz.Existe(calculo.MesAno);
                        if (calcempresa != null)
                        {
                            using (BeneficioFuncionarioBiz funcbiz = new BeneficioFuncionarioBiz(emp))
                            {
                                BeneficioCalculado beneficiocalculado = funcbiz.LeCalculado(calcempresa);

                                if (beneficiocalculado != null)
                                {
                                    resultados.Add(new ResultadoCalculoBeneficio(emp, calcempresa, beneficiocalculado.GetFuncionarios(), null));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The single-company result has no employee list; only the company and the
                // calculation are passed.
                resultados.Add(new ResultadoCalculoBeneficio(RadarInstance.EmpresaAtual, calculo, null, null));
            }

            this.MostraCalculoBeneficio(resultados.ToArray(), multiEmpresa);
        }

        private void MostraOcorrencias(OcorrenciaCollection ocorrencias)
        {
            // The third argument of each column names the occurrence property it shows: Empresa,
            // Funcionario and Message.
            WKGridColumnCollection gridColunas = new WKGridColumnCollection(new WKGridColumn[] { 
                new WKGridColumn("Empresa", 120, "Empresa"),
                new WKGridColumn(StringHelper.FirstCharToUpper(Funcionario.DescricaoTela), 120, "Funcionario"),
                new WKGridColumn("Descrição", 280, "Message") });

            OcorrenciaForm.MostraOcorrencias(ocorrencias, gridColunas, this, "");
        }

        public void MostraCalculoBeneficio(ResultadoCalculoBeneficio[] resultados, bool multiEmpresa)
        {
            // Modal; the form is disposed as soon as it closes.
            using (ResultadoCalculoBeneficioForm frm = new ResultadoCalculoBeneficioForm(resultados, multiEmpresa))
            {
                frm.ShowDialog(this);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Called before validation; mesAnoCustomValidator reads the edited record from
            // Editor.Selecionados[0].
            this.Editor.Recupera();

            if (!formValidator.IsValid)
                return;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                CalculoBeneficioTag calculoTag;

                using (ProgressBarForm progressoForm = new ProgressBarForm())
                {
                    progressoForm.FormPodeAbortar = true;
                    // Aborting from the dialog calls Editor.AbortaGravacao through
                    // OnAbortouCalculo.
                    progressoForm.Abortou += new EventHandler(this.OnAbortouCalculo);

                    // Handed on inside the tag so the calculation can report to this progress
                    // form.
                    RemoteEventHandler handler = progressoForm.GetRemoteEventHandler();

                    if (selecaoFuncionariosControl.MultiEmpresa)
                    {
                        calculoTag = new CalculoBeneficioMultiEmpresaTag(selecaoFuncionariosControl.EmpresasSelecionadas, handler);
                    }
                    else
                    {
                        List<uint> idsFuncionariosDesconsiderar = new List<uint>();

                        // verifica se algum funcionario foi retirado da seleção
                        if (Editor.Selecionados.Count > 0)
                        {
                            CalculoBeneficio calculoAtual = (CalculoBeneficio)Editor.Selecionados[0].Editado;
                            uint[] idsFuncionarioCalculados = ((CalculoBeneficio)Editor.Selecionados[0].Inicial).GetFuncionariosCalculados();
                            uint[] idsFuncionarioSelecionados = calculoAtual.GetFuncionarios();

                            foreach (uint idFuncionario in idsFuncionarioCalculados)
                            {
                                // On the first calculated id missing from the edited selection,
                                // the user is asked once; break stops further prompts.
                                if (Array.IndexOf(idsFuncionarioSelecionados, idFuncionario) == -1)
                                {
                                    DialogResult resp = MessageBox.Show("Alguns " + Funcionario.DescricaoTelaPlural + " foram retirados da seleção para o cálculo de benefícios.\n"
                                        + "Deseja manter os cálculos anteriores para esses " + Funcionario.DescricaoTelaPlural + "?", "Radar Folha",
                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                                    // Cancel leaves without starting any calculation.
                                    if (resp == DialogResult.Cancel)
                                        return;

                                    if (resp == DialogResult.No)
                                    {
                                        // No collects every removed id; e.g. calculated {5,7,9}
                                        // with selection {7} gives {5,9}. Yes keeps the list
                                        // empty.
                                        foreach (uint id in idsFuncionarioCalculados)
                                        {
                                            if (Array.IndexOf(idsFuncionarioSelecionados, id) == -1)
                                                idsFuncionariosDesconsiderar.Add(id);
                                        }
                                    }

                                    break;
                                }
                            }
                        }

                        calculoTag = new CalculoBeneficioEmpresaUnicaTag(idsFuncionariosDesconsiderar.ToArray(), handler);
                    }

                    // começa o cálculo
                    GravaCalculosEventHandler calcularBeneficioMethod = new GravaCalculosEventHandler(OnGravaCalculo);
                    // Grava runs on a thread-pool thread while the UI thread shows the progress
                    // dialog.
                    IAsyncResult ar = calcularBeneficioMethod.BeginInvoke(calculoTag, null, null);

                    // Blocks here until the progress form closes.
                    progressoForm.ShowDialog(this.FindForm());

                    // aguarda término da operação
                    this.Cursor = Cursors.WaitCursor;
                    // Pumps messages until the background call has completed, so the window keeps
                    // repainting meanwhile.
                    while (!ar.IsCompleted)
                    {
                        Application.DoEvents();
                    }
                    // EndInvoke returns only after Grava has ended and rethrows any exception it
                    // raised.
                    calcularBeneficioMethod.EndInvoke(ar);
                    // Returns the form to a new, empty entry after the calculation.
                    this.Editor.OnInclusao();
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs on every exit path, including the Cancel return and exceptions.
                this.Cursor = Cursors.Arrow;
            } 
        }

        private void mesAnoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // These checks run only when the current company is among the selected companies.
            if (this.selecaoFuncionariosControl.EmpresasSelecionadas.Contains(RadarInstance.EmpresaAtual))
            {
                CalculoBeneficio calculoBeneficio = (CalculoBeneficio)this.Editor.Selecionados[0].Editado;
                CalculoBeneficio comp = this.Editor.CalculoBeneficioBiz.Existe(calculoBeneficio.MesAno);

                // Another calculation for the same month fails the check; the record's own Id does
                // not, so editing an existing calculation passes.
                if (comp != null && comp.Id != calculoBeneficio.Id)
                {
                    e.IsValid = false;
                    e.ErrorMessage = "Já existe um cálculo de benefícios definido para a competência '" + Conversao.ParaString(comp.MesAno) + "'.";
                }
                else
                {
                    PeriodoMovimentacaoBloqueio periodo = Editor.CalculoBeneficioBiz.LePeriodoMovimentacaoBloqueio();

                    // New entries must lie within the movement period and after the lock month;
                    // the first check that fails sets the message.
                    if (Editor.EmInclusao)
                    {
                        if (mesAnoTextBox.MesAno < periodo.InicioMovimentacao)
                        {
                            e.IsValid = false;
                            e.ErrorMessage = String.Format("Mês/Ano deve ser maior ou igual ao campo \"Mês Inicial\" do período de movimentação do Radar Empresarial ({0}).", periodo.InicioMovimentacao.ToString());
                        }
                        else if (mesAnoTextBox.MesAno > periodo.TerminoMovimentacao)
                        {
                            e.IsValid = false;
                            e.ErrorMessage = String.Format("Mês/Ano deve ser menor ou igual ao campo \"Mês Final\" do período de movimentação do Radar Empresarial ({0}).", periodo.TerminoMovimentacao.ToString());
                        } 
                        else if (mesAnoTextBox.MesAno <= periodo.BloquearAte)
                        {
                            e.IsValid = false;
                            e.ErrorMessage = String.Format("Mês/Ano deve ser maior que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodo.BloquearAte.ToString());
                        }
                    }
                    else
                    {
                        // Existing records are checked only against the lock month, not against
                        // the movement period.
                        if (mesAnoTextBox.MesAno <= periodo.BloquearAte)
                        {
                            e.IsValid = false;
                            e.ErrorMessage = String.Format("Não é permitido calcuár mês/Ano menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodo.BloquearAte.ToString());
                        }
                    }
                }
            }
        }
        
        private void funcionariosCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (selecaoFuncionariosControl.MultiEmpresa)
            {
                // não faz validação de funcionarios em cálculo multi-empresa
                e.IsValid = true;
            }
            else
            {
                // Valid only if at least one employee is selected; the message is assigned on
                // either outcome.
                e.IsValid = (selecaoFuncionariosControl.Selecionados != null && selecaoFuncionariosControl.Selecionados.Length > 0);
                e.ErrorMessage = String.Format("Nenhum {0} foi selecionado para o período {1}", Funcionario.DescricaoTela, mesAnoTextBox.MesAno.ToString());
            }
        }

        private void cancelarButton_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not only the current edit.
            Application.Exit();
        }

        #region Windows Generated Code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // Removing with a new delegate works because delegates compare equal when target
                // and method match.
                RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
            }
            base.Dispose(disposing);
        }
       
        /// <summary>
        /// The grid is docked at the top with 128 px, followed by a 3 px splitter, and the data
        /// panel fills the rest. The period date boxes are read-only and are filled only by
        /// mesAnoTextBox_Leave or the binder.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            dataPanel = new System.Windows.Forms.Panel();
            tabControl = new WK.Windows.Forms.WKTabControl();
            calculoTabPage = new System.Windows.Forms.TabPage();
            calcularAcrescimosCheckBox = new System.Windows.Forms.CheckBox();
            obsTextBox = new WK.Windows.Forms.WKTextBox();
            label5 = new System.Windows.Forms.Label();
            dataFinalTextBox = new WK.Windows.Forms.DataTextBox();
            mesAnoTextBox = new WK.Windows.Forms.DataTextBox();
            dataInicialTextBox = new WK.Windows.Forms.DataTextBox();
            label4 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            selecaoTabPage = new System.Windows.Forms.TabPage();
            selecaoFuncionariosControl = new WK.Radar.Windows.SelecaoFuncionariosControl();
            acaoLabel = new System.Windows.Forms.Label();
            cancelarButton = new System.Windows.Forms.Button();
            okButton = new System.Windows.Forms.Button();
            mesAnoGridColumn = new WK.Windows.Forms.WKGridColumn();
            periodoGridColumn = new WK.Windows.Forms.WKGridColumn();
            obsGridColumn = new WK.Windows.Forms.WKGridColumn();
            horzSplitter = new WK.Windows.Forms.WKSplitter();
            wkGrid = new CalculoBeneficioGrid();
            radarCommandList = new WK.Radar.Windows.RadarCommandList(components);
            arquivoMenuItem = new System.Windows.Forms.MenuItem();
            arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            separator1MenuItem = new System.Windows.Forms.MenuItem();
            arquivoImprimirMenuItem = new System.Windows.Forms.MenuItem();
            separator2MenuItem = new System.Windows.Forms.MenuItem();
            arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            editarMenuItem = new System.Windows.Forms.MenuItem();
            editarRecortarMenuItem = new System.Windows.Forms.MenuItem();
            editarCopiarMenuItem = new System.Windows.Forms.MenuItem();
            editarColarMenuItem = new System.Windows.Forms.MenuItem();
            separator3MenuItem = new System.Windows.Forms.MenuItem();
            editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
            editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
            editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            exibirMenuItem = new System.Windows.Forms.MenuItem();
            exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            separadorMenuItem4 = new System.Windows.Forms.MenuItem();
            exibirLocalizarMenuItem = new System.Windows.Forms.MenuItem();
            exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            menuItem2 = new System.Windows.Forms.MenuItem();
            exibirFiltroMenuItem = new System.Windows.Forms.MenuItem();
            exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
            ajudaMenuItem = new System.Windows.Forms.MenuItem();
            ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            separator5MenuItem = new System.Windows.Forms.MenuItem();
            ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            mainMenu = new System.Windows.Forms.MainMenu(components);
            formDataBinder = new WK.Windows.Forms.FormDataBinder();
            formValidator = new WK.Windows.Forms.Validators.FormValidator();
            mesAnoRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            funcionariosCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            mesAnoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            dataPanel.SuspendLayout();
            tabControl.SuspendLayout();
            calculoTabPage.SuspendLayout();
            selecaoTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(selecaoFuncionariosControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(wkGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radarCommandList)).BeginInit();
            SuspendLayout();
            // 
            // dataPanel
            // 
            dataPanel.AutoScroll = true;
            dataPanel.AutoScrollMinSize = new System.Drawing.Size(480, 190);
            dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataPanel.Controls.Add(tabControl);
            dataPanel.Controls.Add(acaoLabel);
            dataPanel.Controls.Add(cancelarButton);
            dataPanel.Controls.Add(okButton);
            dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            dataPanel.Location = new System.Drawing.Point(0, 131);
            dataPanel.Name = "dataPanel";
            dataPanel.Size = new System.Drawing.Size(740, 437);
            dataPanel.TabIndex = 0;
            // 
            // tabControl
            // 
            tabControl.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            formDataBinder.SetBindActions(tabControl, WK.Windows.Forms.DataBindActions.Default);
            formDataBinder.SetBindFormat(tabControl, WK.Windows.Forms.DataBindFormat.None);
            formDataBinder.SetBindProperty(tabControl, null);
            radarCommandList.SetCommand(tabControl, null);
            tabControl.Controls.Add(calculoTabPage);
            tabControl.Controls.Add(selecaoTabPage);
            tabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            tabControl.Location = new System.Drawing.Point(5, 27);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(726, 373);
            tabControl.TabIndex = 0;
            tabControl.TabStop = false;
            // 
            // calculoTabPage
            // 
            calculoTabPage.Controls.Add(calcularAcrescimosCheckBox);
            calculoTabPage.Controls.Add(obsTextBox);
            calculoTabPage.Controls.Add(label5);
            calculoTabPage.Controls.Add(dataFinalTextBox);
            calculoTabPage.Controls.Add(mesAnoTextBox);
            calculoTabPage.Controls.Add(dataInicialTextBox);
            calculoTabPage.Controls.Add(label4);
            calculoTabPage.Controls.Add(label2);
            calculoTabPage.Controls.Add(label1);
            calculoTabPage.Location = new System.Drawing.Point(4, 22);
            calculoTabPage.Name = "calculoTabPage";
            calculoTabPage.Padding = new System.Windows.Forms.Padding(3);
            calculoTabPage.Size = new System.Drawing.Size(718, 347);
            calculoTabPage.TabIndex = 0;
            calculoTabPage.Text = "Cálculo";
            calculoTabPage.UseVisualStyleBackColor = true;
            // 
            // calcularAcrescimosCheckBox
            // 
            calcularAcrescimosCheckBox.AutoSize = true;
            formDataBinder.SetBindActions(calcularAcrescimosCheckBox, WK.Windows.Forms.DataBindActions.Default);
            formDataBinder.SetBindFormat(calcularAcrescimosCheckBox, WK.Windows.Forms.DataBindFormat.None);
            formDataBinder.SetBindProperty(calcularAcrescimosCheckBox, "CalcularAcrescimos");
            radarCommandList.SetCommand(calcularAcrescimosCheckBox, null);
            calcularAcrescimosCheckBox.Location = new System.Drawing.Point(97, 138);
            calcularAcrescimosCheckBox.Name = "calcularAcrescimosCheckBox";
            calcularAcrescimosCheckBox.Size = new System.Drawing.Size(293, 17);
            calcularAcrescimosCheckBox.TabIndex = 4;
            calcularAcrescimosCheckBox.Text = "Efetuar cálculo de acréscimos/deduções dos benefícios";
            calcularAcrescimosCheckBox.UseVisualStyleBackColor = true;
            // 
            // obsTextBox
            // 
            obsTextBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            formDataBinder.SetBindActions(obsTextBox, WK.Windows.Forms.DataBindActions.Default);
            formDataBinder.SetBindFormat(obsTextBox, WK.Windows.Forms.DataBindFormat.None);
            formDataBinder.SetBindProperty(obsTextBox, "Observacoes");
            radarCommandList.SetCommand(obsTextBox, null);
            obsTextBox.Location = new System.Drawing.Point(97, 62);
            obsTextBox.Multiline = true;
            obsTextBox.Name = "obsTextBox";
            obsTextBox.Size = new System.Drawing.Size(615, 70);
            obsTextBox.TabIndex = 3;
            // 
            // label5
            // 
            label5.AutoSize = true;
            formDataBinder.SetBindActions(label5, WK.Windows.Forms.DataBindActions.Default);
            formDataBinder.SetBindFormat(label5, WK.Windows.Forms.DataBindFormat.None);
            formDataBinder.SetBindProperty(label5, null);
            radarCommandList.SetCommand(label5, null);
            label5.Location = new System.Drawing.Point(191, 43);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(13, 13);
            label5.TabIndex = 7;
            label5.Text = "a";
            // 
            // dataFinalTextBox
            // 
            formDataBinder.SetBindActions(dataFinalTextBox, WK.Windows.Forms.DataBindActions.Default);
            formDataBinder.SetBindFormat(dataFinalTextBox, WK.Windows.Forms.DataBindFormat.None);
            formDataBinder.SetBindProperty(dataFinalTextBox, "FinalFolha");
            radarCommandList.SetCommand(dataFinalTextBox, null);
            dataFinalTextBox.Location = new System.Drawing.Point(210, 36);
            dataFinalTextBox.Name = "dataFinalTextBox";
            dataFinalTextBox.ReadOnly = true;
            dataFinalTextBox.Size = new System.Drawing.Size(88, 20);
            dataFinalTextBox.TabIndex = 2;
            dataFinalTextBox.TabStop = false;
            dataFinalTextBox.Text = "00/00/0000";
            // 
            // mesAnoTextBox
            // 
            formDataBinder.SetBindActions(mesAnoTextBox, WK.Windows.Forms.DataBindActions.Default);
            formDataBinder.SetBindFormat(mesAnoTextBox, WK.Windows.Forms.DataBindFormat.None);
            formDataBinder.SetBindProperty(mesAnoTextBox, "MesAno");
            radarCommandList.SetCommand(mesAnoTextBox, null);
            mesAnoTextBox.Location = new System.Drawing.Point(97, 10);
            mesAnoTextBox.Name = "mesAnoTextBox";
            mesAnoTextBox.Size = new System.Drawing.Size(68, 20);
            mesAnoTextBox.TabIndex = 0;
            mesAnoTextBox.Text = "00/0000";
            mesAnoTextBox.Tipo = WK.Windows.Forms.TipoDataTextBox.MesAno;
            mesAnoTextBox.Leave += new System.EventHandler(mesAnoTextBox_Leave);
            // 
            // dataInicialTextBox
            // 
            formDataBinder.SetBindActions(dataInicialTextBox, WK.Windows.Forms.DataBindActions.Default);
            formDataBinder.SetBindFormat(dataInicialTextBox, WK.Windows.Forms.DataBindFormat.None);
            formDataBinder.SetBindProperty(dataInicialTextBox, "InicioFolha");
            radarCommandList.SetCommand(dataInicialTextBox, null);
            dataInicialTextBox.Location = new System.Drawing.Point(97, 36);
            dataInicialTextBox.Name = "dataInicialTextBox";
            dataInicialTextBox.ReadOnly = true;
            dataInicialTextBox.Size = new System.Drawing.Size(88, 20);
            dataInicialTextBox.TabIndex = 1;
            dataInicialTextBox.TabStop = false;
            dataInicialTextBox.Text = "00/00/0000";
            // 
            // label4
            // 
            label4.AutoSize = true;
            formDataBinder.SetBindActions(label4, WK.Windows.Forms.DataBindActions.Default);
            formDataBinder.SetBindFormat(label4, WK.Windows.Forms.DataBindFormat.None);
            formDataBinder.SetBindProperty(label4, null);
            radarCommandList.SetCommand(label4, null);
            label4.Location = new System.Drawing.Point(6, 69);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(73, 13);
            label4.TabIndex = 13;
            label4.Text = "Observações:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            formDataBinder.SetBindActions(label2, WK.Windows.Forms.DataBindActions.Default);
            formDataBinder.SetBindFormat(label2, WK.Windows.Forms.DataBindFormat.None);
            formDataBinder.SetBindProperty(label2, null);
            radarCommandList.SetCommand(label2, null);
            label2.Location = new System.Drawing.Point(6, 43);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(48, 13);
            label2.TabIndex = 6;
            label2.Text = "Período:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            formDataBinder.SetBindActions(label1, WK.Windows.Forms.DataBindActions.Default);
            formDataBinder.SetBindFormat(label1, WK.Windows.Forms.DataBindFormat.None);
            formDataBinder.SetBindProperty(label1, null);
            radarCommandList.SetCommand(label1, null);
            label1.Location = new System.Drawing.Point(6, 17);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(54, 13);
            label1.TabIndex = 5;
            label1.Text = "Mês/Ano:";
            // 
            // selecaoTabPage
            // 
            selecaoTabPage.Controls.Add(selecaoFuncionariosControl);
            selecaoTabPage.Location = new System.Drawing.Point(4, 22);
            selecaoTabPage.Name = "selecaoTabPage";
            selecaoTabPage.Padding = new System.Windows.Forms.Padding(3);
            selecaoTabPage.Size = new System.Drawing.Size(718, 347);
            selecaoTabPage.TabIndex = 1;
            selecaoTabPage.Text = "Seleção";
            selecaoTabPage.UseVisualStyleBackColor = true;
            // 
            // selecaoFuncionariosControl
            // 
            formDataBinder.SetBindActions(selecaoFuncionariosControl, WK.Windows.Forms.DataBindActions.Default);
            formDataBinder.SetBindFormat(selecaoFuncionariosControl, WK.Windows.Forms.DataBindFormat.None);
            formDataBinder.SetBindProperty(selecaoFuncionariosControl, null);
            radarCommandList.SetCommand(selecaoFuncionariosControl, null);
            selecaoFuncionariosControl.Dock = System.Windows.Forms.DockStyle.Fill;
            selecaoFuncionariosControl.GrupoEmpresas = false;
            selecaoFuncionariosControl.Location = new System.Drawing.Point(3, 3);
            selecaoFuncionariosControl.MultiEmpresa = false;
            selecaoFuncionariosControl.Name = "selecaoFuncionariosControl";
            selecaoFuncionariosControl.Size = new System.Drawing.Size(712, 341);
            selecaoFuncionariosControl.TabIndex = 0;
            selecaoFuncionariosControl.TabStop = false;
            selecaoFuncionariosControl.UtilizaFiltroHistorico = false;
            // 
            // acaoLabel
            // 
            formDataBinder.SetBindActions(acaoLabel, WK.Windows.Forms.DataBindActions.Default);
            formDataBinder.SetBindFormat(acaoLabel, WK.Windows.Forms.DataBindFormat.None);
            formDataBinder.SetBindProperty(acaoLabel, null);
            radarCommandList.SetCommand(acaoLabel, null);
            acaoLabel.Location = new System.Drawing.Point(12, 8);
            acaoLabel.Name = "acaoLabel";
            acaoLabel.Size = new System.Drawing.Size(248, 16);
            acaoLabel.TabIndex = 3;
            acaoLabel.Text = "Inclusão";
            // 
            // cancelarButton
            // 
            cancelarButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            formDataBinder.SetBindActions(cancelarButton, WK.Windows.Forms.DataBindActions.Default);
            formDataBinder.SetBindFormat(cancelarButton, WK.Windows.Forms.DataBindFormat.None);
            formDataBinder.SetBindProperty(cancelarButton, null);
            cancelarButton.CausesValidation = false;
            radarCommandList.SetCommand(cancelarButton, null);
            cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelarButton.Location = new System.Drawing.Point(656, 406);
            cancelarButton.Name = "cancelarButton";
            cancelarButton.Size = new System.Drawing.Size(75, 23);
            cancelarButton.TabIndex = 1;
            cancelarButton.Text = "Cancelar";
            cancelarButton.Click += new System.EventHandler(cancelarButton_Click);
            // 
            // okButton
            // 
            okButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            formDataBinder.SetBindActions(okButton, WK.Windows.Forms.DataBindActions.Default);
            formDataBinder.SetBindFormat(okButton, WK.Windows.Forms.DataBindFormat.None);
            formDataBinder.SetBindProperty(okButton, null);
            radarCommandList.SetCommand(okButton, null);
            okButton.Location = new System.Drawing.Point(576, 406);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 0;
            okButton.Text = "OK";
            okButton.Click += new System.EventHandler(okButton_Click);
            // 
            // mesAnoGridColumn
            // 
            mesAnoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            mesAnoGridColumn.MappingName = "MesAno";
            mesAnoGridColumn.Text = "Mês/Ano";
            // 
            // periodoGridColumn
            // 
            periodoGridColumn.DefaultWidth = 160;
            periodoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            periodoGridColumn.MappingName = null;
            periodoGridColumn.Text = "Período";
            // 
            // obsGridColumn
            // 
            obsGridColumn.DefaultWidth = 250;
            obsGridColumn.MappingName = "Observacoes";
            obsGridColumn.Text = "Observações";
            // 
            // horzSplitter
            // 
            formDataBinder.SetBindActions(horzSplitter, WK.Windows.Forms.DataBindActions.Default);
            formDataBinder.SetBindFormat(horzSplitter, WK.Windows.Forms.DataBindFormat.None);
            formDataBinder.SetBindProperty(horzSplitter, null);
            radarCommandList.SetCommand(horzSplitter, null);
            horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            horzSplitter.Location = new System.Drawing.Point(0, 128);
            horzSplitter.Name = "horzSplitter";
            horzSplitter.Size = new System.Drawing.Size(740, 3);
            horzSplitter.TabIndex = 7;
            horzSplitter.TabStop = false;
            // 
            // wkGrid
            // 
            formDataBinder.SetBindActions(wkGrid, WK.Windows.Forms.DataBindActions.Default);
            formDataBinder.SetBindFormat(wkGrid, WK.Windows.Forms.DataBindFormat.None);
            formDataBinder.SetBindProperty(wkGrid, null);
            wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] { mesAnoGridColumn, periodoGridColumn, obsGridColumn });
            radarCommandList.SetCommand(wkGrid, null);
            wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
            wkGrid.Location = new System.Drawing.Point(0, 0);
            wkGrid.Name = "wkGrid";
            wkGrid.Size = new System.Drawing.Size(740, 128);
            wkGrid.TabIndex = 6;
            wkGrid.TabStop = false;
            wkGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(wkGrid_LoadCellStyle);
            // 
            // arquivoMenuItem
            // 
            radarCommandList.SetCommand(arquivoMenuItem, null);
            arquivoMenuItem.Index = 0;
            arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {arquivoAbrirEmpresaMenuItem, arquivoFecharEmpresaMenuItem, separator1MenuItem, arquivoImprimirMenuItem, separator2MenuItem, arquivoSairMenuItem});
            arquivoMenuItem.Text = "&Arquivo";
            // 
            // arquivoAbrirEmpresaMenuItem
            // 
            radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, null);
            arquivoAbrirEmpresaMenuItem.Index = 0;
            arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
            // 
            // arquivoFecharEmpresaMenuItem
            // 
            radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, null);
            arquivoFecharEmpresaMenuItem.Index = 1;
            arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
            // 
            // separator1MenuItem
            // 
            radarCommandList.SetCommand(separator1MenuItem, null);
            separator1MenuItem.Index = 2;
            separator1MenuItem.Text = "-";
            // 
            // arquivoImprimirMenuItem
            // 
            radarCommandList.SetCommand(arquivoImprimirMenuItem, null);
            arquivoImprimirMenuItem.Index = 3;
            arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            arquivoImprimirMenuItem.Text = "&Imprimir...";
            // 
            // separator2MenuItem
            // 
            radarCommandList.SetCommand(separator2MenuItem, null);
            separator2MenuItem.Index = 4;
            separator2MenuItem.Text = "-";
            // 
            // arquivoSairMenuItem
            // 
            radarCommandList.SetCommand(arquivoSairMenuItem, null);
            arquivoSairMenuItem.Index = 5;
            arquivoSairMenuItem.Text = "&Sair";
            // 
            // editarMenuItem
            // 
            radarCommandList.SetCommand(editarMenuItem, null);
            editarMenuItem.Index = 1;
            editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {editarRecortarMenuItem, editarCopiarMenuItem, editarColarMenuItem, separator3MenuItem, editarIncluirMenuItem, editarExcluirMenuItem, editarLimparMenuItem});
            editarMenuItem.Text = "&Editar";
            // 
            // editarRecortarMenuItem
            // 
            radarCommandList.SetCommand(editarRecortarMenuItem, null);
            editarRecortarMenuItem.Index = 0;
            editarRecortarMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            editarRecortarMenuItem.Text = "&Recortar";
            // 
            // editarCopiarMenuItem
            // 
            radarCommandList.SetCommand(editarCopiarMenuItem, null);
            editarCopiarMenuItem.Index = 1;
            editarCopiarMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            editarCopiarMenuItem.Text = "&Copiar";
            // 
            // editarColarMenuItem
            // 
            radarCommandList.SetCommand(editarColarMenuItem, null);
            editarColarMenuItem.Index = 2;
            editarColarMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            editarColarMenuItem.Text = "Co&lar";
            // 
            // separator3MenuItem
            // 
            radarCommandList.SetCommand(separator3MenuItem, null);
            separator3MenuItem.Index = 3;
            separator3MenuItem.Text = "-";
            // 
            // editarIncluirMenuItem
            // 
            radarCommandList.SetCommand(editarIncluirMenuItem, null);
            editarIncluirMenuItem.Index = 4;
            editarIncluirMenuItem.Text = "&Incluir";
            // 
            // editarExcluirMenuItem
            // 
            radarCommandList.SetCommand(editarExcluirMenuItem, null);
            editarExcluirMenuItem.Index = 5;
            editarExcluirMenuItem.Text = "&Excluir";
            // 
            // editarLimparMenuItem
            // 
            radarCommandList.SetCommand(editarLimparMenuItem, null);
            editarLimparMenuItem.Index = 6;
            editarLimparMenuItem.Text = "&Limpar";
            // 
            // exibirMenuItem
            // 
            radarCommandList.SetCommand(exibirMenuItem, null);
            exibirMenuItem.Index = 2;
            exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {exibirBarraStatusMenuItem, separadorMenuItem4, exibirLocalizarMenuItem, exibirAtualizarMenuItem, menuItem2, exibirFiltroMenuItem, exibirConfigurarListaMenuItem});
            exibirMenuItem.Text = "E&xibir";
            // 
            // exibirBarraStatusMenuItem
            // 
            radarCommandList.SetCommand(exibirBarraStatusMenuItem, null);
            exibirBarraStatusMenuItem.Index = 0;
            exibirBarraStatusMenuItem.Text = "Barra de &Status";
            // 
            // separadorMenuItem4
            // 
            radarCommandList.SetCommand(separadorMenuItem4, null);
            separadorMenuItem4.Index = 1;
            separadorMenuItem4.Text = "-";
            // 
            // exibirLocalizarMenuItem
            // 
            radarCommandList.SetCommand(exibirLocalizarMenuItem, null);
            exibirLocalizarMenuItem.Index = 2;
            exibirLocalizarMenuItem.Text = "&Localizar...";
            // 
            // exibirAtualizarMenuItem
            // 
            radarCommandList.SetCommand(exibirAtualizarMenuItem, null);
            exibirAtualizarMenuItem.Index = 3;
            exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
            exibirAtualizarMenuItem.Text = "&Atualizar";
            // 
            // menuItem2
            // 
            radarCommandList.SetCommand(menuItem2, null);
            menuItem2.Index = 4;
            menuItem2.Text = "-";
            // 
            // exibirFiltroMenuItem
            // 
            radarCommandList.SetCommand(exibirFiltroMenuItem, null);
            exibirFiltroMenuItem.Index = 5;
            exibirFiltroMenuItem.Text = "&Filtro...";
            // 
            // exibirConfigurarListaMenuItem
            // 
            radarCommandList.SetCommand(exibirConfigurarListaMenuItem, null);
            exibirConfigurarListaMenuItem.Index = 6;
            exibirConfigurarListaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {exibirConfigurarListaPlaceHolderMenuItem});
            exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
            // 
            // exibirConfigurarListaPlaceHolderMenuItem
            // 
            radarCommandList.SetCommand(exibirConfigurarListaPlaceHolderMenuItem, null);
            exibirConfigurarListaPlaceHolderMenuItem.Index = 0;
            exibirConfigurarListaPlaceHolderMenuItem.Text = "";
            // 
            // ajudaMenuItem
            // 
            radarCommandList.SetCommand(ajudaMenuItem, null);
            ajudaMenuItem.Index = 3;
            ajudaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {ajudaAjudaRadarMenuItem, ajudaConteudoIndiceMenuItem, separator5MenuItem, ajudaSobreMenuItem});
            ajudaMenuItem.Text = "Aj&uda";
            // 
            // ajudaAjudaRadarMenuItem
            // 
            radarCommandList.SetCommand(ajudaAjudaRadarMenuItem, null);
            ajudaAjudaRadarMenuItem.Index = 0;
            ajudaAjudaRadarMenuItem.Text = "&Ajuda do Radar";
            // 
            // ajudaConteudoIndiceMenuItem
            // 
            radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, null);
            ajudaConteudoIndiceMenuItem.Index = 1;
            ajudaConteudoIndiceMenuItem.Text = "&Conteúdo e Índice";
            // 
            // separator5MenuItem
            // 
            radarCommandList.SetCommand(separator5MenuItem, null);
            separator5MenuItem.Index = 2;
            separator5MenuItem.Text = "-";
            // 
            // ajudaSobreMenuItem
            // 
            radarCommandList.SetCommand(ajudaSobreMenuItem, null);
            ajudaSobreMenuItem.Index = 3;
            ajudaSobreMenuItem.Text = "&Sobre";
            // 
            // mainMenu
            // 
            mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {arquivoMenuItem, editarMenuItem, exibirMenuItem, ajudaMenuItem});
            // 
            // formValidator
            // 
            formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {mesAnoRequiredFieldValidator, mesAnoCustomValidator, funcionariosCustomValidator});
            // 
            // mesAnoRequiredFieldValidator
            // 
            mesAnoRequiredFieldValidator.ControlToValidate = mesAnoTextBox;
            mesAnoRequiredFieldValidator.CustomMessage = false;
            mesAnoRequiredFieldValidator.Enabled = true;
            mesAnoRequiredFieldValidator.ErrorMessage = "O mês/ano do cálculo de benefícios deve ser informado.";
            // 
            // funcionariosCustomValidator
            // 
            funcionariosCustomValidator.ControlToValidate = selecaoFuncionariosControl;
            funcionariosCustomValidator.CustomMessage = false;
            funcionariosCustomValidator.Enabled = true;
            funcionariosCustomValidator.ErrorMessage = null;
            funcionariosCustomValidator.CustomValidation += funcionariosCustomValidator_CustomValidation;
            // 
            // mesAnoCustomValidator
            // 
            mesAnoCustomValidator.ControlToValidate = mesAnoTextBox;
            mesAnoCustomValidator.CustomMessage = false;
            mesAnoCustomValidator.Enabled = true;
            mesAnoCustomValidator.ErrorMessage = null;
            mesAnoCustomValidator.CustomValidation += mesAnoCustomValidator_CustomValidation;
            // 
            // CalculoBeneficioUserControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.Default);
            formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.None);
            formDataBinder.SetBindProperty(this, null);
            radarCommandList.SetCommand(this, null);
            Controls.Add(dataPanel);
            Controls.Add(horzSplitter);
            Controls.Add(wkGrid);
            Name = "CalculoBeneficioUserControl";
            Size = new System.Drawing.Size(740, 568);
            dataPanel.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            calculoTabPage.ResumeLayout(false);
            calculoTabPage.PerformLayout();
            selecaoTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(selecaoFuncionariosControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(wkGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radarCommandList)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
