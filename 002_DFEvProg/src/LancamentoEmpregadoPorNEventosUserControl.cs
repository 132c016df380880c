/*
 * Edits one programmed-entries record (EvtosProgramados) for a single employee. The screen has a
 * header (employee, competence range, payroll type, reference, redundancy handling) and a grid of
 * that employee's EvtoProgramado items. OnMostraRegistros loads the header through the form binder
 * and copies the employee's items into the evtosProgsFunc list. The grid is only ever fed an array
 * snapshot of that list, and each ItensEditor action changes the list and then rebuilds the grid
 * through OnListaEvtosProgsAlterada. OnRecuperaRegistros writes the header back and replaces the
 * employee's items in the edited record with the list contents. Header validators are created in
 * SetFormValidator and attached to the host's validator; item validators live in formValidator and
 * gate each add or change.
 */
namespace DFEvProg
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Grid;
    using WK;
    using WK.Radar;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Windows;
    using WK.Windows.Forms;
    using WK.Windows.Forms.Validators;

    /// <summary>
    /// The public and override members are where outside code enters; everything else is an event
    /// handler wired in InitializeComponent or the constructor.
    /// </summary>
    public class LancamentoEmpregadoPorNEventosUserControl : DataUserControl
    {
        /// <summary>
        /// Supplies selection state (EmInclusao, Selecionados), business lookups and the value-box
        /// helpers. Almost every handler dereferences it, so it must be assigned before a record is
        /// shown or validated.
        /// </summary>
        private EvtosProgramadosRegistroEditor editor;
        /// <summary>
        /// The host's validator received in SetFormValidator, kept so RemoveFormValidator can
        /// detach the header validators from it. It stays null until SetFormValidator runs, and
        /// RemoveFormValidator then does nothing.
        /// </summary>
        private FormValidator mainFormValidator;

        /// <summary>
        /// Header validators are built in SetFormValidator, not by the designer. Until that call
        /// they are null, so EnableValidators would throw if called first.
        /// </summary>
        private CustomValidator evtoIntegracaoCustomValidator;
        private RequiredFieldValidator funcionarioRequiredFieldValidator;
        private CustomValidator competenciaInicialCustomValidator;
        private CustomValidator competenciaFinalCustomValidator;
        private CompareValidator tipoFolhaCompareValidator;
        private CustomValidator referenciaCustomValidator;
        private CompareValidator tipoRedundanciaCompareValidator;
        private CustomValidator eventosProgramadosCustomValidator;

        /// <summary>
        /// Set while the control reloads the grid or a record itself, so that
        /// funcionarioTextBox_RegistroChanged ignores employee changes made by code rather than by
        /// the user.
        /// </summary>
        private bool editandoRegistro;

        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label11;
        private FuncionarioTextBox funcionarioTextBox;
        private CompetenciaTextBox compInicialTextBox;
        private CompetenciaTextBox compFinalTextBox;
        private TipoFolhaComboBox tipoFolhaComboBox;
        private CompetenciaTextBox referenciaTextBox;
        private TipoTratamentoRedundanciaComboBox tipoTratamentoRedundanciaComboBox;
        private WKTextBox observacoesTextBox;
        private GroupBox eventosGroupBox;
        private EventoTextBox eventoTextBox;
        private WKGrid evtosProgsGrid;
        private Label label7;
        private Button removerButton;
        private Button alterarButton;
        private Button adicionarButton;
        private Label label10;
        private Label label9;
        private Label label8;
        private CentroCustoTextBox centroCustoTextBox;
        private WKToolTipLabel descEventoLabel;
        private WKToolTipLabel descEmpregadoLabel;
        private WKToolTipLabel descCentroCustoLabel;
        private WKGridColumn codEventoGridColumn;
        private WKGridColumn descEventoGridColumn;
        private WKGridColumn vlrRefGridColumn;
        private WKGridColumn vlrCalcGridColumn;
        private WKGridColumn codCentroCustoGridColumn;
        private WKGridColumn descCentroCustoGridColumn;
        /// <summary>
        /// Maps header controls to EvtosProgramados properties whose names are given as strings in
        /// InitializeComponent.
        /// </summary>
        private FormDataBinder formDataBinder;
        private ItensEditor evtosProgsItensEditor;
        /// <summary>
        /// Validates only the item entry row (rubrica, reference value, calculated value) and is
        /// checked before an item is added or changed. It is separate from the header validators
        /// placed in the host's validator.
        /// </summary>
        private FormValidator formValidator;
        private RequiredFieldValidator eventoRequiredFieldValidator;
        private ValorRegraControl valorReferenciaTextBox;
        private ValorRegraControl valorCalculoTextBox;
        private CustomValidator valorReferenciaCustomValidator;
        private CustomValidator valorCalculoCustomValidator;
        private Label descRefLabel;
        private CheckBox saldoRescisaoCheckBox;
        private WKGridColumn saldoGridColumn;
        private Button valoresDataButton;

        /// <summary>
        /// Hidden from the designer and the property grid so it is never serialized into designer
        /// code; it is assigned at run time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        internal EvtosProgramadosRegistroEditor Editor
        {
            get
            {
                return this.editor;
            }

            set
            {
                this.editor = value;
            }
        }

        /// <summary>
        /// Never null: with no employee selected an empty Funcionario is returned, so reading
        /// IdFilial or passing it to Editor helpers works on default values.
        /// </summary>
        private Funcionario FuncionarioAtual
        {
            get
            {
                return this.funcionarioTextBox.FuncionarioSelecionado ?? new Funcionario();
            }
        }

        /// <summary>
        /// Working copy of the current employee's items and the single source for both the grid and
        /// OnRecuperaRegistros. ItensEditor row indexes are used directly as positions in this
        /// list, which holds because the grid always shows ToArray of it in list order.
        /// </summary>
        private List<EvtoProgramado> evtosProgsFunc = new List<EvtoProgramado>();
        /// <summary>
        /// TipoDadoEdicao is set after InitializeComponent because the designer code sets it to
        /// null. The static company events are subscribed here and unsubscribed in Dispose; a
        /// static event holding these handlers would otherwise keep the control alive.
        /// </summary>
        public LancamentoEmpregadoPorNEventosUserControl()
        {
            this.InitializeComponent();

            this.evtosProgsItensEditor.TipoDadoEdicao = typeof(EvtoProgramado);

            RadarInstance.InicializouEmpresa += this.OnInicializouEmpresa;
            RadarInstance.FechouEmpresa += this.OnFechouEmpresa;

            this.formValidator.Modulo = default(WK.Radar.Modulo);
        }

        /// <summary>
        /// Opening a company only re-reads the grid so LoadCellStyle resolves codes again; false
        /// leaves the item editor's mode as it is.
        /// </summary>
        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            this.OnListaEvtosProgsAlterada(false);
        }

        /// <summary>
        /// Closing a company drops the working items before the refresh, leaving an empty grid.
        /// </summary>
        private void OnFechouEmpresa(object sender, EmpresaEventArgs e)
        {
            this.evtosProgsFunc.Clear();
            this.OnListaEvtosProgsAlterada(false);
        }

        /// <summary>
        /// Only the first record is used, and its Inicial must be an EvtosProgramados; otherwise
        /// the as-cast yields null and the IdUnicoFuncionario read throws. The order matters: the
        /// binder fills the header first, the list and grid are cleared before the mode branch
        /// refills them, the saldo check runs on the final header, and the item editor is reset
        /// after the reload.
        /// </summary>
        public override void OnMostraRegistros(RegistroEventArgs e)
        {
            // Blocks funcionarioTextBox_RegistroChanged while the binder and the IdFuncionario
            // assignment change the employee box; otherwise that handler would rebuild
            // evtosProgsFunc in the middle of this load.
            this.editandoRegistro = true;

            EvtosProgramados registro = e.Registros[0].Inicial as EvtosProgramados;

            this.formDataBinder.Mostra(e.Registros);
            this.funcionarioTextBox.IdFuncionario = registro.IdUnicoFuncionario;

            // Read after the binder has set the payroll type, so Referência is enabled only for a
            // loaded ad hoc record. The combo handler keeps it in sync afterwards.
            this.referenciaTextBox.Enabled = this.tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.FolhaAdHoc;

            this.evtosProgsFunc.Clear();
            this.evtosProgsGrid.DataSource = null;

            // New record: both competences and the rubrica lookup default to the current month,
            // payroll to Mensal and redundancy to Acumula. The item list stays empty.
            if (this.Editor.EmInclusao)
            {
                this.funcionarioTextBox.Enabled = true;

                this.compInicialTextBox.Competencia = new Competencia(DateTimeHelper.Now);
                this.compFinalTextBox.Competencia = new Competencia(DateTimeHelper.Now);
                this.eventoTextBox.Competencia = new Competencia(DateTimeHelper.Now);
                this.tipoFolhaComboBox.TipoFolhaSelecionado = TipoFolha.Mensal;
                this.tipoTratamentoRedundanciaComboBox.TipoTratamentoRedundanciaSelecionado = WK.Radar.Objetos.TipoTratamentoRedundancia.Acumula;
            }
            else
            {
                // Existing record: the employee can be chosen only when the record has no single
                // employee (IdUnicoFuncionario 0). In that case no items are preloaded here, and
                // picking an employee later loads them through funcionarioTextBox_RegistroChanged.
                this.funcionarioTextBox.Enabled = registro.IdUnicoFuncionario == 0 || this.Editor.EmInclusao;
                if (registro.IdUnicoFuncionario != 0)
                {
                    // Only that employee's items are copied into the working list; items of other
                    // employees stay in the record untouched.
                    this.evtosProgsFunc.AddRange(registro.GetEventosProgramadosFuncionario(registro.IdUnicoFuncionario));
                    this.evtosProgsGrid.DataSource = this.evtosProgsFunc.ToArray();
                }
            }

            this.HabilitaSaldoRescisao();

            this.evtosProgsGrid.Reload();

            // Puts the item row back into insertion mode, so the first action after loading adds
            // an item instead of editing one left over from the previous record.
            this.evtosProgsItensEditor.OnInclusao();

            // Records whose origin is EventoProgramadoIntegracao are shown locked. Any other
            // origin passes false, which undoes a lock left by a record shown earlier.
            this.AtualizaStatusEvtosProgramados(registro.TipoOrigemRegistro == WK.TipoOrigemRegistro.EventoProgramadoIntegracao);

            this.editandoRegistro = false;
        }

        private void AtualizaStatusEvtosProgramados(bool somenteLeitura)
        {
            // Caso seja uma rubrica programada gerada por uma integração, somente é permitido
            // alterar as rubricas programadas dos funcionários. Caso deseje alterar os demais
            // campos do formulário, somente será permitido alterar a fonte externa onde houve
            // a importação das rubricas programadas.
            this.funcionarioTextBox.ReadOnly = somenteLeitura;
            this.compInicialTextBox.ReadOnly = somenteLeitura;
            this.compFinalTextBox.ReadOnly = somenteLeitura;
            this.observacoesTextBox.ReadOnly = somenteLeitura;
            this.tipoFolhaComboBox.Enabled = !somenteLeitura;
            this.tipoTratamentoRedundanciaComboBox.Enabled = !somenteLeitura;
            // This read-only flag is what evtoIntegracaoCustomValidator checks, so a locked
            // integration record fails header validation when saved.
            this.evtosProgsItensEditor.ReadOnly = somenteLeitura;
        }

        /// <summary>
        /// With no employee chosen, only the binder's header values are written back. Otherwise the
        /// record is marked as an employee entry, and that employee's items are removed by employee
        /// id and re-added from evtosProgsFunc, so items deleted in the grid are dropped from the
        /// record.
        /// </summary>
        public override void OnRecuperaRegistros(RegistroEventArgs e)
        {
            this.formDataBinder.Recupera(e.Registros);

            if (this.funcionarioTextBox.IdFuncionario != 0)
            {
                // A hard cast: an Editado of another type throws InvalidCastException here instead
                // of being skipped.
                EvtosProgramados registro = (EvtosProgramados)e.Registros[0].Editado;
                registro.TipoOrigemRegistro = WK.TipoOrigemRegistro.EventoProgramadoLancFuncionario;

                registro.RemoveEventoProgramadoFuncionario(this.funcionarioTextBox.IdFuncionario);
                registro.AdicionaEventoProgramado(this.evtosProgsFunc.ToArray());
            }
        }

        /// <summary>
        /// Each call builds a fresh set of header validators and adds them to the given validator,
        /// so they run when the whole record is validated, while item checks run on Adicionar or
        /// Alterar. mainFormValidator is overwritten, so RemoveFormValidator later removes only the
        /// set from the latest call.
        /// </summary>
        public override void SetFormValidator(FormValidator formValidator)
        {
            this.mainFormValidator = formValidator;

            this.funcionarioRequiredFieldValidator = new RequiredFieldValidator();
            this.competenciaInicialCustomValidator = new CustomValidator();
            this.competenciaFinalCustomValidator = new CustomValidator();
            this.tipoFolhaCompareValidator = new CompareValidator();
            this.referenciaCustomValidator = new CustomValidator();
            this.tipoRedundanciaCompareValidator = new CompareValidator();
            this.eventosProgramadosCustomValidator = new CustomValidator();
            this.evtoIntegracaoCustomValidator = new CustomValidator();

            formValidator.Validators.AddRange(
                                              new BaseValidator[]
                                              {
                                                      this.evtoIntegracaoCustomValidator, this.funcionarioRequiredFieldValidator, this.competenciaInicialCustomValidator,
                                                      this.competenciaFinalCustomValidator, this.tipoFolhaCompareValidator, this.referenciaCustomValidator,
                                                      this.tipoRedundanciaCompareValidator, this.eventosProgramadosCustomValidator
                                              });

            this.evtoIntegracaoCustomValidator.ControlToValidate = this.funcionarioTextBox;
            this.evtoIntegracaoCustomValidator.CustomMessage = false;
            this.evtoIntegracaoCustomValidator.Enabled = true;
            this.evtoIntegracaoCustomValidator.ErrorMessage = "Não é possível efetuar a alteração de rubricas programadas geradas por integração.";
            this.evtoIntegracaoCustomValidator.CustomValidation += this.evtoIntegracaoCustomValidator_CustomValidation;

            this.funcionarioRequiredFieldValidator.ControlToValidate = this.funcionarioTextBox;
            this.funcionarioRequiredFieldValidator.Enabled = true;
            this.funcionarioRequiredFieldValidator.ErrorMessage = string.Format(CultureInfo.CurrentCulture, "Campo \"{0}\" deve ser informado.", WK.StringHelper.FirstCharToUpper(Funcionario.DescricaoTela));

            this.competenciaInicialCustomValidator.ControlToValidate = this.compInicialTextBox;
            this.competenciaInicialCustomValidator.Enabled = true;
            this.competenciaInicialCustomValidator.CustomValidation += this.competenciaInicialCustomValidation;

            this.competenciaFinalCustomValidator.ControlToValidate = this.compFinalTextBox;
            this.competenciaFinalCustomValidator.Enabled = true;
            this.competenciaFinalCustomValidator.CustomValidation += this.competenciaFinalCustomValidation;

            this.tipoFolhaCompareValidator.ControlToValidate = this.tipoFolhaComboBox;
            this.tipoFolhaCompareValidator.Enabled = true;
            this.tipoFolhaCompareValidator.ErrorMessage = "Campo \"Tipo Folha\" deve ser informado.";
            this.tipoFolhaCompareValidator.ValorComparacao = "(Nenhum)";

            this.referenciaCustomValidator.ControlToValidate = this.referenciaTextBox;
            this.referenciaCustomValidator.Enabled = true;
            this.referenciaCustomValidator.ErrorMessage = "Campo \"Referência\" deve ser informado.";
            this.referenciaCustomValidator.CustomValidation += this.referenciaCustomValidation;

            this.tipoRedundanciaCompareValidator.ControlToValidate = this.tipoTratamentoRedundanciaComboBox;
            this.tipoRedundanciaCompareValidator.Enabled = true;
            this.tipoRedundanciaCompareValidator.ErrorMessage = "Campo \"Redundância\" deve ser informado.";
            this.tipoRedundanciaCompareValidator.ValorComparacao = "(Nenhum)";

            // The check ignores the rubrica box's value and looks only at the working list; the
            // box is simply the control the error is attached to.
            this.eventosProgramadosCustomValidator.ControlToValidate = this.eventoTextBox;
            this.eventosProgramadosCustomValidator.Enabled = true;
            this.eventosProgramadosCustomValidator.ErrorMessage = "Nenhuma rubrica programada foi informada.";
            this.eventosProgramadosCustomValidator.CustomValidation += this.eventosProgramadosCustomValidation;
        }

        /// <summary>
        /// Toggles only the header set; the item validators in formValidator are not affected.
        /// </summary>
        public void EnableValidators(bool enable)
        {
            this.funcionarioRequiredFieldValidator.Enabled = enable;
            this.competenciaInicialCustomValidator.Enabled = enable;
            this.competenciaFinalCustomValidator.Enabled = enable;
            this.tipoFolhaCompareValidator.Enabled = enable;
            this.referenciaCustomValidator.Enabled = enable;
            this.tipoRedundanciaCompareValidator.Enabled = enable;
            this.eventosProgramadosCustomValidator.Enabled = enable;
            this.evtoIntegracaoCustomValidator.Enabled = enable;
        }

        /// <summary>
        /// Fails whenever the item editor is read-only, which AtualizaStatusEvtosProgramados sets
        /// for integration records, so such a record cannot pass while this validator is enabled.
        /// </summary>
        private void evtoIntegracaoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.IsValid = !this.evtosProgsItensEditor.ReadOnly;
        }

        /// <summary>
        /// The movement period and lock month are read from the business layer on every check. For
        /// a new record the start must lie between InicioMovimentacao and TerminoMovimentacao and
        /// must come after BloquearAte. The checks run in sequence and each failure overwrites
        /// ErrorMessage, so when several fail, the lock message is the one shown.
        /// </summary>
        private void competenciaInicialCustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.IsValid = true;

            var periodoMovimentacaoBloqueio = this.Editor.EvtosProgramadosBiz.LePeriodoMovimentacaoBloqueio();

            if (this.Editor.EmInclusao)
            {
                if (this.compInicialTextBox.Competencia.ParaMesAno() < periodoMovimentacaoBloqueio.InicioMovimentacao)
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format(CultureInfo.CurrentCulture, @"Competência inicial deve ser maior ou igual ao campo ""Mês Inicial"" do período de movimentação do Radar Empresarial ({0}).", periodoMovimentacaoBloqueio.InicioMovimentacao.ToString());
                }

                if (this.compInicialTextBox.Competencia.ParaMesAno() > periodoMovimentacaoBloqueio.TerminoMovimentacao)
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format(CultureInfo.CurrentCulture, @"Competência inicial ou final deve ser menor ou igual ao campo ""Mês Final"" do período de movimentação do Radar Empresarial ({0}).", periodoMovimentacaoBloqueio.TerminoMovimentacao.ToString());
                }

                // Example: with lock month M, a start of M fails and a start of M+1 passes,
                // provided it is inside the movement period.
                if (this.compInicialTextBox.Competencia.ParaMesAno() <= periodoMovimentacaoBloqueio.BloquearAte)
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format(CultureInfo.CurrentCulture, "Competência inicial deve ser maior que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodoMovimentacaoBloqueio.BloquearAte.ToString());
                }
            }
            else
            {
                // Editing: a start that was already locked in the original record cannot be moved,
                // though leaving it unchanged passes. An unlocked original start is not limited by
                // this validator.
                EvtosProgramados evtosprogramados = this.Editor.Selecionados[0].Inicial as EvtosProgramados;

                if (evtosprogramados.CompetenciaInicial.ParaMesAno() <= periodoMovimentacaoBloqueio.BloquearAte && evtosprogramados.CompetenciaInicial.ParaMesAno() != this.compInicialTextBox.Competencia.ParaMesAno())
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format(CultureInfo.CurrentCulture, @"Não é permitido alterar o campo ""Competência inicial"". A competência inicial é menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodoMovimentacaoBloqueio.BloquearAte.ToString());
                }
            }
        }

        /// <summary>
        /// The end ≥ start check comes first; the period and lock checks run only when it passes,
        /// so an inverted range reports just that message.
        /// </summary>
        private void competenciaFinalCustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.IsValid = true;

            // An empty end (MinValue) skips the range comparison and goes on to the period checks.
            if (this.compFinalTextBox.Competencia != Competencia.MinValue && this.compFinalTextBox.Competencia != Competencia.MinValue && this.compFinalTextBox.Competencia < this.compInicialTextBox.Competencia)
            {
                e.IsValid = false;
                e.ErrorMessage = "Competência final deve ser igual ou maior que a competência inicial.";
            }
            else
            {
                var periodoMovimentacaoBloqueio = this.Editor.EvtosProgramadosBiz.LePeriodoMovimentacaoBloqueio();

                if (this.Editor.EmInclusao)
                {
                    if (this.compFinalTextBox.Competencia.ParaMesAno() > periodoMovimentacaoBloqueio.TerminoMovimentacao)
                    {
                        e.IsValid = false;
                        e.ErrorMessage = string.Format(CultureInfo.CurrentCulture, @"Competência inicial ou final deve ser menor ou igual ao campo ""Mês Final"" do período de movimentação do Radar Empresarial ({0}).", periodoMovimentacaoBloqueio.TerminoMovimentacao.ToString());
                    }
                }
                else
                {
                    if (this.compFinalTextBox.Competencia.ParaMesAno() > periodoMovimentacaoBloqueio.TerminoMovimentacao)
                    {
                        e.IsValid = false;
                        e.ErrorMessage = string.Format(CultureInfo.CurrentCulture, @"Não é permitido alterar rubricas programadas com competência final maior que o campo ""Mês Final"" do período de movimentação do Radar Empresarial ({0}).", periodoMovimentacaoBloqueio.TerminoMovimentacao.ToString());
                    }

                    // An end inside the locked months is rejected when editing, so a running
                    // record cannot be closed at a locked month. An empty end is exempt.
                    if (this.compFinalTextBox.Competencia != Competencia.MinValue && this.compFinalTextBox.Competencia.ParaMesAno() <= periodoMovimentacaoBloqueio.BloquearAte)
                    {
                        e.IsValid = false;
                        e.ErrorMessage = string.Format(CultureInfo.CurrentCulture, "Não é permitido alterar rubricas programadas com competência final menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodoMovimentacaoBloqueio.BloquearAte.ToString());
                    }

                    // When the start is empty or locked, payroll type, start, reference and
                    // redundancy must all equal the original record's values. Each mismatch
                    // overwrites ErrorMessage, so the last one found is reported, and the error is
                    // attached to the end box.
                    if (this.compInicialTextBox.Competencia == Competencia.MinValue || this.compInicialTextBox.Competencia.ParaMesAno() <= periodoMovimentacaoBloqueio.BloquearAte)
                    {
                        if (((EvtosProgramados)this.Editor.Selecionados[0].Inicial).TipoFolha != this.tipoFolhaComboBox.TipoFolhaSelecionado)
                        {
                            e.IsValid = false;
                            e.ErrorMessage = string.Format(CultureInfo.CurrentCulture, @"Não é permitido alterar o campo ""Tipo Folha"". A competência inicial é menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodoMovimentacaoBloqueio.BloquearAte.ToString());
                        }

                        if (((EvtosProgramados)this.Editor.Selecionados[0].Inicial).CompetenciaInicial != this.compInicialTextBox.Competencia)
                        {
                            e.IsValid = false;
                            e.ErrorMessage = string.Format(CultureInfo.CurrentCulture, @"Não é permitido alterar o campo ""Competência Inicial"". A competência inicial é menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodoMovimentacaoBloqueio.BloquearAte.ToString());
                        }

                        if (((EvtosProgramados)this.Editor.Selecionados[0].Inicial).Referencia != this.referenciaTextBox.Competencia)
                        {
                            e.IsValid = false;
                            e.ErrorMessage = string.Format(CultureInfo.CurrentCulture, @"Não é permitido alterar o campo ""Referência"". A competência inicial é menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodoMovimentacaoBloqueio.BloquearAte.ToString());
                        }

                        if (((EvtosProgramados)this.Editor.Selecionados[0].Inicial).TipoTratamentoRedundancia != this.tipoTratamentoRedundanciaComboBox.TipoTratamentoRedundanciaSelecionado)
                        {
                            e.IsValid = false;
                            e.ErrorMessage = string.Format(CultureInfo.CurrentCulture, @"Não é permitido alterar o campo ""Redundância"". A competência inicial é menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodoMovimentacaoBloqueio.BloquearAte.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only ever sets IsValid to false and otherwise keeps the value it arrives with. For other
        /// payroll types the combo handler clears Referência, so this condition cannot hold there.
        /// </summary>
        private void referenciaCustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Caso o Tipo da Folha seja Folha AdHoc e a Referência não tenha sido informada,
            // deve ser emitido uma mensagem de erro.
            if (this.tipoFolhaComboBox.TipoFolhaSelecionado == WK.Radar.Objetos.TipoFolha.FolhaAdHoc && this.referenciaTextBox.Competencia == WK.Competencia.MinValue)
            {
                e.IsValid = false;
            }
        }

        /// <summary>
        /// Passes only when the working list has at least one item; items stored in the record for
        /// other employees do not count.
        /// </summary>
        private void eventosProgramadosCustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.IsValid = this.evtosProgsFunc != null && this.evtosProgsFunc.Count > 0;
        }

        /// <summary>
        /// Fills the columns that have no MappingName (rubrica code and description, cost centre,
        /// balance) by looking up the item's ids through Editor; the value columns come from their
        /// mappings. A missing rubrica or cost centre is drawn as a red dash or red text instead of
        /// throwing. Each of the two rubrica columns makes its own LeEvento call.
        /// </summary>
        private void evtosProgsGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            EvtoProgramado evt = (EvtoProgramado)e.DataSource;

            if (e.Column == this.codEventoGridColumn)
            {
                EventoSistema evento = this.Editor.LeEvento(evt.IdEvento);

                if (evento != null)
                {
                    e.Style.Text = evento.Codigo.ToString();
                }
                else
                {
                    e.Style.Text = "-";
                    e.Style.TextColor = Color.Red;
                }
            }
            else if (e.Column == this.descEventoGridColumn)
            {
                EventoSistema evento = this.Editor.LeEvento(evt.IdEvento);

                if (evento != null)
                {
                    e.Style.Text = evento.Descricao;
                }
                else
                {
                    e.Style.Text = "Rubrica não encontrada";
                    e.Style.TextColor = Color.Red;
                }
            }
            else if (e.Column == this.codCentroCustoGridColumn)
            {
                // Id 0 means no cost centre, so the cell keeps its default text.
                if (evt.IdCentroCusto != 0)
                {
                    CentroCusto centroCustos = this.Editor.LeCentroCustos(evt.IdCentroCusto);

                    if (centroCustos != null)
                    {
                        // The cost-centre code column shows the Id property, while the rubrica
                        // code column shows Codigo.
                        e.Style.Text = centroCustos.Id.ToString();
                    }
                    else
                    {
                        e.Style.Text = "-";
                        e.Style.TextColor = Color.Red;
                    }
                }
            }
            else if (e.Column == this.descCentroCustoGridColumn)
            {
                if (evt.IdCentroCusto != 0)
                {
                    CentroCusto centroCustos = this.Editor.LeCentroCustos(evt.IdCentroCusto);
                    if (centroCustos != null)
                    {
                        e.Style.Text = centroCustos.Descricao;
                    }
                    else
                    {
                        e.Style.Text = "Centro de custos não encontrado";
                        e.Style.TextColor = Color.Red;
                    }
                }
            }
            else if (e.Column == this.saldoGridColumn)
            {
                // The balance column shows Sim or Não from the item's SaldoRescisao flag.
                e.Style.Text = evt.SaldoRescisao ? "Sim" : "Não";
            }
        }

        /// <summary>
        /// Single dispatcher for the item row. Editando copies a grid item into the entry boxes,
        /// EditandoFormCarregado copies the boxes back into the item object, Incluindo and
        /// Alterando commit that object into evtosProgsFunc, and Removendo deletes by index.
        /// e.ItemIndex is used directly as a list index.
        /// </summary>
        private void evtosProgsItensEditor_Acao(object source, ItensEditorEventArgs e)
        {
            EvtoProgramado evt = (EvtoProgramado)e.ObjetoEmEdicao;

            switch (e.Acao)
            {
                case TipoAcaoItensEditor.Editando:
                    this.eventoTextBox.IdEvento = evt.IdEvento;
                    this.centroCustoTextBox.IdCentro = evt.IdCentroCusto;

                    // Eligibility is recomputed before the stored flag is applied, so an item
                    // saved with Sim that no longer qualifies shows unchecked.
                    this.HabilitaSaldoRescisao();
                    this.saldoRescisaoCheckBox.Checked = this.saldoRescisaoCheckBox.Enabled && evt.SaldoRescisao;
                    this.Editor.SetValoresRubricaProgramada(evt.IdEvento, this.valorReferenciaTextBox, this.valorCalculoTextBox, evt, this.FuncionarioAtual, this.compInicialTextBox.Competencia.DataInicial);

                    // se estiver alterando, dar foco no campo de rubricas
                    if (e.ControleOrigem is Button)
                    {
                        ((DataForm)this.FindForm()).SetFocusIn(this.eventoTextBox);
                    }

                    break;

                // When an item already holds per-date values (TemValores), its reference comes
                // from the Datas dialog and is not overwritten from the box, which
                // HabilitaValoresData disables in that case. The employee id is taken from the
                // header box at this moment, and saldo is stored only when the checkbox is
                // enabled.
                case TipoAcaoItensEditor.EditandoFormCarregado:
                    evt.IdEvento = this.eventoTextBox.IdEvento;
                    if (!evt.TemValores)
                    {
                        evt.ValorReferencia = this.valorReferenciaTextBox.Valor;
                    }
                    evt.ValorCalculo = this.valorCalculoTextBox.Valor;
                    evt.IdCentroCusto = this.centroCustoTextBox.IdCentro;
                    evt.IdFuncionario = this.funcionarioTextBox.IdFuncionario;
                    evt.SaldoRescisao = this.saldoRescisaoCheckBox.Enabled && this.saldoRescisaoCheckBox.Checked;
                    this.Editor.GetValoresRubricaProgramada(this.eventoTextBox.EventoSelecionado, evt, this.FuncionarioAtual, this.compInicialTextBox.Competencia.DataInicial);
                    break;

                case TipoAcaoItensEditor.Incluindo:
                case TipoAcaoItensEditor.Alterando:
                    // Items are committed only when the three item validators pass; otherwise the
                    // working list stays unchanged.
                    if (this.formValidator.IsValid)
                    {
                        try
                        {
                            if (e.Acao == TipoAcaoItensEditor.Incluindo)
                            {
                                this.evtosProgsFunc.Add(evt);
                            }
                            else
                            {
                                // Alterando puts the edited object back into the same list slot.
                                this.evtosProgsFunc[e.ItemIndex] = evt;
                            }

                            this.OnListaEvtosProgsAlterada(true);
                            // Brings the end of the grid into view after the rebuild.
                            this.evtosProgsGrid.GridControl.ScrollCellInView(this.evtosProgsGrid.RowCount, 1);
                        }
                        catch (WKConsistenciaException ex)
                        {
                            ((BaseForm)this.FindForm()).MessageBox(ex.Message);
                        }
                    }

                    break;

                // Only WKConsistenciaException is caught and shown; an index outside the list
                // makes RemoveAt throw ArgumentOutOfRangeException, which propagates.
                case TipoAcaoItensEditor.Removendo:
                    try
                    {
                        this.evtosProgsFunc.RemoveAt(e.ItemIndex);
                        this.OnListaEvtosProgsAlterada(true);
                    }
                    catch (WKConsistenciaException ex)
                    {
                        ((BaseForm)this.FindForm()).MessageBox(ex.Message);
                    }

                    break;
            }
        }

        /// <summary>
        /// Rebinds the grid to a fresh array snapshot, so later changes to the list are not shown
        /// until this runs again. While the flag is set, funcionarioTextBox_RegistroChanged ignores
        /// changes. Passing true also resets the item editor to insertion mode after a commit or
        /// removal.
        /// </summary>
        private void OnListaEvtosProgsAlterada(bool itensEditorOnInclusao)
        {
            this.editandoRegistro = true;

            this.evtosProgsGrid.DataSource = this.evtosProgsFunc.ToArray();
            this.evtosProgsGrid.Reload();

            if (itensEditorOnInclusao)
            {
                this.evtosProgsItensEditor.OnInclusao();
            }

            this.editandoRegistro = false;
        }

        /// <summary>
        /// Both value boxes are reset to no input when no company is open, the company lacks the
        /// payroll module, or the chosen rubrica is not an Evento. Otherwise Editor configures them
        /// from the rubrica, the current employee and the first day of the start competence.
        /// </summary>
        private void ConfiguracaoCampoValor()
        {
            if (!RadarInstance.TemEmpresaAberta || !RadarInstance.EmpresaAtual.PossuiModulo(Modulo.RadarFolha))
            {
                this.valorReferenciaTextBox.ToNenhum();
                this.valorCalculoTextBox.ToNenhum();
                return;
            }

            if (this.eventoTextBox.EventoSelecionado is Evento)
            {
                this.Editor.ConfiguracaoCampoValor((Evento)this.eventoTextBox.EventoSelecionado, this.valorReferenciaTextBox, this.valorCalculoTextBox, this.FuncionarioAtual, this.compInicialTextBox.Competencia.DataInicial);
            }
            else
            {
                this.valorReferenciaTextBox.ToNenhum();
                this.valorCalculoTextBox.ToNenhum();
            }
        }

        #region Eventos

        /// <summary>
        /// For a record not tied to one employee (IdUnicoFuncionario 0), the chosen rubrica must
        /// already be part of that record. If it is not, it is rejected, cleared to 0 and focus
        /// returns to the box. The saldo and value setup below still run, so they reflect the
        /// cleared rubrica.
        /// </summary>
        private void eventoTextBox_RegistroChanged(object sender, EventArgs e)
        {
            EvtosProgramados evtosprogramados = (EvtosProgramados)this.Editor.Selecionados[0].Inicial;

            if (evtosprogramados.IdUnicoFuncionario == 0)
            {
                if (!this.Editor.RubricaProgramadaContemRubrica(evtosprogramados, this.eventoTextBox.IdEvento))
                {
                    MessageBox.Show(this, "A rubrica informada não pode ser utilizada na rubrica programada selecionada.", "Radar Empresarial", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.eventoTextBox.IdEvento = 0;
                    this.eventoTextBox.Focus();
                }
            }

            this.HabilitaSaldoRescisao();
            this.ConfiguracaoCampoValor();
        }

        /// <summary>
        /// Referência applies only to ad hoc payrolls. Switching to any other type clears it to
        /// MinValue, so referenciaCustomValidation and the saved record see no reference. Saldo
        /// eligibility depends on Mensal, so it is rechecked.
        /// </summary>
        private void tipoFolhaComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tipoFolhaComboBox.TipoFolhaSelecionado == WK.Radar.Objetos.TipoFolha.FolhaAdHoc)
            {
                this.referenciaTextBox.Enabled = true;
            }
            else
            {
                this.referenciaTextBox.Enabled = false;
                this.referenciaTextBox.Competencia = WK.Competencia.MinValue;
            }

            this.HabilitaSaldoRescisao();
        }

        /// <summary>
        /// When the user picks another employee outside a programmatic reload, the working list is
        /// replaced with that employee's items from the original record (Inicial), which discards
        /// unsaved grid changes for the previous employee. Nothing happens when there is no
        /// selected record.
        /// </summary>
        private void funcionarioTextBox_RegistroChanged(object sender, EventArgs e)
        {
            if (!this.editandoRegistro && this.Editor.Selecionados.Count > 0)
            {
                EvtosProgramados evt = this.Editor.Selecionados[0].Inicial as EvtosProgramados;

                this.evtosProgsFunc.Clear();
                this.evtosProgsFunc.AddRange(evt.GetEventosProgramadosFuncionario(this.funcionarioTextBox.IdFuncionario));

                this.OnListaEvtosProgsAlterada(false);
            }
        }

        /// <summary>
        /// A zero reference fails only when the rule defines a reference type other than
        /// NaoDefinido or TabelaValorHora. The question is asked only when every earlier condition
        /// holds, because &amp;&amp; stops at the first false one. Example: a value of 35 answered
        /// No becomes 31; answered Yes it stays 35.
        /// </summary>
        private void valorReferenciaCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.IsValid = true;
            if (this.eventoTextBox.EventoSelecionado is Evento)
            {
                var desc = this.Editor.GetRegraDescricao(((Evento)this.eventoTextBox.EventoSelecionado).Regra);
                // Valida a referência se for necessário, verificando se o valor den referência esta informado ou não.
                if (desc != null && desc.TipoValorReferencia != TipoValorRegra.NaoDefinido && desc.TipoValorReferencia != TipoValorRegra.TabelaValorHora && this.valorReferenciaTextBox.Valor == decimal.Zero)
                {
                    e.IsValid = false;
                }

                // This is 0 when no employee is selected, and 0 skips the days check.
                ushort idfilial = this.FuncionarioAtual.IdFilial;
                if (desc != null && desc.ConverterReferenciaEmDias && idfilial != 0 && this.Editor.GetFilialConsideraRefEmDias(idfilial) && this.valorReferenciaTextBox.Valor > 31 && MessageBox.Show(this, "O lançamento efetuado é superior aos dias da Competência escolhida.\nDeseja manter o lançamento?", "Radar Empresarial", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    this.valorReferenciaTextBox.Valor = 31;
                    // The line under edit was filled from the box before this check: it is filled again.
                    this.evtosProgsItensEditor_Acao(this.evtosProgsItensEditor, new ItensEditorEventArgs(TipoAcaoItensEditor.EditandoFormCarregado, this.evtosProgsItensEditor.ObjetoEmEdicao, this.evtosProgsItensEditor.ItemIndex, null));
                }
            }
        }

        /// <summary>
        /// A zero calculated value fails when the rule defines a calculated type. A TabelaAliquota
        /// reference with a positive reference value turns the result back to valid. Example:
        /// reference 5 with value 0 passes, while reference 0 with value 0 fails.
        /// </summary>
        private void valorCalculoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.IsValid = true;
            if (this.eventoTextBox.EventoSelecionado is Evento)
            {
                var desc = this.Editor.GetRegraDescricao(((Evento)this.eventoTextBox.EventoSelecionado).Regra);
                if (desc != null && desc.TipoValorCalculado != TipoValorRegra.NaoDefinido && this.valorCalculoTextBox.Valor == decimal.Zero)
                {
                    e.IsValid = false;
                }

                if (desc != null && desc.TipoValorReferencia == TipoValorRegra.TabelaAliquota && this.valorReferenciaTextBox.Valor > decimal.Zero)
                {
                    e.IsValid = true;
                }
            }
        }

        /// <summary>
        /// Undoes SetFormValidator and is called from Dispose; otherwise the host's validator would
        /// still hold validators bound to this control's boxes.
        /// </summary>
        public void RemoveFormValidator()
        {
            if (this.mainFormValidator != null)
            {
                this.mainFormValidator.Validators.Remove(this.funcionarioRequiredFieldValidator);
                this.mainFormValidator.Validators.Remove(this.competenciaInicialCustomValidator);
                this.mainFormValidator.Validators.Remove(this.competenciaFinalCustomValidator);
                this.mainFormValidator.Validators.Remove(this.tipoFolhaCompareValidator);
                this.mainFormValidator.Validators.Remove(this.referenciaCustomValidator);
                this.mainFormValidator.Validators.Remove(this.tipoRedundanciaCompareValidator);
                this.mainFormValidator.Validators.Remove(this.eventosProgramadosCustomValidator);
                this.mainFormValidator.Validators.Remove(this.evtoIntegracaoCustomValidator);
            }
        }

        /// <summary>
        /// Saldo na rescisão is offered only for a non-inverted competence range, Mensal payroll,
        /// and a rubrica whose rule equals the verba-lançada type name exactly. Equals is an exact
        /// string match, unlike the Contains used for the overtime rule.
        /// </summary>
        private bool GetHabilitaSaldoRescisao()
        {
            // Validar se a competência inicial em relação a final
            if (this.compFinalTextBox.Competencia < this.compInicialTextBox.Competencia)
            {
                return false;
            }

            // Validar se o tipo da folha
            if (this.tipoFolhaComboBox.TipoFolhaSelecionado != WK.Radar.Objetos.TipoFolha.Mensal)
            {
                return false;
            }

            // Validar se o evento é do tipo verba lançada
            WK.Radar.Objetos.Evento evento = this.eventoTextBox.EventoSelecionado as WK.Radar.Objetos.Evento;
            // Also null when the selected rubrica is not an Evento.
            if (evento == null)
            {
                return false;
            }

            return evento.Regra.Equals("WK.Radar.Folha.Regras.RegraVerbaLancada, WK.Radar.Folha.Regras");
        }

        /// <summary>
        /// Unchecks the box when it becomes disabled so a stale tick is not kept. It also
        /// re-evaluates the Datas button, so every caller refreshes both.
        /// </summary>
        private void HabilitaSaldoRescisao()
        {
            this.saldoRescisaoCheckBox.Enabled = this.GetHabilitaSaldoRescisao();
            if (!this.saldoRescisaoCheckBox.Enabled)
            {
                this.saldoRescisaoCheckBox.Checked = false;
            }
            HabilitaValoresData();
        }

        /// <summary>
        /// Only the end box triggers a saldo recheck when it is validated.
        /// </summary>
        private void compFinalTextBox_Validated(object sender, EventArgs e)
        {
            this.HabilitaSaldoRescisao();
        }

        /// <summary>
        /// The start box instead pushes its competence to the rubrica lookup, as the constructor's
        /// defaults do for new records.
        /// </summary>
        private void compInicialTextBox_Validated(object sender, EventArgs e)
        {
            this.eventoTextBox.Competencia = this.compInicialTextBox.Competencia;
        }

        /// <summary>
        /// When the Datas button is enabled and the item under edit has per-date values, the
        /// reference box is disabled because that value comes from the dialog. This method only
        /// ever disables the box.
        /// </summary>
        private void HabilitaValoresData()
        {
            this.valoresDataButton.Enabled = this.GetHabilitaValoresData();

            if (this.valoresDataButton.Enabled)
            {
                // The null-conditional gives false when no item is under edit.
                bool temvalores = ((EvtoProgramado)this.evtosProgsItensEditor.ObjetoEmEdicao)?.TemValores ?? false;
                if (temvalores)
                {
                    this.valorReferenciaTextBox.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Requires a single-month range (start equals end). An item that already has per-date
        /// values enables the button whatever its origin or rubrica. Otherwise integration records
        /// are excluded and the rubrica's rule must contain the overtime rule name. Selecionados[0]
        /// is read, so a selection must exist.
        /// </summary>
        private bool GetHabilitaValoresData()
        {
            // se tiver ranger de competencia
            if (this.compFinalTextBox.Competencia != this.compInicialTextBox.Competencia)
            {
                return false;
            }

            // só permite editar em modo de inclusao/alteracao de rubrica no item editor, se for editar uma rubrica, ou incluir uma rubrica nova
            if ((this.evtosProgsItensEditor.ObjetoEmEdicao as EvtoProgramado)?.TemValores ?? false)
            {
                return true;
            }

            // só permite editar em modo de inclusao/alteracao de rubricas programadas (nao deixa editar quando queremos negar as rubricas de uma origem de integracao)
            if ((this.Editor.Selecionados[0].Inicial as EvtosProgramados)?.TipoOrigemRegistro == WK.TipoOrigemRegistro.EventoProgramadoIntegracao)
            {
                return false;
            }

            // validar se o evento é de horas extras
            WK.Radar.Objetos.Evento evento = this.eventoTextBox.EventoSelecionado as WK.Radar.Objetos.Evento;
            if (evento == null)
            {
                return false;
            }

            return evento.Regra.Contains("WK.Radar.Folha.Regras.RegraHorasExtras");
        }

        /// <summary>
        /// Opens the per-date dialog for the item in the entry row, seeded with its values and told
        /// whether the record came from integration. The dialog is created before the null check;
        /// the using block still disposes it on the early return.
        /// </summary>
        private void valoresDataButton_Click(object sender, EventArgs e)
        {
            using (LancamentoHorasExtrasForm horaExtraForm = new LancamentoHorasExtrasForm(this.compInicialTextBox.Competencia))
            {
                var evtoProg = this.evtosProgsItensEditor.ObjetoEmEdicao as EvtoProgramado;
                if (evtoProg == null)
                {
                    return;
                }

                var evtoProgsRescisao = this.Editor.Selecionados[0].Inicial as EvtosProgramados;
                // A null value array is replaced by an empty one, so the dialog always receives an
                // array.
                EvtoProgramadoData[] evtoProgTemp = evtoProg.GetValores() ?? new EvtoProgramadoData[0];
                horaExtraForm.SetValores(evtoProgTemp, true, false, this.Editor.LancarHorasCentesimais, evtoProgsRescisao?.TipoOrigemRegistro == WK.TipoOrigemRegistro.EventoProgramadoIntegracao);
                if (horaExtraForm.ShowDialog() == DialogResult.OK)
                {
                    evtoProg.SetValores(horaExtraForm.GetValores());
                    // With a positive reference, the dialog's totals are copied into the boxes and
                    // the item is committed through the editor's own button.
                    if (evtoProg.ValorReferencia > 0)
                    {
                        this.valorCalculoTextBox.Valor = evtoProg.ValorCalculo;
                        this.valorReferenciaTextBox.Valor = evtoProg.ValorReferencia;

                        //// clicar no botão adicionar da rubrica para cair nos modos de edição
                        if (this.evtosProgsItensEditor.EmInclusao)
                        {
                            // PerformClick commits the item the same way a user click on the
                            // matching button would, in insertion or change mode.
                            this.evtosProgsItensEditor.AdicionarButton.PerformClick();
                        }
                        else
                        {
                            this.evtosProgsItensEditor.AlterarButton.PerformClick();
                        }
                    }
                    else
                    {
                        // A non-positive reference resets the value boxes from the rubrica instead
                        // of committing.
                        this.ConfiguracaoCampoValor();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Detaches from the static company events and from the host's validator; otherwise both
        /// would keep references to this control after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }

                this.RemoveFormValidator();
                RadarInstance.InicializouEmpresa -= this.OnInicializouEmpresa;
                RadarInstance.FechouEmpresa -= this.OnFechouEmpresa;
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. It binds header boxes to record properties named as strings, wires the
        /// event handlers, links the ItensEditor to its grid and three buttons, and fills
        /// formValidator with the three item validators. It sets TipoDadoEdicao to null, which the
        /// constructor overrides.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label11 = new Label();
            this.funcionarioTextBox = new FuncionarioTextBox();
            this.descEmpregadoLabel = new WKToolTipLabel(this.components);
            this.compInicialTextBox = new CompetenciaTextBox();
            this.compFinalTextBox = new CompetenciaTextBox();
            this.tipoFolhaComboBox = new TipoFolhaComboBox();
            this.referenciaTextBox = new CompetenciaTextBox();
            this.tipoTratamentoRedundanciaComboBox = new TipoTratamentoRedundanciaComboBox();
            this.observacoesTextBox = new WKTextBox();
            this.eventosGroupBox = new GroupBox();
            this.valoresDataButton = new Button();
            this.saldoRescisaoCheckBox = new CheckBox();
            this.descRefLabel = new Label();
            this.valorCalculoTextBox = new ValorRegraControl();
            this.valorReferenciaTextBox = new ValorRegraControl();
            this.descCentroCustoLabel = new WKToolTipLabel(this.components);
            this.descEventoLabel = new WKToolTipLabel(this.components);
            this.centroCustoTextBox = new CentroCustoTextBox();
            this.removerButton = new Button();
            this.alterarButton = new Button();
            this.adicionarButton = new Button();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.eventoTextBox = new EventoTextBox();
            this.evtosProgsGrid = new WKGrid();
            this.codEventoGridColumn = new WKGridColumn();
            this.descEventoGridColumn = new WKGridColumn();
            this.vlrRefGridColumn = new WKGridColumn();
            this.vlrCalcGridColumn = new WKGridColumn();
            this.codCentroCustoGridColumn = new WKGridColumn();
            this.descCentroCustoGridColumn = new WKGridColumn();
            this.saldoGridColumn = new WKGridColumn();
            this.formDataBinder = new FormDataBinder();
            this.evtosProgsItensEditor = new ItensEditor();
            this.formValidator = new FormValidator();
            this.eventoRequiredFieldValidator = new RequiredFieldValidator();
            this.valorReferenciaCustomValidator = new CustomValidator();
            this.valorCalculoCustomValidator = new CustomValidator();
            this.eventosGroupBox.SuspendLayout();
            ((ISupportInitialize)this.evtosProgsGrid).BeginInit();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label1, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.label1, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label1, null);
            this.label1.Location = new Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(64, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Empregado:";

            this.label2.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label2, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.label2, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label2, null);
            this.label2.Location = new Point(3, 36);
            this.label2.Name = "label2";
            this.label2.Size = new Size(72, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Competência:";

            this.label3.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label3, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.label3, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label3, null);
            this.label3.Location = new Point(173, 36);
            this.label3.Name = "label3";
            this.label3.Size = new Size(13, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "a";

            this.label4.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label4, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.label4, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label4, null);
            this.label4.Location = new Point(3, 63);
            this.label4.Name = "label4";
            this.label4.Size = new Size(60, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Tipo Folha:";

            this.label5.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label5, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.label5, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label5, null);
            this.label5.Location = new Point(317, 63);
            this.label5.Name = "label5";
            this.label5.Size = new Size(62, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Referência:";

            this.label6.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label6, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.label6, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label6, null);
            this.label6.Location = new Point(3, 90);
            this.label6.Name = "label6";
            this.label6.Size = new Size(74, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Redundância:";

            this.label11.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label11, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.label11, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label11, null);
            this.label11.Location = new Point(3, 116);
            this.label11.Name = "label11";
            this.label11.Size = new Size(73, 13);
            this.label11.TabIndex = 15;
            this.label11.Text = "Observações:";

            this.formDataBinder.SetBindActions(this.funcionarioTextBox, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.funcionarioTextBox, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.funcionarioTextBox, null);
            this.funcionarioTextBox.DescricaoLabel = this.descEmpregadoLabel;
            this.funcionarioTextBox.ExibirDemitidos = true;
            this.funcionarioTextBox.FilialTextBox = null;
            this.funcionarioTextBox.GeneroMasculino = true;
            this.funcionarioTextBox.Location = new Point(97, 3);
            this.funcionarioTextBox.Name = "funcionarioTextBox";
            this.funcionarioTextBox.Size = new Size(67, 20);
            this.funcionarioTextBox.TabIndex = 0;
            this.funcionarioTextBox.RegistroChanged += new EventHandler(this.funcionarioTextBox_RegistroChanged);

            this.descEmpregadoLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.descEmpregadoLabel, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.descEmpregadoLabel, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.descEmpregadoLabel, null);
            this.descEmpregadoLabel.ForeColor = SystemColors.ControlText;
            this.descEmpregadoLabel.Location = new Point(173, 10);
            this.descEmpregadoLabel.Name = "descEmpregadoLabel";
            this.descEmpregadoLabel.Size = new Size(488, 13);
            this.descEmpregadoLabel.TabIndex = 9;

            this.formDataBinder.SetBindActions(this.compInicialTextBox, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.compInicialTextBox, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.compInicialTextBox, "CompetenciaInicial");
            this.compInicialTextBox.Location = new Point(97, 29);
            this.compInicialTextBox.Name = "compInicialTextBox";
            this.compInicialTextBox.Size = new Size(67, 20);
            this.compInicialTextBox.TabIndex = 1;
            this.compInicialTextBox.Text = "00/0000";
            this.compInicialTextBox.Validated += new EventHandler(this.compInicialTextBox_Validated);

            this.formDataBinder.SetBindActions(this.compFinalTextBox, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.compFinalTextBox, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.compFinalTextBox, "CompetenciaFinal");
            this.compFinalTextBox.Location = new Point(192, 29);
            this.compFinalTextBox.Name = "compFinalTextBox";
            this.compFinalTextBox.Size = new Size(67, 20);
            this.compFinalTextBox.TabIndex = 2;
            this.compFinalTextBox.Text = "00/0000";
            this.compFinalTextBox.Validated += new EventHandler(this.compFinalTextBox_Validated);

            this.tipoFolhaComboBox.AutoCompleteMode = AutoCompleteMode.Append;
            this.tipoFolhaComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoFolhaComboBox, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.tipoFolhaComboBox, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.tipoFolhaComboBox, "TipoFolha");
            this.tipoFolhaComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tipoFolhaComboBox.ExibirApenasDefiniveis = false;
            this.tipoFolhaComboBox.Filtro = new string[]
            {
                "Adiantamento Salarial",
                "13º Salário Integral",
                "Adiantamento 13º Salário",
                "Participação nos Resultados",
                "Férias",
                "Rescisão"
            };
            this.tipoFolhaComboBox.FormattingEnabled = true;
            this.tipoFolhaComboBox.Location = new Point(97, 55);
            this.tipoFolhaComboBox.MaxDropDownItems = 10;
            this.tipoFolhaComboBox.Name = "tipoFolhaComboBox";
            this.tipoFolhaComboBox.Size = new Size(201, 21);
            this.tipoFolhaComboBox.TabIndex = 3;
            this.tipoFolhaComboBox.SelectedIndexChanged += new EventHandler(this.tipoFolhaComboBox_SelectedIndexChanged);

            this.formDataBinder.SetBindActions(this.referenciaTextBox, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.referenciaTextBox, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.referenciaTextBox, "Referencia");
            this.referenciaTextBox.Location = new Point(388, 56);
            this.referenciaTextBox.Name = "referenciaTextBox";
            this.referenciaTextBox.Size = new Size(67, 20);
            this.referenciaTextBox.TabIndex = 4;
            this.referenciaTextBox.Text = "00/0000";

            this.tipoTratamentoRedundanciaComboBox.AutoCompleteMode = AutoCompleteMode.Append;
            this.tipoTratamentoRedundanciaComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoTratamentoRedundanciaComboBox, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.tipoTratamentoRedundanciaComboBox, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.tipoTratamentoRedundanciaComboBox, "TipoTratamentoRedundancia");
            this.tipoTratamentoRedundanciaComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tipoTratamentoRedundanciaComboBox.Filtro = new string[0];
            this.tipoTratamentoRedundanciaComboBox.FormattingEnabled = true;
            this.tipoTratamentoRedundanciaComboBox.Location = new Point(97, 82);
            this.tipoTratamentoRedundanciaComboBox.Name = "tipoTratamentoRedundanciaComboBox";
            this.tipoTratamentoRedundanciaComboBox.Size = new Size(201, 21);
            this.tipoTratamentoRedundanciaComboBox.TabIndex = 5;

            this.observacoesTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.observacoesTextBox, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.observacoesTextBox, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.observacoesTextBox, "Observacao");
            this.observacoesTextBox.Location = new Point(97, 109);
            this.observacoesTextBox.Multiline = true;
            this.observacoesTextBox.Name = "observacoesTextBox";
            this.observacoesTextBox.Size = new Size(567, 36);
            this.observacoesTextBox.TabIndex = 6;

            this.eventosGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.eventosGroupBox, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.eventosGroupBox, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.eventosGroupBox, null);
            this.eventosGroupBox.Controls.Add(this.valoresDataButton);
            this.eventosGroupBox.Controls.Add(this.saldoRescisaoCheckBox);
            this.eventosGroupBox.Controls.Add(this.descRefLabel);
            this.eventosGroupBox.Controls.Add(this.valorCalculoTextBox);
            this.eventosGroupBox.Controls.Add(this.valorReferenciaTextBox);
            this.eventosGroupBox.Controls.Add(this.descCentroCustoLabel);
            this.eventosGroupBox.Controls.Add(this.descEventoLabel);
            this.eventosGroupBox.Controls.Add(this.centroCustoTextBox);
            this.eventosGroupBox.Controls.Add(this.removerButton);
            this.eventosGroupBox.Controls.Add(this.alterarButton);
            this.eventosGroupBox.Controls.Add(this.adicionarButton);
            this.eventosGroupBox.Controls.Add(this.label10);
            this.eventosGroupBox.Controls.Add(this.label9);
            this.eventosGroupBox.Controls.Add(this.label8);
            this.eventosGroupBox.Controls.Add(this.label7);
            this.eventosGroupBox.Controls.Add(this.eventoTextBox);
            this.eventosGroupBox.Controls.Add(this.evtosProgsGrid);
            this.eventosGroupBox.Location = new Point(6, 151);
            this.eventosGroupBox.Name = "eventosGroupBox";
            this.eventosGroupBox.Size = new Size(661, 256);
            this.eventosGroupBox.TabIndex = 7;
            this.eventosGroupBox.TabStop = false;
            this.eventosGroupBox.Text = "Rubricas";

            this.valoresDataButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.valoresDataButton, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.valoresDataButton, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.valoresDataButton, null);
            this.valoresDataButton.Enabled = false;
            this.valoresDataButton.Location = new Point(337, 227);
            this.valoresDataButton.Name = "valoresDataButton";
            this.valoresDataButton.Size = new Size(75, 23);
            this.valoresDataButton.TabIndex = 5;
            this.valoresDataButton.Text = "&Datas...";
            this.valoresDataButton.UseVisualStyleBackColor = true;
            this.valoresDataButton.Click += new EventHandler(this.valoresDataButton_Click);

            this.saldoRescisaoCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.saldoRescisaoCheckBox.AutoSize = true;
            this.formDataBinder.SetBindActions(this.saldoRescisaoCheckBox, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.saldoRescisaoCheckBox, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.saldoRescisaoCheckBox, null);
            this.saldoRescisaoCheckBox.Enabled = false;
            this.saldoRescisaoCheckBox.Location = new Point(7, 231);
            this.saldoRescisaoCheckBox.Name = "saldoRescisaoCheckBox";
            this.saldoRescisaoCheckBox.Size = new Size(110, 17);
            this.saldoRescisaoCheckBox.TabIndex = 4;
            this.saldoRescisaoCheckBox.Text = "Saldo na rescisão";
            this.saldoRescisaoCheckBox.UseVisualStyleBackColor = true;

            this.descRefLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.descRefLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.descRefLabel, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.descRefLabel, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.descRefLabel, null);
            this.descRefLabel.Location = new Point(164, 205);
            this.descRefLabel.Name = "descRefLabel";
            this.descRefLabel.Size = new Size(0, 13);
            this.descRefLabel.TabIndex = 14;

            this.valorCalculoTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.formDataBinder.SetBindActions(this.valorCalculoTextBox, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.valorCalculoTextBox, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.valorCalculoTextBox, null);
            this.valorCalculoTextBox.Location = new Point(245, 198);
            this.valorCalculoTextBox.Name = "valorCalculoTextBox";
            this.valorCalculoTextBox.Size = new Size(70, 23);
            this.valorCalculoTextBox.TabIndex = 2;
            this.valorCalculoTextBox.Valor = new decimal(new int[] { 0, 0, 0, 131072 });

            this.valorReferenciaTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.formDataBinder.SetBindActions(this.valorReferenciaTextBox, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.valorReferenciaTextBox, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.valorReferenciaTextBox, null);
            this.valorReferenciaTextBox.DescricaoLabel = this.descRefLabel;
            this.valorReferenciaTextBox.Location = new Point(88, 198);
            this.valorReferenciaTextBox.Name = "valorReferenciaTextBox";
            this.valorReferenciaTextBox.Size = new Size(70, 23);
            this.valorReferenciaTextBox.TabIndex = 1;
            this.valorReferenciaTextBox.Valor = new decimal(new int[] { 0, 0, 0, 131072 });

            this.descCentroCustoLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.descCentroCustoLabel, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.descCentroCustoLabel, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.descCentroCustoLabel, null);
            this.descCentroCustoLabel.ForeColor = SystemColors.ControlText;
            this.descCentroCustoLabel.Location = new Point(509, 200);
            this.descCentroCustoLabel.Name = "descCentroCustoLabel";
            this.descCentroCustoLabel.Size = new Size(136, 16);
            this.descCentroCustoLabel.TabIndex = 13;

            this.descEventoLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.descEventoLabel, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.descEventoLabel, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.descEventoLabel, null);
            this.descEventoLabel.ForeColor = SystemColors.ControlText;
            this.descEventoLabel.Location = new Point(164, 179);
            this.descEventoLabel.Name = "descEventoLabel";
            this.descEventoLabel.Size = new Size(489, 16);
            this.descEventoLabel.TabIndex = 9;

            this.centroCustoTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.formDataBinder.SetBindActions(this.centroCustoTextBox, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.centroCustoTextBox, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.centroCustoTextBox, null);
            this.centroCustoTextBox.DescricaoLabel = this.descCentroCustoLabel;
            this.centroCustoTextBox.GeneroMasculino = true;
            this.centroCustoTextBox.Location = new Point(433, 198);
            this.centroCustoTextBox.Name = "centroCustoTextBox";
            this.centroCustoTextBox.Size = new Size(70, 20);
            this.centroCustoTextBox.TabIndex = 3;

            this.removerButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.removerButton, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.removerButton, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.removerButton, null);
            this.removerButton.Location = new Point(580, 227);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new Size(75, 23);
            this.removerButton.TabIndex = 8;
            this.removerButton.Text = "&Remover";
            this.removerButton.UseVisualStyleBackColor = true;

            this.alterarButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.alterarButton, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.alterarButton, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.alterarButton, null);
            this.alterarButton.Location = new Point(499, 227);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new Size(75, 23);
            this.alterarButton.TabIndex = 7;
            this.alterarButton.Text = "A&lterar";
            this.alterarButton.UseVisualStyleBackColor = true;

            this.adicionarButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.adicionarButton, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.adicionarButton, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.adicionarButton, null);
            this.adicionarButton.Location = new Point(418, 227);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new Size(75, 23);
            this.adicionarButton.TabIndex = 6;
            this.adicionarButton.Text = "Adicionar";
            this.adicionarButton.UseVisualStyleBackColor = true;

            this.label10.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label10, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.label10, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label10, null);
            this.label10.Location = new Point(331, 205);
            this.label10.Name = "label10";
            this.label10.Size = new Size(86, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Centro de Custo:";

            this.label9.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label9, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.label9, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label9, null);
            this.label9.Location = new Point(205, 205);
            this.label9.Name = "label9";
            this.label9.Size = new Size(34, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Valor:";

            this.label8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label8, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.label8, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label8, null);
            this.label8.Location = new Point(4, 205);
            this.label8.Name = "label8";
            this.label8.Size = new Size(62, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Referência:";

            this.label7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label7, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.label7, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.label7, null);
            this.label7.Location = new Point(4, 179);
            this.label7.Name = "label7";
            this.label7.Size = new Size(47, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Rubrica:";

            this.eventoTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.formDataBinder.SetBindActions(this.eventoTextBox, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.eventoTextBox, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.eventoTextBox, null);
            this.eventoTextBox.Competencia = Competencia.MinValue;
            this.eventoTextBox.DescricaoLabel = this.descEventoLabel;
            this.eventoTextBox.GeneroMasculino = true;
            this.eventoTextBox.Location = new Point(88, 172);
            this.eventoTextBox.Name = "eventoTextBox";
            this.eventoTextBox.Size = new Size(70, 20);
            this.eventoTextBox.TabIndex = 0;
            this.eventoTextBox.TiposEvento = new TipoEvento[0];
            this.eventoTextBox.RegistroChanged += new EventHandler(this.eventoTextBox_RegistroChanged);

            this.evtosProgsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.formDataBinder.SetBindActions(this.evtosProgsGrid, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this.evtosProgsGrid, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this.evtosProgsGrid, null);
            this.evtosProgsGrid.Columns.AddRange(new WKGridColumn[]
            {
                this.codEventoGridColumn,
                this.descEventoGridColumn,
                this.vlrRefGridColumn,
                this.vlrCalcGridColumn,
                this.codCentroCustoGridColumn,
                this.descCentroCustoGridColumn,
                this.saldoGridColumn
            });
            this.evtosProgsGrid.Location = new Point(7, 17);
            this.evtosProgsGrid.Name = "evtosProgsGrid";
            this.evtosProgsGrid.Size = new Size(648, 144);
            this.evtosProgsGrid.TabIndex = 8;
            this.evtosProgsGrid.TabStop = false;
            this.evtosProgsGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.evtosProgsGrid_LoadCellStyle);

            this.codEventoGridColumn.DefaultWidth = 65;
            this.codEventoGridColumn.MappingName = null;
            this.codEventoGridColumn.Text = "Cód. Rub.";

            this.descEventoGridColumn.DefaultWidth = 150;
            this.descEventoGridColumn.MappingName = null;
            this.descEventoGridColumn.Text = "Rubrica";

            this.vlrRefGridColumn.DefaultWidth = 80;
            this.vlrRefGridColumn.HorizontalAlignment = GridHorizontalAlignment.Right;
            this.vlrRefGridColumn.MappingName = "ValorReferencia";
            this.vlrRefGridColumn.Text = "Referência";

            this.vlrCalcGridColumn.DefaultWidth = 80;
            this.vlrCalcGridColumn.HorizontalAlignment = GridHorizontalAlignment.Right;
            this.vlrCalcGridColumn.MappingName = "ValorCalculo";
            this.vlrCalcGridColumn.Text = "Valor";

            this.codCentroCustoGridColumn.DefaultWidth = 50;
            this.codCentroCustoGridColumn.MappingName = null;
            this.codCentroCustoGridColumn.Text = "Cód. C.C.";

            this.descCentroCustoGridColumn.DefaultWidth = 150;
            this.descCentroCustoGridColumn.MappingName = null;
            this.descCentroCustoGridColumn.Text = "Centro de Custo";

            this.saldoGridColumn.HorizontalAlignment = GridHorizontalAlignment.Center;
            this.saldoGridColumn.MappingName = null;
            this.saldoGridColumn.Text = "Saldo Rescisão";

            this.evtosProgsItensEditor.AdicionarButton = this.adicionarButton;
            this.evtosProgsItensEditor.AlterarButton = this.alterarButton;
            this.evtosProgsItensEditor.Grid = this.evtosProgsGrid;
            this.evtosProgsItensEditor.RemoverButton = this.removerButton;
            this.evtosProgsItensEditor.TipoDadoEdicao = null;
            this.evtosProgsItensEditor.Acao += new ItensEditorEventHandler(this.evtosProgsItensEditor_Acao);

            this.formValidator.Validators.AddRange(new BaseValidator[]
            {
                this.eventoRequiredFieldValidator,
                this.valorReferenciaCustomValidator,
                this.valorCalculoCustomValidator
            });

            this.eventoRequiredFieldValidator.ControlToValidate = this.eventoTextBox;
            this.eventoRequiredFieldValidator.CustomMessage = false;
            this.eventoRequiredFieldValidator.Enabled = true;
            this.eventoRequiredFieldValidator.ErrorMessage = "Campo \"Rubrica\" deve ser informado.";

            this.valorReferenciaCustomValidator.ControlToValidate = this.valorReferenciaTextBox;
            this.valorReferenciaCustomValidator.CustomMessage = false;
            this.valorReferenciaCustomValidator.Enabled = true;
            this.valorReferenciaCustomValidator.ErrorMessage = "Campo \"Referência\" deve ser informado.";
            this.valorReferenciaCustomValidator.CustomValidation += new CustomValidationEventHandler(this.valorReferenciaCustomValidator_CustomValidation);

            this.valorCalculoCustomValidator.ControlToValidate = this.valorCalculoTextBox;
            this.valorCalculoCustomValidator.CustomMessage = false;
            this.valorCalculoCustomValidator.Enabled = true;
            this.valorCalculoCustomValidator.ErrorMessage = "Campo \"Valor\" deve ser informado.";
            this.valorCalculoCustomValidator.CustomValidation += new CustomValidationEventHandler(this.valorCalculoCustomValidator_CustomValidation);

            this.formDataBinder.SetBindActions(this, DataBindActions.MostraRecupera);
            this.formDataBinder.SetBindFormat(this, DataBindFormat.Nenhum);
            this.formDataBinder.SetBindProperty(this, null);
            this.Controls.Add(this.descEmpregadoLabel);
            this.Controls.Add(this.eventosGroupBox);
            this.Controls.Add(this.observacoesTextBox);
            this.Controls.Add(this.tipoTratamentoRedundanciaComboBox);
            this.Controls.Add(this.referenciaTextBox);
            this.Controls.Add(this.tipoFolhaComboBox);
            this.Controls.Add(this.compFinalTextBox);
            this.Controls.Add(this.compInicialTextBox);
            this.Controls.Add(this.funcionarioTextBox);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "LancamentoEmpregadoPorNEventosUserControl";
            this.Size = new Size(670, 410);
            this.eventosGroupBox.ResumeLayout(false);
            this.eventosGroupBox.PerformLayout();
            ((ISupportInitialize)this.evtosProgsGrid).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
