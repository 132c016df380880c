/*
 * A WinForms user control that edits one scheduled-item record (EvtosProgramados) for a single
 * item picked in eventoTextBox, applied to many employees. Header fields are moved by
 * formDataBinder, and the per-employee lines are held in evtosProgsFunc and edited through
 * evtosProgsItensEditor, which raises Acao for each phase. OnMostraRegistros loads a record into
 * the fields and the list, the Acao handler moves values between the entry boxes and line objects
 * and changes the list, and OnRecuperaRegistros writes the list back into the edited record. Two
 * sets of validators exist: the local formValidator checks one line before it is committed, and
 * SetFormValidator adds the header checks to the host form's validator, which RemoveFormValidator
 * or Dispose later detaches. The editandoRegistro flag is raised while the control fills fields
 * itself, so the item-change handler does not reload the list during those steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using WK;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using WK.Radar.Biz;
using WK.Windows.Forms.Validators;

namespace DFEvProg
{
    public partial class LancamentoEventoPorNEmpregadosUserControl : DataUserControl
    {
		/// <summary>
		/// Backing field for Editor, which the host assigns. Most methods below use Editor without
		/// a null check, so it must be set before records are shown, validators run or grid cells
		/// are painted.
		/// </summary>
		private EvtosProgramadosRegistroEditor editor = null;
        /// <summary>
        /// These attributes keep the designer from serializing this property and hide it from the
        /// property grid, so its value only comes from code at run time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        internal EvtosProgramadosRegistroEditor Editor
        {
            get { return editor; }
            set { editor = value; }
        }
        /// <summary>
        /// Gives the employee selected in funcionarioTextBox, or a new blank Funcionario when none
        /// is selected. Callers can therefore read members such as IdFilial without checking for
        /// null.
        /// </summary>
        private WK.Radar.Objetos.Funcionario FuncionarioAtual
        {
            get
            {
                return funcionarioTextBox.FuncionarioSelecionado ?? new WK.Radar.Objetos.Funcionario();
            }
        }

        /// <summary>
        /// The working list of per-employee lines for the current item. The grid is bound to a
        /// ToArray copy of it, so every change must reassign the grid's DataSource.
        /// OnRecuperaRegistros copies this list into the record.
        /// </summary>
        private List<EvtoProgramado> evtosProgsFunc = new List<EvtoProgramado>();

		private WK.Windows.Forms.WKToolTipLabel descEventoLabel;
		private System.Windows.Forms.GroupBox eventosGroupBox;
		private ValorRegraControl valorCalculoTextBox;
		private ValorRegraControl valorReferenciaTextBox;
		private WK.Windows.Forms.WKToolTipLabel descCentroCustoLabel;
		private WK.Windows.Forms.WKToolTipLabel descEmpregadoLabel;
		private CentroCustoTextBox centroCustoTextBox;
		private System.Windows.Forms.Button removerButton;
		private System.Windows.Forms.Button alterarButton;
		private System.Windows.Forms.Button adicionarButton;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private EventoTextBox eventoTextBox;
		private WK.Windows.Forms.WKGrid evtosProgsGrid;
		private WK.Windows.Forms.WKTextBox observacoesTextBox;
		private TipoTratamentoRedundanciaComboBox tipoTratamentoRedundanciaComboBox;
		private WK.Windows.Forms.CompetenciaTextBox referenciaTextBox;
		private TipoFolhaComboBox tipoFolhaComboBox;
		private WK.Windows.Forms.CompetenciaTextBox compFinalTextBox;
		private WK.Windows.Forms.CompetenciaTextBox compInicialTextBox;
		private FuncionarioTextBox funcionarioTextBox;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
        private WK.Windows.Forms.WKGridColumn codFuncionarioGridColumn;
        private WK.Windows.Forms.WKGridColumn nomeFuncionarioGridColumn;
        private WK.Windows.Forms.WKGridColumn vlrRefGridColumn;
        private WK.Windows.Forms.WKGridColumn vlrCalcGridColumn;
        private WK.Windows.Forms.WKGridColumn codCentroCustoGridColumn;
        private WK.Windows.Forms.WKGridColumn descCentroCustoGridColumn;
        private FormValidator formValidator;
		private ItensEditor evtosProgsItensEditor;
		private FormDataBinder formDataBinder;
		private WK.Windows.Forms.Validators.RequiredFieldValidator funcionarioRequiredFieldValidator;
		private WK.Windows.Forms.Validators.CustomValidator valorReferenciaCustomValidator;
		private WK.Windows.Forms.Validators.CustomValidator valorCalculoCustomValidator;
		private System.Windows.Forms.Label descRefLabel;
		private System.Windows.Forms.CheckBox saldoRescisaoCheckBox;
		private WK.Windows.Forms.WKGridColumn saldoGridColumn;
		private System.Windows.Forms.Button valoresDataButton;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The host form's validator that was passed to SetFormValidator. It stays null until that
		/// call, and RemoveFormValidator does nothing while it is null.
		/// </summary>
		private FormValidator mainFormValidator = null;
		private WK.Windows.Forms.Validators.CustomValidator evtoIntegracaoCustomValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator eventoRequiredFieldValidator;
		private WK.Windows.Forms.Validators.CustomValidator competenciaInicialCustomValidator;
		private WK.Windows.Forms.Validators.CustomValidator competenciaFinalCustomValidator;
		private WK.Windows.Forms.Validators.CompareValidator tipoFolhaCompareValidator;
		private WK.Windows.Forms.Validators.CustomValidator referenciaCustomValidator;
		private WK.Windows.Forms.Validators.CompareValidator tipoRedundanciaCompareValidator;
		private WK.Windows.Forms.Validators.CustomValidator eventosProgramadosCustomValidator;
        /// <summary>
        /// True while the control fills fields or reloads the grid on its own.
        /// eventoTextBox_RegistroChanged checks it, so a programmatic change of the item does not
        /// clear and reload the list.
        /// </summary>
        private bool editandoRegistro = false;

        /// <summary>
        /// Builds the designed controls, then adds the settings that must come after
        /// InitializeComponent and subscribes to the company open and close events.
        /// </summary>
        public LancamentoEventoPorNEmpregadosUserControl()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which sets TipoDadoEdicao to null.
            evtosProgsItensEditor.TipoDadoEdicao = typeof(EvtoProgramado);
            // Both handlers are removed again in Dispose, so these events do not reach a disposed
            // control.
            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
            RadarInstance.FechouEmpresa += OnFechouEmpresa;
            // Replaces the designer's group box title with the plural employee caption.
            eventosGroupBox.Text = Funcionario.DescricaoTelaPluralUpper;
            formValidator.Modulo = default(Modulo);
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // When a company opens, the grid is refreshed from the current list. False leaves the
            // item editor in its current mode.
            OnListaEvtosProgsAlterada(false);
        }

        private void OnFechouEmpresa(object sender, EmpresaEventArgs e)
        {
            // Empties the list so lines from the closed company do not stay on screen.
            this.evtosProgsFunc.Clear();
            OnListaEvtosProgsAlterada(false);
        }

        /// <summary>
        /// Loads the first record of the event into the controls. Only Registros[0] is used.
        /// </summary>
        public override void OnMostraRegistros(RegistroEventArgs e)
        {
            // Raised before the binder runs and IdEvento is set, because those steps can fire
            // eventoTextBox_RegistroChanged, which would otherwise reload the list.
            this.editandoRegistro = true;
            EvtosProgramados evtosProgramados = e.Registros[0].Inicial as EvtosProgramados;
            formDataBinder.Mostra(e.Registros);
            // The item box has no bind property, so its id is set here by hand from the record.
            this.eventoTextBox.IdEvento = evtosProgramados.IdUnicoEvento;
            // The reference competence is editable only for a Rescisao payroll, the same rule that
            // tipoFolhaComboBox_SelectedIndexChanged applies.
            this.referenciaTextBox.Enabled = this.tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.Rescisao; 

            // The list and the grid are cleared before either branch, so lines from a previously
            // shown record never remain.
            this.evtosProgsFunc.Clear();
            this.evtosProgsGrid.DataSource = null;
            // A new record starts with all three competencies set to the current month, a Mensal
            // payroll and Acumula redundancy handling.
            if (this.Editor.EmInclusao)
            {
                this.eventoTextBox.Enabled = true;
                this.compInicialTextBox.Competencia = new WK.Competencia(DateTimeHelper.Now);
                this.compFinalTextBox.Competencia = new WK.Competencia(DateTimeHelper.Now);
                this.eventoTextBox.Competencia = new WK.Competencia(DateTimeHelper.Now);
                this.tipoFolhaComboBox.TipoFolhaSelecionado = TipoFolha.Mensal;
                this.tipoTratamentoRedundanciaComboBox.TipoTratamentoRedundanciaSelecionado = TipoTratamentoRedundancia.Acumula;
            }
            else
            {
                // When an existing record is changed, the item can only be chosen if the record
                // has none yet (IdUnicoEvento 0).
                this.eventoTextBox.Enabled = (evtosProgramados.IdUnicoEvento == 0 || this.Editor.EmInclusao);
                if (evtosProgramados.IdUnicoEvento != 0)
                {
                    // Loads the record's lines for its item. The grid gets an array copy of the
                    // list.
                    this.evtosProgsFunc.AddRange(evtosProgramados.GetEventosProgramadosEvento(evtosProgramados.IdUnicoEvento));
                    this.evtosProgsGrid.DataSource = this.evtosProgsFunc.ToArray();
                }
            }

            // Recomputes the saldo checkbox and the dates button for the values just loaded.
            this.HabilitaSaldoRescisao();

            this.evtosProgsGrid.Reload();
            // Puts the item editor in inclusion mode, so the entry boxes start for a new line.
            this.evtosProgsItensEditor.OnInclusao();
            // Records created by integration are shown read only, and this also makes
            // evtoIntegracaoCustomValidator fail on save.
            this.AtualizaStatusEvtosProgramados(evtosProgramados.TipoOrigemRegistro == WK.TipoOrigemRegistro.EventoProgramadoIntegracao);
            this.editandoRegistro = false;
        }

        /// <summary>
        /// Locks or unlocks the header and line editing. Text boxes use ReadOnly and combos use
        /// Enabled. eventoTextBox.ReadOnly also serves as the flag that
        /// evtoIntegracaoCustomValidator tests.
        /// </summary>
        private void AtualizaStatusEvtosProgramados(bool somenteLeitura)
        {
            this.eventoTextBox.ReadOnly = somenteLeitura;
            this.compInicialTextBox.ReadOnly = somenteLeitura;
            this.compFinalTextBox.ReadOnly = somenteLeitura;
            this.observacoesTextBox.ReadOnly = somenteLeitura;
            this.tipoFolhaComboBox.Enabled = !somenteLeitura;
            this.tipoTratamentoRedundanciaComboBox.Enabled = !somenteLeitura;
            this.evtosProgsItensEditor.ReadOnly = somenteLeitura;
        }

        /// <summary>
        /// Copies the header through the binder, then replaces the record's lines for the current
        /// item with the working list. When no item is chosen (IdEvento 0), the lines are not
        /// written.
        /// </summary>
        public override void OnRecuperaRegistros(RegistroEventArgs e)
        {
            formDataBinder.Recupera(e.Registros);
            if (eventoTextBox.IdEvento != 0)
            {
                EvtosProgramados evtos = (EvtosProgramados) e.Registros[0].Editado;
                evtos.TipoOrigemRegistro = TipoOrigemRegistro.EventoProgramadoLancFuncionario;
                // The old lines for the item are removed before the list is added, so lines
                // deleted in the grid disappear and kept lines are not added twice.
                evtos.RemoveEventoProgramadoEvento(eventoTextBox.IdEvento);
                evtos.AdicionaEventoProgramado(evtosProgsFunc.ToArray());
            }
        }

        /// <summary>
        /// Creates the header validators, adds them to the host's validator and configures them.
        /// Each call creates fresh instances, and the fields keep only the latest set, which is the
        /// set RemoveFormValidator and EnableValidators act on.
        /// </summary>
        public override void SetFormValidator(FormValidator formValidator)
        {
            this.mainFormValidator = formValidator;

            this.eventoRequiredFieldValidator = new RequiredFieldValidator();
            this.competenciaInicialCustomValidator = new CustomValidator();
            this.competenciaFinalCustomValidator = new CustomValidator();
            this.tipoFolhaCompareValidator = new CompareValidator();
            this.referenciaCustomValidator = new CustomValidator();
            this.tipoRedundanciaCompareValidator = new CompareValidator();
            this.eventosProgramadosCustomValidator = new CustomValidator();
            this.evtoIntegracaoCustomValidator = new CustomValidator();

            formValidator.Validators.AddRange(new BaseValidator[]{ 
                this.evtoIntegracaoCustomValidator,
                this.eventoRequiredFieldValidator,
                this.competenciaInicialCustomValidator,
                this.competenciaFinalCustomValidator,
                this.tipoFolhaCompareValidator,
                this.referenciaCustomValidator,
                this.tipoRedundanciaCompareValidator,
                this.eventosProgramadosCustomValidator
            });

            // 
            // evtoIntegracaoCustomValidator
            // 
            this.evtoIntegracaoCustomValidator.ControlToValidate = this.funcionarioTextBox;
            this.evtoIntegracaoCustomValidator.CustomMessage = false;
            this.evtoIntegracaoCustomValidator.Enabled = true;
            // This validator is attached to the employee box, but its handler only checks whether
            // eventoTextBox is ReadOnly. That is the case after
            // AtualizaStatusEvtosProgramados(true) for an integration record.
            this.evtoIntegracaoCustomValidator.ErrorMessage = "Não é possível efetuar a alteração de rubricas programadas geradas por integração.";
            this.evtoIntegracaoCustomValidator.CustomValidation += new CustomValidationEventHandler(this.evtoIntegracaoCustomValidator_CustomValidation);
            // 
            // eventoRequiredFieldValidator
            // 
            this.eventoRequiredFieldValidator.ControlToValidate = this.eventoTextBox;
            this.eventoRequiredFieldValidator.Enabled = true;
            this.eventoRequiredFieldValidator.ErrorMessage = "Campo \"Rubrica\" deve ser informado.";
            // 
            // competenciaInicialCustomValidator
            // 
            this.competenciaInicialCustomValidator.ControlToValidate = this.compInicialTextBox;
            this.competenciaInicialCustomValidator.Enabled = true;
            this.competenciaInicialCustomValidator.CustomValidation += new CustomValidationEventHandler(this.competenciaInicialCustomValidation);
            // 
            // competenciaFinalCustomValidator
            // 
            this.competenciaFinalCustomValidator.ControlToValidate = this.compFinalTextBox;
            this.competenciaFinalCustomValidator.Enabled = true;
            this.competenciaFinalCustomValidator.CustomValidation += new CustomValidationEventHandler(this.competenciaFinalCustomValidation);
            // 
            // tipoFolhaCompareValidator
            // 
            this.tipoFolhaCompareValidator.ControlToValidate = this.tipoFolhaComboBox;
            this.tipoFolhaCompareValidator.Enabled = true;
            this.tipoFolhaCompareValidator.ErrorMessage = "Campo \"Tipo Folha\" deve ser informado.";
            // The combo is compared with the "(Nenhum)" entry text.
            this.tipoFolhaCompareValidator.ValorComparacao = "(Nenhum)";
            // 
            // referenciaCustomValidator
            // 
            this.referenciaCustomValidator.ControlToValidate = this.referenciaTextBox;
            this.referenciaCustomValidator.Enabled = true;
            this.referenciaCustomValidator.ErrorMessage = "Campo \"Referência\" deve ser informado.";
            // Fails only for a Rescisao payroll with an empty reference (see
            // referenciaCustomValidation).
            this.referenciaCustomValidator.CustomValidation += new CustomValidationEventHandler(this.referenciaCustomValidation);
            // 
            // tipoRedundanciaCompareValidator
            // 
            this.tipoRedundanciaCompareValidator.ControlToValidate = this.tipoTratamentoRedundanciaComboBox;
            this.tipoRedundanciaCompareValidator.Enabled = true;
            this.tipoRedundanciaCompareValidator.ErrorMessage = "Campo \"Redundância\" deve ser informado.";
            this.tipoRedundanciaCompareValidator.ValorComparacao = "(Nenhum)";
            // 
            // eventosProgramadosCustomValidator
            // 
            this.eventosProgramadosCustomValidator.ControlToValidate = this.funcionarioTextBox;
            this.eventosProgramadosCustomValidator.Enabled = true;
            // Attached to the employee box, but it checks the line list. A record with no lines
            // cannot be saved while this validator is enabled.
            this.eventosProgramadosCustomValidator.ErrorMessage = string.Format("Nenhum {0} foi informado.", Funcionario.DescricaoTela);
            this.eventosProgramadosCustomValidator.CustomValidation += new CustomValidationEventHandler(this.eventosProgramadosCustomValidation);
        }

        /// <summary>
        /// Turns the eight header validators on or off. The three line validators in the local
        /// formValidator are not affected.
        /// </summary>
        public void EnableValidators(bool enable)
        {
            this.eventoRequiredFieldValidator.Enabled = enable;
            this.competenciaInicialCustomValidator.Enabled = enable;
            this.competenciaFinalCustomValidator.Enabled = enable;
            this.tipoFolhaCompareValidator.Enabled = enable;
            this.referenciaCustomValidator.Enabled = enable;
            this.tipoRedundanciaCompareValidator.Enabled = enable;
            this.eventosProgramadosCustomValidator.Enabled = enable;
            this.evtoIntegracaoCustomValidator.Enabled = enable;
        }

        private void evtoIntegracaoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Fails whenever the item box is read only, which marks an integration record.
            e.IsValid = !this.eventoTextBox.ReadOnly;
        }

        /// <summary>
        /// Checks the initial competence against the blocking period that Editor reads on each
        /// validation. When adding, the three checks run in order and each one can overwrite
        /// ErrorMessage, so the last failing check supplies the message. For example, a month that
        /// is both before InicioMovimentacao and no later than BloquearAte shows the blocking
        /// message.
        /// </summary>
        private void competenciaInicialCustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.IsValid = true;
            PeriodoMovimentacaoBloqueio per = Editor.EvtosProgramadosBiz.LePeriodoMovimentacaoBloqueio();
            if (this.Editor.EmInclusao)
            {
                if (this.compInicialTextBox.Competencia.ParaMesAno() < per.InicioMovimentacao)
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format("Competência inicial deve ser maior ou igual ao campo " +
                        "\"Mês Inicial\" do período de movimentação do Radar Empresarial ({0}).", per.InicioMovimentacao.ToString());
                }

                if (this.compInicialTextBox.Competencia.ParaMesAno() > per.TerminoMovimentacao)
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format("Competência inicial ou final deve ser menor ou igual ao campo " +
                        "\"Mês Final\" do período de movimentação do Radar Empresarial ({0}).", per.TerminoMovimentacao.ToString());
                }

                // Less-or-equal: a month equal to BloquearAte is already blocked.
                if (this.compInicialTextBox.Competencia.ParaMesAno() <= per.BloquearAte)
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format("Competência inicial deve ser maior que " +
                        "o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", per.BloquearAte.ToString());
                }
            }
            else
            {
                // When changing a record, Inicial holds the record as it was loaded. The check
                // fails only if that stored initial month is already blocked and the box now holds
                // a different month; moving an unblocked initial month is not rejected here.
                EvtosProgramados evto =  this.Editor.Selecionados[0].Inicial as EvtosProgramados;
                if (evto.CompetenciaInicial.ParaMesAno() <= per.BloquearAte && evto.CompetenciaInicial.ParaMesAno() != this.compInicialTextBox.Competencia.ParaMesAno())
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format("Não é permitido alterar o campo \"Competência inicial\". A competência inicial é menor ou igual ao mês/ano de bloqueio de " +
                        "lançamentos definido nas propriedades gerais ({0}).", per.BloquearAte.ToString());
                }
            }
        }

        /// <summary>
        /// Checks the final competence and also guards the header fields of a blocked record. An
        /// empty final (MinValue) skips the ordering check against the initial competence.
        /// </summary>
        private void competenciaFinalCustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.IsValid = true;
            if (this.compFinalTextBox.Competencia != WK.Competencia.MinValue &&
                this.compFinalTextBox.Competencia != WK.Competencia.MinValue &&
                this.compFinalTextBox.Competencia < this.compInicialTextBox.Competencia)
            {
                e.IsValid = false;
                e.ErrorMessage = "Competência final deve ser igual ou maior que a competência inicial.";
            }
            else
            {
                // The period checks run only when the ordering check passed.
                PeriodoMovimentacaoBloqueio per = Editor.EvtosProgramadosBiz.LePeriodoMovimentacaoBloqueio();
                if (this.Editor.EmInclusao)
                {
                    if (this.compFinalTextBox.Competencia.ParaMesAno() > per.TerminoMovimentacao)
                    {
                        e.IsValid = false;
                        e.ErrorMessage = string.Format("Competência inicial ou final deve ser menor ou igual ao campo " +
                            "\"Mês Final\" do período de movimentação do Radar Empresarial ({0}).", per.TerminoMovimentacao.ToString());
                    }
                }
                else
                {
                    if (this.compFinalTextBox.Competencia.ParaMesAno() > per.TerminoMovimentacao)
                    {
                        e.IsValid = false;
                        e.ErrorMessage = string.Format("Não é permitido alterar rubricas programadas com competência final maior que o" +
                            " campo \"Mês Final\" do período de movimentação do Radar Empresarial ({0}).", per.TerminoMovimentacao.ToString());
                    }

                    // An empty final competence is not tested against the blocking month.
                    if (this.compFinalTextBox.Competencia != WK.Competencia.MinValue && this.compFinalTextBox.Competencia.ParaMesAno() <= per.BloquearAte)
                    {
                        e.IsValid = false;
                        e.ErrorMessage = string.Format("Não é permitido alterar rubricas programadas com competência final " +
                            "menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", per.BloquearAte.ToString());
                    }

                    // When the initial competence is empty or already blocked, Tipo Folha,
                    // Competência Inicial, Referência and Redundância must keep the values the
                    // record was loaded with. Each mismatch overwrites ErrorMessage, so the last
                    // one found is the one shown.
                    if (this.compInicialTextBox.Competencia == WK.Competencia.MinValue || this.compInicialTextBox.Competencia.ParaMesAno() <= per.BloquearAte)
                    {
                        if (
                            ((EvtosProgramados)this.Editor.Selecionados[0].Inicial).TipoFolha != this.tipoFolhaComboBox.TipoFolhaSelecionado)
                        {
                            e.IsValid = false;
                            e.ErrorMessage = string.Format("Não é permitido alterar o campo \"Tipo Folha\". A competência inicial é menor ou igual ao mês/ano de bloqueio de " +
                                "lançamentos definido nas propriedades gerais ({0}).", per.BloquearAte.ToString());
                        }

                        if (
                            ((EvtosProgramados)this.Editor.Selecionados[0].Inicial).CompetenciaInicial != this.compInicialTextBox.Competencia)
                        {
                            e.IsValid = false;
                            e.ErrorMessage = string.Format("Não é permitido alterar o campo \"Competência Inicial\". A competência inicial é menor ou igual ao mês/ano de bloqueio de " +
                               "lançamentos definido nas propriedades gerais ({0}).", per.BloquearAte.ToString());
                        }

                        if (
                            ((EvtosProgramados)this.Editor.Selecionados[0].Inicial).Referencia != this.referenciaTextBox.Competencia)
                        {
                            e.IsValid = false;
                            e.ErrorMessage = string.Format("Não é permitido alterar o campo \"Referência\". A competência inicial é menor ou igual ao mês/ano de bloqueio de " +
                                 "lançamentos definido nas propriedades gerais ({0}).", per.BloquearAte.ToString());
                        }

                        if (
                            ((EvtosProgramados)this.Editor.Selecionados[0].Inicial).TipoTratamentoRedundancia != this.tipoTratamentoRedundanciaComboBox.TipoTratamentoRedundanciaSelecionado)
                        {
                            e.IsValid = false;
                            e.ErrorMessage = string.Format("Não é permitido alterar o campo \"Redundância\". A competência inicial é menor ou igual ao mês/ano de bloqueio de " +
                              "lançamentos definido nas propriedades gerais ({0}).", per.BloquearAte.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fails only for a Rescisao payroll whose reference is still MinValue. In every other case
        /// it leaves IsValid unchanged.
        /// </summary>
        private void referenciaCustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (this.tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.Rescisao && this.referenciaTextBox.Competencia == WK.Competencia.MinValue)
            {
                e.IsValid = false;
            }
        }

        private void eventosProgramadosCustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Valid only when at least one line is in the list.
            e.IsValid = this.evtosProgsFunc != null && this.evtosProgsFunc.Count > 0;
        }

        /// <summary>
        /// Fills the columns that have no MappingName: employee code and name, cost center id and
        /// description, and saldo. The values are looked up through Editor for each painted cell.
        /// Lookups that find nothing show a red placeholder.
        /// </summary>
        private void evtosProgsGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            EvtoProgramado evtoProgFunc = (EvtoProgramado)e.DataSource;

            if (e.Column == this.codFuncionarioGridColumn)
            {
                FuncionarioSimplificado func = Editor.LeFuncionario(evtoProgFunc.IdFuncionario);
                if (func != null)
                {
                    e.Style.Text = func.Codigo.ToString();
                }
                else
                {
                    e.Style.Text = "-";
                    e.Style.TextColor = System.Drawing.Color.Red;
                }
            }
            else if (e.Column == this.nomeFuncionarioGridColumn)
            {
                FuncionarioSimplificado func = Editor.LeFuncionario(evtoProgFunc.IdFuncionario);
                if (func != null)
                {
                    e.Style.Text = func.Nome;
                }
                else
                {
                    e.Style.Text = StringHelper.FirstCharToUpper(Funcionario.DescricaoTela) + " não encontrado";
                    e.Style.TextColor = System.Drawing.Color.Red;
                }
            }
            else if (e.Column == this.codCentroCustoGridColumn)
            {
                // Lines without a cost center (IdCentroCusto 0) leave both cost-center cells
                // blank.
                if (evtoProgFunc.IdCentroCusto != 0)
                {
                    CentroCusto centro = this.Editor.LeCentroCustos(evtoProgFunc.IdCentroCusto);
                    if (centro != null)
                    {
                        // Shows the cost center's Id in the code column.
                        e.Style.Text = centro.Id.ToString();
                    }
                    else
                    {
                        e.Style.Text = "-";
                        e.Style.TextColor = System.Drawing.Color.Red;
                    }
                }
            }
            else if (e.Column == this.descCentroCustoGridColumn)
            {
                if (evtoProgFunc.IdCentroCusto != 0)
                {
                    CentroCusto centro = this.Editor.LeCentroCustos(evtoProgFunc.IdCentroCusto);
                    if (centro != null)
                    {
                        e.Style.Text = centro.Descricao;
                    }
                    else
                    {
                        e.Style.Text = "Centro de custos não encontrado";
                        e.Style.TextColor = System.Drawing.Color.Red;
                    }
                }
            }
            else if (e.Column == this.saldoGridColumn)
            {
                // Renders the bool as "Sim" or "Não".
                e.Style.Text = (evtoProgFunc.SaldoRescisao) ? "Sim" : "Não";
            }
        }

        /// <summary>
        /// Handles the item editor's phases. Editando copies a line into the entry boxes, and
        /// EditandoFormCarregado copies the boxes back into the line object. Incluindo and
        /// Alterando commit the line into the list after the local validators pass, and Removendo
        /// deletes it.
        /// </summary>
        private void evtosProgsItensEditor_Acao(object source, ItensEditorEventArgs e)
        {
            EvtoProgramado evtoProg = (EvtoProgramado)e.ObjetoEmEdicao;
            switch (e.Acao)
            {
                case WK.Windows.Forms.TipoAcaoItensEditor.Editando:
                    {
                        this.funcionarioTextBox.IdFuncionario = evtoProg.IdFuncionario;
                        this.centroCustoTextBox.IdCentro = evtoProg.IdCentroCusto;
                        // Runs before the checkbox is set, so Enabled already reflects the current
                        // item and competencies. The line's flag is shown checked only when the
                        // box is enabled.
                        this.HabilitaSaldoRescisao();
                        this.saldoRescisaoCheckBox.Checked = this.saldoRescisaoCheckBox.Enabled && evtoProg.SaldoRescisao;
                        
                        // Editor fills the value boxes from the line, item and employee, using the
                        // first day of the initial competence.
                        this.Editor.SetValoresRubricaProgramada(
                            this.eventoTextBox.IdEvento, this.valorReferenciaTextBox, this.valorCalculoTextBox, evtoProg, FuncionarioAtual,
                            this.compInicialTextBox.Competencia.DataInicial
                            );
                        // Focus moves to the employee box only when the action came from a button.
                        if (e.ControleOrigem is Button)
                        {
                            ((DataForm)this.FindForm()).SetFocusIn(this.funcionarioTextBox);
                        }
                        break;
                    }
                case WK.Windows.Forms.TipoAcaoItensEditor.EditandoFormCarregado:
                    {
                        evtoProg.IdEvento = this.eventoTextBox.IdEvento;
                        // Lines that hold date values keep the ValorReferencia they already carry.
                        // Only lines without them take the reference from the box.
                        if (evtoProg.TemValores == false)
                        {
                            evtoProg.ValorReferencia = this.valorReferenciaTextBox.Valor;
                        }
                        evtoProg.ValorCalculo = this.valorCalculoTextBox.Valor;
                        evtoProg.IdCentroCusto = this.centroCustoTextBox.IdCentro;
                        evtoProg.IdFuncionario = this.funcionarioTextBox.IdFuncionario;
                        // Saldo is stored as true only if the checkbox is both enabled and
                        // checked.
                        evtoProg.SaldoRescisao = this.saldoRescisaoCheckBox.Enabled && this.saldoRescisaoCheckBox.Checked;
                        // Runs after the manual copies, giving Editor the filled line with the
                        // selected item, the employee and the first day of the initial competence.
                        this.Editor.GetValoresRubricaProgramada(this.eventoTextBox.EventoSelecionado, evtoProg, FuncionarioAtual, this.compInicialTextBox.Competencia.DataInicial);
                        break;
                    }
                case TipoAcaoItensEditor.Incluindo:
                case TipoAcaoItensEditor.Alterando:
                    {
                        // The local validators check employee, reference and value. If any fails,
                        // the list is left unchanged.
                        if (this.formValidator.IsValid)
                        {
                            try
                            {
                                // Alterando replaces the line at e.ItemIndex. This works because
                                // the grid shows the list's items in the same order.
                                if (e.Acao == TipoAcaoItensEditor.Incluindo)
                                    this.evtosProgsFunc.Add(evtoProg);
                                else
                                    this.evtosProgsFunc[e.ItemIndex] = evtoProg;

                                // Refreshes the grid and returns the item editor to inclusion mode
                                // for the next line.
                                this.OnListaEvtosProgsAlterada(true);

                                // Scrolls to the last row, where an added line appears.
                                this.evtosProgsGrid.GridControl.ScrollCellInView(this.evtosProgsGrid.RowCount, 1);
                            }
                            catch (WK.WKConsistenciaException ex)
                            {
                                ((WK.Windows.Forms.BaseForm)this.FindForm()).MessageBox(ex.Message);
                            }
                        }                        

                        break;
                    }
                case TipoAcaoItensEditor.Removendo:
                    {
                        try
                        {
                            this.evtosProgsFunc.RemoveAt(e.ItemIndex);
                            this.OnListaEvtosProgsAlterada(true);
                        }
                        catch (WK.WKConsistenciaException ex)
                        {
                            ((WK.Windows.Forms.BaseForm)this.FindForm()).MessageBox(ex.Message);
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Rebinds the grid to a fresh array copy of the list, with editandoRegistro raised. The
        /// argument chooses whether the item editor goes back to inclusion mode: true after a user
        /// edit, false after company events or an item change.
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
		/// Sets up the reference and value boxes for the current item. They are cleared (ToNenhum)
		/// when no company is open, when the company lacks the RadarFolha module, or when no Evento
		/// is selected. Otherwise Editor configures them for the item, employee and first day of
		/// the initial competence.
		/// </summary>
		private void ConfiguracaoCampoValor()
		{
            if (!RadarInstance.TemEmpresaAberta || !RadarInstance.EmpresaAtual.PossuiModulo(Modulo.RadarFolha))
            {
                this.valorReferenciaTextBox.ToNenhum();
                this.valorCalculoTextBox.ToNenhum();
            }
            else if (this.eventoTextBox.EventoSelecionado is Evento)
			{
				Editor.ConfiguracaoCampoValor((Evento)this.eventoTextBox.EventoSelecionado, this.valorReferenciaTextBox, this.valorCalculoTextBox, this.FuncionarioAtual, this.compInicialTextBox.Competencia.DataInicial);
			}
			else
			{
				this.valorReferenciaTextBox.ToNenhum();
				this.valorCalculoTextBox.ToNenhum();
			}
		}

        /// <summary>
        /// Needs a selected record. When that record has no item yet and Editor reports the
        /// employee is not part of it, a message is shown and the box is cleared. The value boxes
        /// are then reconfigured in every case.
        /// </summary>
        private void funcionarioTextBox_RegistroChanged(object sender, EventArgs e)
        {
            EvtosProgramados eventos = (EvtosProgramados)this.Editor.Selecionados[0].Inicial;
            if (eventos.IdUnicoEvento == 0 && 
                !this.Editor.RubricaProgramadaContemFuncionario(eventos, this.funcionarioTextBox.IdFuncionario))
            {
                MessageBox.Show(this, string.Format("O {0} informado não pode ser utilizado na rubrica programada selecionada.", Funcionario.DescricaoTela),
                        "Radar Empresarial", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.funcionarioTextBox.IdFuncionario = 0;
                this.funcionarioTextBox.Focus();
            }
            this.ConfiguracaoCampoValor();
        }

        /// <summary>
        /// Only Rescisao enables the reference. Any other payroll disables it and resets it to
        /// MinValue, so the binder does not write a stale reference. Saldo is re-evaluated because
        /// it requires a Mensal payroll.
        /// </summary>
        private void tipoFolhaComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.Rescisao)
            {
                this.referenciaTextBox.Enabled = true;
            }
            else
            {
                this.referenciaTextBox.Enabled = false;
                this.referenciaTextBox.Competencia = Competencia.MinValue;
            }
            this.HabilitaSaldoRescisao();
        }

        /// <summary>
        /// Ignored while the control is filling fields itself, or when no record is selected.
        /// Otherwise the list is rebuilt from the record as loaded for the new item, so lines not
        /// yet saved for the previous item leave the working list.
        /// </summary>
        private void eventoTextBox_RegistroChanged(object sender, EventArgs e)
        {
            if (!editandoRegistro && this.Editor.Selecionados.Count > 0)
            {
                EvtosProgramados eventos = this.Editor.Selecionados[0].Inicial as EvtosProgramados;
                this.evtosProgsFunc.Clear();
                this.evtosProgsFunc.AddRange(eventos.GetEventosProgramadosEvento(this.eventoTextBox.IdEvento));
                this.HabilitaSaldoRescisao();
                this.OnListaEvtosProgsAlterada(false);
                this.ConfiguracaoCampoValor();
            }
        }

        /// <summary>
        /// Valid unless the item's rule needs a reference (its type is neither NaoDefinido nor
        /// TabelaValorHora) and the reference is 0. A missing rule description counts as valid.
        /// </summary>
        private void valorReferenciaCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.IsValid = true;
            if (this.eventoTextBox.EventoSelecionado is Evento)
            {
                RegraDescricao regraDescricao = Editor.GetRegraDescricao(((Evento)this.eventoTextBox.EventoSelecionado).Regra);
                if (regraDescricao == null)
                    return;

                if (regraDescricao.TipoValorReferencia != TipoValorRegra.NaoDefinido
                    && regraDescricao.TipoValorReferencia != TipoValorRegra.TabelaValorHora
                    && this.valorReferenciaTextBox.Valor == 0)
                {
                    e.IsValid = false;
                }

                ushort idFilial = this.FuncionarioAtual.IdFilial;
                // Runs even when the first check failed. It applies only when the rule converts
                // references to days and the employee's branch (nonzero IdFilial) uses days. For
                // example, 35 asks the user, "No" lowers it to 31, and "Yes" keeps 35.
                if (regraDescricao.ConverterReferenciaEmDias && idFilial != 0 && Editor.GetFilialConsideraRefEmDias(idFilial))
                {
                    if (this.valorReferenciaTextBox.Valor > 31)
                    {
                        if (MessageBox.Show(this, "O lançamento efetuado é superior aos dias da Competência escolhida.\nDeseja manter o lançamento?", "Radar Empresarial", 
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            this.valorReferenciaTextBox.Valor = 31;
                            // The line under edit was filled from the box before this check: it is filled again.
                            this.evtosProgsItensEditor_Acao(this.evtosProgsItensEditor, new ItensEditorEventArgs(TipoAcaoItensEditor.EditandoFormCarregado, this.evtosProgsItensEditor.ObjetoEmEdicao, this.evtosProgsItensEditor.ItemIndex, null));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requires a nonzero value when the rule defines a calculated value. A positive reference
        /// for an Horas rule overrides that failure: a reference of 10 with a value of 0 is valid.
        /// </summary>
        private void valorCalculoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.IsValid = true;
            if (this.eventoTextBox.EventoSelecionado is Evento)
            {
                RegraDescricao regraDescricao = Editor.GetRegraDescricao(((Evento)this.eventoTextBox.EventoSelecionado).Regra);
                if (regraDescricao == null)
                    return;

                if (regraDescricao.TipoValorCalculado != TipoValorRegra.NaoDefinido && this.valorCalculoTextBox.Valor == 0)
                {
                    e.IsValid = false;
                }
                if (regraDescricao.TipoValorReferencia == TipoValorRegra.Horas &&  this.valorReferenciaTextBox.Valor > 0)
                {
                    e.IsValid = true;
                }
            }
        }

        /// <summary>
        /// Detaches the eight header validators from the host validator they were added to. Nothing
        /// happens if SetFormValidator was never called.
        /// </summary>
        public void RemoveFormValidator()
        {
            if (this.mainFormValidator != null)
            {
                this.mainFormValidator.Validators.Remove(this.eventoRequiredFieldValidator);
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
        /// The saldo checkbox is allowed only when the final competence is not before the initial
        /// one, the payroll is Mensal, an Evento is selected and its rule string equals this exact
        /// assembly-qualified type name.
        /// </summary>
        private bool GetHabilitaSaldoRescisao()
        {
            if (this.compFinalTextBox.Competencia < this.compInicialTextBox.Competencia)
            {
                return false;
            }
            if (this.tipoFolhaComboBox.TipoFolhaSelecionado != TipoFolha.Mensal)
            {
                return false;
            }
            Evento evento = this.eventoTextBox.EventoSelecionado as Evento;
            if (evento == null)
            {
                return false;
            }

            return evento.Regra.Equals("WK.Radar.Folha.Regras.RegraVerbaLancada, WK.Radar.Folha.Regras");
        }

        /// <summary>
        /// Disabling the checkbox also unchecks it, so a hidden true value cannot be saved. The
        /// dates button is re-evaluated on every call.
        /// </summary>
        private void HabilitaSaldoRescisao()
        {
            this.saldoRescisaoCheckBox.Enabled = this.GetHabilitaSaldoRescisao();
            if (!this.saldoRescisaoCheckBox.Enabled)
            {
                this.saldoRescisaoCheckBox.Checked = false;
            }
            this.HabilitaValoresData();
        }

        private void compFinalTextBox_Validated(object sender, EventArgs e)
        {
            this.HabilitaSaldoRescisao();
        }

        /// <summary>
        /// The item box follows the initial competence. The value boxes depend on its first day, so
        /// they are configured again.
        /// </summary>
        private void compInicialTextBox_Validated(object sender, EventArgs e)
        {
            this.eventoTextBox.Competencia = this.compInicialTextBox.Competencia;
            this.ConfiguracaoCampoValor();
        }

        /// <summary>
        /// When the dates button is enabled and the line being edited holds date values, the
        /// reference box is disabled, because those values supply the reference.
        /// </summary>
        private void HabilitaValoresData()
        {
            this.valoresDataButton.Enabled = this.GetHabilitaValoresData();
            if (this.valoresDataButton.Enabled)
            {
                if (((EvtoProgramado)this.evtosProgsItensEditor.ObjetoEmEdicao)?.TemValores ?? false)
                {
                    this.valorReferenciaTextBox.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Requires a single-month range (final equal to initial). Lines that already hold date
        /// values always qualify. Integration records never qualify, and otherwise the item's rule
        /// name must contain RegraHorasExtras. Needs a selected record.
        /// </summary>
        private bool GetHabilitaValoresData()
        {
            if (this.compFinalTextBox.Competencia != this.compInicialTextBox.Competencia)
            {
                return false;
            }
            if ((this.evtosProgsItensEditor.ObjetoEmEdicao as EvtoProgramado)?.TemValores ?? false)
            {
                return true;
            }
            EvtosProgramados registro = this.Editor.Selecionados[0].Inicial as EvtosProgramados;
            if (registro?.TipoOrigemRegistro == WK.TipoOrigemRegistro.EventoProgramadoIntegracao)
            {
                return false;
            }

            Evento evento = this.eventoTextBox.EventoSelecionado as Evento;
            if (evento == null)
            {
                return false;
            }

            return evento.Regra.Contains("WK.Radar.Folha.Regras.RegraHorasExtras");
        }

        /// <summary>
        /// Opens the dates dialog for the initial competence, prefilled with the line's values or
        /// an empty array. The last argument marks integration records.
        /// </summary>
        private void valoresDataButton_Click(object sender, EventArgs e)
        {
            using (LancamentoHorasExtrasForm frm = new LancamentoHorasExtrasForm(this.compInicialTextBox.Competencia))
            {
                EvtoProgramado evento = this.evtosProgsItensEditor.ObjetoEmEdicao as EvtoProgramado;
                if (null != evento)
                {
                    EvtosProgramados registro = this.Editor.Selecionados[0].Inicial as EvtosProgramados;
                    EvtoProgramadoData[] valores = evento.GetValores() ?? new EvtoProgramadoData[0];
                    frm.SetValores(valores, true, false, this.Editor.LancarHorasCentesimais, 
                        registro?.TipoOrigemRegistro == WK.TipoOrigemRegistro.EventoProgramadoIntegracao);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // After OK, the line takes the dialog's values. A positive resulting
                        // reference is copied to the boxes and committed by clicking Adicionar or
                        // Alterar, which runs evtosProgsItensEditor_Acao. Otherwise the value
                        // boxes are only reconfigured.
                        evento.SetValores(frm.GetValores());
                        if (evento.ValorReferencia > 0)
                        {
                            this.valorCalculoTextBox.Valor = evento.ValorCalculo;
                            this.valorReferenciaTextBox.Valor = evento.ValorReferencia;
                            if (this.evtosProgsItensEditor.EmInclusao)
                            {
                                this.evtosProgsItensEditor.AdicionarButton.PerformClick();
                            }
                            else
                            {
                                this.evtosProgsItensEditor.AlterarButton.PerformClick();
                            }
                        }
                        else
                        {
                            this.ConfiguracaoCampoValor();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Limpa os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário false.</param>
        protected override void Dispose(bool disposing)
        {
            // Besides the designer components, this detaches the header validators from the host
            // and removes the company event handlers added in the constructor.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                this.RemoveFormValidator();
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
                RadarInstance.FechouEmpresa -= OnFechouEmpresa;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout and wiring. The item editor is tied to the three buttons and the
        /// grid, and its TipoDadoEdicao is set to null here and replaced in the constructor. Grid
        /// columns without a MappingName are filled by evtosProgsGrid_LoadCellStyle, and the local
        /// formValidator holds the three line validators.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.descEventoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.eventosGroupBox = new System.Windows.Forms.GroupBox();
            this.valoresDataButton = new System.Windows.Forms.Button();
            this.saldoRescisaoCheckBox = new System.Windows.Forms.CheckBox();
            this.descRefLabel = new System.Windows.Forms.Label();
            this.valorCalculoTextBox = new WK.Radar.Windows.ValorRegraControl();
            this.valorReferenciaTextBox = new WK.Radar.Windows.ValorRegraControl();
            this.descCentroCustoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.descEmpregadoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.centroCustoTextBox = new WK.Radar.Windows.CentroCustoTextBox();
            this.removerButton = new System.Windows.Forms.Button();
            this.alterarButton = new System.Windows.Forms.Button();
            this.adicionarButton = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.evtosProgsGrid = new WK.Windows.Forms.WKGrid();
            this.codFuncionarioGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.nomeFuncionarioGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.vlrRefGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.vlrCalcGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.codCentroCustoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.descCentroCustoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.saldoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.funcionarioTextBox = new WK.Radar.Windows.FuncionarioTextBox();
            this.eventoTextBox = new WK.Radar.Windows.EventoTextBox();
            this.observacoesTextBox = new WK.Windows.Forms.WKTextBox();
            this.tipoTratamentoRedundanciaComboBox = new WK.Radar.Windows.TipoTratamentoRedundanciaComboBox();
            this.referenciaTextBox = new WK.Windows.Forms.CompetenciaTextBox();
            this.tipoFolhaComboBox = new WK.Radar.Windows.TipoFolhaComboBox();
            this.compFinalTextBox = new WK.Windows.Forms.CompetenciaTextBox();
            this.compInicialTextBox = new WK.Windows.Forms.CompetenciaTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.funcionarioRequiredFieldValidator = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.valorReferenciaCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.valorCalculoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.evtosProgsItensEditor = new WK.Windows.Forms.ItensEditor();
            this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.eventosGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evtosProgsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // descEventoLabel
            // 
            this.formDataBinder.SetBindActions(this.descEventoLabel, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.descEventoLabel, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.descEventoLabel, null);
            this.descEventoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descEventoLabel.Location = new System.Drawing.Point(170, 10);
            this.descEventoLabel.Name = "descEventoLabel";
            this.descEventoLabel.Size = new System.Drawing.Size(497, 13);
            this.descEventoLabel.TabIndex = 9;
            this.descEventoLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            // 
            // eventosGroupBox
            // 
            this.eventosGroupBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) | AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.eventosGroupBox, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.eventosGroupBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.eventosGroupBox, null);
            this.eventosGroupBox.Controls.Add(this.valoresDataButton);
            this.eventosGroupBox.Controls.Add(this.saldoRescisaoCheckBox);
            this.eventosGroupBox.Controls.Add(this.descRefLabel);
            this.eventosGroupBox.Controls.Add(this.valorCalculoTextBox);
            this.eventosGroupBox.Controls.Add(this.valorReferenciaTextBox);
            this.eventosGroupBox.Controls.Add(this.descCentroCustoLabel);
            this.eventosGroupBox.Controls.Add(this.descEmpregadoLabel);
            this.eventosGroupBox.Controls.Add(this.centroCustoTextBox);
            this.eventosGroupBox.Controls.Add(this.removerButton);
            this.eventosGroupBox.Controls.Add(this.alterarButton);
            this.eventosGroupBox.Controls.Add(this.adicionarButton);
            this.eventosGroupBox.Controls.Add(this.label10);
            this.eventosGroupBox.Controls.Add(this.label9);
            this.eventosGroupBox.Controls.Add(this.label8);
            this.eventosGroupBox.Controls.Add(this.label7);
            this.eventosGroupBox.Controls.Add(this.evtosProgsGrid);
            this.eventosGroupBox.Controls.Add(this.funcionarioTextBox);
            this.eventosGroupBox.Location = new System.Drawing.Point(6, 151);
            this.eventosGroupBox.Name = "eventosGroupBox";
            this.eventosGroupBox.Size = new System.Drawing.Size(661, 256);
            this.eventosGroupBox.TabIndex = 7;
            this.eventosGroupBox.TabStop = false;
            this.eventosGroupBox.Text = "Rubricas";
            // 
            // saldoRescisaoCheckBox
            // 
            this.saldoRescisaoCheckBox.AutoSize = true;
            this.saldoRescisaoCheckBox.Location = new System.Drawing.Point(7, 231);
            this.saldoRescisaoCheckBox.Name = "saldoRescisaoCheckBox";
            this.saldoRescisaoCheckBox.Size = new System.Drawing.Size(110, 17);
            this.saldoRescisaoCheckBox.TabIndex = 4;
            this.saldoRescisaoCheckBox.Text = "Saldo na rescisão";
            this.saldoRescisaoCheckBox.UseVisualStyleBackColor = true;
            this.saldoRescisaoCheckBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.formDataBinder.SetBindActions(this.saldoRescisaoCheckBox, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.saldoRescisaoCheckBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.saldoRescisaoCheckBox, null);
            this.saldoRescisaoCheckBox.Enabled = false;
            // 
            // descRefLabel
            // 
            this.descRefLabel.AutoSize = true;
            this.formDataBinder.SetBindActions(this.descRefLabel, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.descRefLabel, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.descRefLabel, null);
            this.descRefLabel.Location = new System.Drawing.Point(164, 205);
            this.descRefLabel.Name = "descRefLabel";
            this.descRefLabel.Size = new System.Drawing.Size(0, 13);
            this.descRefLabel.TabIndex = 11;
            this.descRefLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            // 
            // valorCalculoTextBox
            // 
            this.formDataBinder.SetBindActions(this.valorCalculoTextBox, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.valorCalculoTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.valorCalculoTextBox, null);
            this.valorCalculoTextBox.Location = new System.Drawing.Point(245, 198);
            this.valorCalculoTextBox.Name = "valorCalculoTextBox";
            this.valorCalculoTextBox.Size = new System.Drawing.Size(70, 23);
            this.valorCalculoTextBox.TabIndex = 2;
            this.valorCalculoTextBox.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.valorCalculoTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            // 
            // valorReferenciaTextBox
            // 
            this.formDataBinder.SetBindActions(this.valorReferenciaTextBox, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.valorReferenciaTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.valorReferenciaTextBox, null);
            this.valorReferenciaTextBox.DescricaoLabel = this.descRefLabel;
            this.valorReferenciaTextBox.Location = new System.Drawing.Point(88, 198);
            this.valorReferenciaTextBox.Name = "valorReferenciaTextBox";
            this.valorReferenciaTextBox.Size = new System.Drawing.Size(70, 23);
            this.valorReferenciaTextBox.TabIndex = 1;
            this.valorReferenciaTextBox.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.valorReferenciaTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            // 
            // descCentroCustoLabel
            // 
            this.formDataBinder.SetBindActions(this.descCentroCustoLabel, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.descCentroCustoLabel, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.descCentroCustoLabel, null);
            this.descCentroCustoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descCentroCustoLabel.Location = new System.Drawing.Point(509, 202);
            this.descCentroCustoLabel.Name = "descCentroCustoLabel";
            this.descCentroCustoLabel.Size = new System.Drawing.Size(136, 16);
            this.descCentroCustoLabel.TabIndex = 14;
            this.descCentroCustoLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right));
            // 
            // descEmpregadoLabel
            // 
            this.formDataBinder.SetBindActions(this.descEmpregadoLabel, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.descEmpregadoLabel, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.descEmpregadoLabel, null);
            this.descEmpregadoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descEmpregadoLabel.Location = new System.Drawing.Point(164, 179);
            this.descEmpregadoLabel.Name = "descEmpregadoLabel";
            this.descEmpregadoLabel.Size = new System.Drawing.Size(489, 16);
            this.descEmpregadoLabel.TabIndex = 9;
            this.descEmpregadoLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right));
            // 
            // centroCustoTextBox
            // 
            this.formDataBinder.SetBindActions(this.centroCustoTextBox, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.centroCustoTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.centroCustoTextBox, null);
            this.centroCustoTextBox.DescricaoLabel = this.descCentroCustoLabel;
            this.centroCustoTextBox.GeneroMasculino = true;
            this.centroCustoTextBox.Location = new System.Drawing.Point(433, 198);
            this.centroCustoTextBox.Name = "centroCustoTextBox";
            this.centroCustoTextBox.Size = new System.Drawing.Size(70, 20);
            this.centroCustoTextBox.TabIndex = 3;
            this.centroCustoTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            // 
            // removerButton
            // 
            this.formDataBinder.SetBindActions(this.removerButton, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.removerButton, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.removerButton, null);
            this.removerButton.Location = new System.Drawing.Point(580, 227);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.TabIndex = 8;
            this.removerButton.Text = "&Remover";
            this.removerButton.UseVisualStyleBackColor = true;
            this.removerButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            // 
            // alterarButton
            // 
            this.formDataBinder.SetBindActions(this.alterarButton, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.alterarButton, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.alterarButton, null);
            this.alterarButton.Location = new System.Drawing.Point(499, 227);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.TabIndex = 7;
            this.alterarButton.Text = "A&lterar";
            this.alterarButton.UseVisualStyleBackColor = true;
            this.alterarButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            // 
            // adicionarButton
            // 
            this.formDataBinder.SetBindActions(this.adicionarButton, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.adicionarButton, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.adicionarButton, null);
            this.adicionarButton.Location = new System.Drawing.Point(418, 227);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.TabIndex = 6;
            this.adicionarButton.Text = "Adicionar";
            this.adicionarButton.UseVisualStyleBackColor = true;
            this.adicionarButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label10, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.label10, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label10, null);
            this.label10.Location = new System.Drawing.Point(331, 205);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 13);
            this.label10.TabIndex = 13;
            this.label10.Text = "Centro de Custo:";
            this.label10.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label9, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.label9, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label9, null);
            this.label9.Location = new System.Drawing.Point(205, 205);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 12;
            this.label9.Text = "Valor:";
            this.label9.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label8, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.label8, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label8, null);
            this.label8.Location = new System.Drawing.Point(4, 205);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Referência:";
            this.label8.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label7, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.label7, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label7, null);
            this.label7.Location = new System.Drawing.Point(4, 179);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Empregado:";
            this.label7.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            // 
            // evtosProgsGrid
            // 
            this.evtosProgsGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) | AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.evtosProgsGrid, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.evtosProgsGrid, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.evtosProgsGrid, null);
            this.evtosProgsGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codFuncionarioGridColumn,
            this.nomeFuncionarioGridColumn,
            this.vlrRefGridColumn,
            this.vlrCalcGridColumn,
            this.codCentroCustoGridColumn,
            this.descCentroCustoGridColumn,
            this.saldoGridColumn});
            this.evtosProgsGrid.Location = new System.Drawing.Point(7, 17);
            this.evtosProgsGrid.Name = "evtosProgsGrid";
            this.evtosProgsGrid.Size = new System.Drawing.Size(648, 144);
            this.evtosProgsGrid.TabIndex = 7;
            this.evtosProgsGrid.TabStop = false;
            this.evtosProgsGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.evtosProgsGrid_LoadCellStyle);
            // 
            // codFuncionarioGridColumn
            // 
            this.codFuncionarioGridColumn.DefaultWidth = 50;
            this.codFuncionarioGridColumn.MappingName = null;
            this.codFuncionarioGridColumn.Text = "Cód. E.";
            // 
            // nomeFuncionarioGridColumn
            // 
            this.nomeFuncionarioGridColumn.DefaultWidth = 150;
            this.nomeFuncionarioGridColumn.MappingName = null;
            this.nomeFuncionarioGridColumn.Text = "Empregado";
            // 
            // vlrRefGridColumn
            // 
            this.vlrRefGridColumn.DefaultWidth = 80;
            this.vlrRefGridColumn.HorizontalAlignment = GridHorizontalAlignment.Right;
            this.vlrRefGridColumn.MappingName = "ValorReferencia";
            this.vlrRefGridColumn.Text = "Referência";
            // 
            // vlrCalcGridColumn
            // 
            this.vlrCalcGridColumn.DefaultWidth = 80;
            this.vlrCalcGridColumn.HorizontalAlignment = GridHorizontalAlignment.Right;
            this.vlrCalcGridColumn.MappingName = "ValorCalculo";
            this.vlrCalcGridColumn.Text = "Valor";
            // 
            // codCentroCustoGridColumn
            // 
            this.codCentroCustoGridColumn.DefaultWidth = 50;
            this.codCentroCustoGridColumn.MappingName = null;
            this.codCentroCustoGridColumn.Text = "Cód. C.C.";
            // 
            // descCentroCustoGridColumn
            // 
            this.descCentroCustoGridColumn.DefaultWidth = 150;
            this.descCentroCustoGridColumn.MappingName = null;
            this.descCentroCustoGridColumn.Text = "Centro de Custo";
            // 
            // saldoGridColumn
            // 
            this.saldoGridColumn.HorizontalAlignment = GridHorizontalAlignment.Center;
            this.saldoGridColumn.MappingName = null;
            this.saldoGridColumn.Text = "Saldo Rescisão";
            // 
            // funcionarioTextBox
            // 
            this.formDataBinder.SetBindActions(this.funcionarioTextBox, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.funcionarioTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.funcionarioTextBox, null);
            this.funcionarioTextBox.DescricaoLabel = this.descEmpregadoLabel;
            this.funcionarioTextBox.ExibirDemitidos = true;
            this.funcionarioTextBox.FilialTextBox = null;
            this.funcionarioTextBox.GeneroMasculino = true;
            this.funcionarioTextBox.Location = new System.Drawing.Point(88, 172);
            this.funcionarioTextBox.Name = "funcionarioTextBox";
            this.funcionarioTextBox.Size = new System.Drawing.Size(70, 20);
            this.funcionarioTextBox.TabIndex = 0;
            this.funcionarioTextBox.RegistroChanged += new System.EventHandler(this.funcionarioTextBox_RegistroChanged);
            this.funcionarioTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            // 
            // eventoTextBox
            // 
            this.formDataBinder.SetBindActions(this.eventoTextBox, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.eventoTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.eventoTextBox, null);
            this.eventoTextBox.Competencia = Competencia.MinValue;
            this.eventoTextBox.DescricaoLabel = this.descEventoLabel;
            this.eventoTextBox.GeneroMasculino = true;
            this.eventoTextBox.Location = new System.Drawing.Point(97, 3);
            this.eventoTextBox.Name = "eventoTextBox";
            this.eventoTextBox.Size = new System.Drawing.Size(67, 20);
            this.eventoTextBox.TabIndex = 0;
            this.eventoTextBox.TiposEvento = new WK.Radar.Objetos.TipoEvento[0];
            this.eventoTextBox.RegistroChanged += new System.EventHandler(this.eventoTextBox_RegistroChanged);
            // 
            // observacoesTextBox
            // 
            this.observacoesTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right));
            this.formDataBinder.SetBindActions(this.observacoesTextBox, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.observacoesTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.observacoesTextBox, "Observacao");
            this.observacoesTextBox.Location = new System.Drawing.Point(97, 109);
            this.observacoesTextBox.Multiline = true;
            this.observacoesTextBox.Name = "observacoesTextBox";
            this.observacoesTextBox.Size = new System.Drawing.Size(567, 36);
            this.observacoesTextBox.TabIndex = 6;
            // 
            // tipoTratamentoRedundanciaComboBox
            // 
            this.tipoTratamentoRedundanciaComboBox.AutoCompleteMode = AutoCompleteMode.Append;
            this.tipoTratamentoRedundanciaComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoTratamentoRedundanciaComboBox, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.tipoTratamentoRedundanciaComboBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.tipoTratamentoRedundanciaComboBox, "TipoTratamentoRedundancia");
            this.tipoTratamentoRedundanciaComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tipoTratamentoRedundanciaComboBox.Filtro = new string[0];
            this.tipoTratamentoRedundanciaComboBox.FormattingEnabled = true;
            this.tipoTratamentoRedundanciaComboBox.Location = new System.Drawing.Point(97, 82);
            this.tipoTratamentoRedundanciaComboBox.Name = "tipoTratamentoRedundanciaComboBox";
            this.tipoTratamentoRedundanciaComboBox.Size = new System.Drawing.Size(201, 21);
            this.tipoTratamentoRedundanciaComboBox.TabIndex = 5;
            // 
            // referenciaTextBox
            // 
            this.formDataBinder.SetBindActions(this.referenciaTextBox, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.referenciaTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.referenciaTextBox, "Referencia");
            this.referenciaTextBox.Location = new System.Drawing.Point(388, 56);
            this.referenciaTextBox.Name = "referenciaTextBox";
            this.referenciaTextBox.Size = new System.Drawing.Size(67, 20);
            this.referenciaTextBox.TabIndex = 4;
            this.referenciaTextBox.Text = "00/0000";
            // 
            // tipoFolhaComboBox
            // 
            this.tipoFolhaComboBox.AutoCompleteMode = AutoCompleteMode.Append;
            this.tipoFolhaComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.formDataBinder.SetBindActions(this.tipoFolhaComboBox, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.tipoFolhaComboBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.tipoFolhaComboBox, "TipoFolha");
            this.tipoFolhaComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tipoFolhaComboBox.ExibirApenasDefiniveis = false;
            this.tipoFolhaComboBox.Filtro = new string[] {
        "Adiantamento Salarial",
        "13º Salário Integral",
        "Adiantamento 13º Salário",
        "Participação nos Resultados",
        "Férias",
        "Rescisão"};
            this.tipoFolhaComboBox.FormattingEnabled = true;
            this.tipoFolhaComboBox.Location = new System.Drawing.Point(97, 55);
            this.tipoFolhaComboBox.MaxDropDownItems = 10;
            this.tipoFolhaComboBox.Name = "tipoFolhaComboBox";
            this.tipoFolhaComboBox.Size = new System.Drawing.Size(201, 21);
            this.tipoFolhaComboBox.TabIndex = 3;
            this.tipoFolhaComboBox.SelectedIndexChanged += new System.EventHandler(this.tipoFolhaComboBox_SelectedIndexChanged);
            // 
            // compFinalTextBox
            // 
            this.formDataBinder.SetBindActions(this.compFinalTextBox, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.compFinalTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.compFinalTextBox, "CompetenciaFinal");
            this.compFinalTextBox.Location = new System.Drawing.Point(192, 29);
            this.compFinalTextBox.Name = "compFinalTextBox";
            this.compFinalTextBox.Size = new System.Drawing.Size(67, 20);
            this.compFinalTextBox.TabIndex = 2;
            this.compFinalTextBox.Text = "00/0000";
            this.compFinalTextBox.Validated += new System.EventHandler(this.compFinalTextBox_Validated);
            // 
            // compInicialTextBox
            // 
            this.formDataBinder.SetBindActions(this.compInicialTextBox, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.compInicialTextBox, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.compInicialTextBox, "CompetenciaInicial");
            this.compInicialTextBox.Location = new System.Drawing.Point(97, 29);
            this.compInicialTextBox.Name = "compInicialTextBox";
            this.compInicialTextBox.Size = new System.Drawing.Size(67, 20);
            this.compInicialTextBox.TabIndex = 1;
            this.compInicialTextBox.Text = "00/0000";
            this.compInicialTextBox.Validated += new System.EventHandler(this.compInicialTextBox_Validated);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label11, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.label11, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label11, null);
            this.label11.Location = new System.Drawing.Point(3, 116);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 13);
            this.label11.TabIndex = 15;
            this.label11.Text = "Observações:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label6, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.label6, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label6, null);
            this.label6.Location = new System.Drawing.Point(3, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Redundância:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label5, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.label5, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label5, null);
            this.label5.Location = new System.Drawing.Point(317, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Referência:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label4, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.label4, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label4, null);
            this.label4.Location = new System.Drawing.Point(3, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Tipo Folha:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label3, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.label3, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label3, null);
            this.label3.Location = new System.Drawing.Point(173, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "a";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label2, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.label2, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label2, null);
            this.label2.Location = new System.Drawing.Point(3, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Competência:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.formDataBinder.SetBindActions(this.label1, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.label1, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.label1, null);
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Rubrica:";
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.funcionarioRequiredFieldValidator,
            this.valorReferenciaCustomValidator,
            this.valorCalculoCustomValidator});
            // 
            // funcionarioRequiredFieldValidator
            // 
            this.funcionarioRequiredFieldValidator.ControlToValidate = this.funcionarioTextBox;
            this.funcionarioRequiredFieldValidator.CustomMessage = false;
            this.funcionarioRequiredFieldValidator.Enabled = true;
            this.funcionarioRequiredFieldValidator.ErrorMessage = "Campo \"Empregado\" deve ser informado.";
            // 
            // valorReferenciaCustomValidator
            // 
            this.valorReferenciaCustomValidator.ControlToValidate = this.valorReferenciaTextBox;
            this.valorReferenciaCustomValidator.CustomMessage = false;
            this.valorReferenciaCustomValidator.Enabled = true;
            this.valorReferenciaCustomValidator.ErrorMessage = "Campo \"Referência\" deve ser informado.";
            this.valorReferenciaCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.valorReferenciaCustomValidator_CustomValidation);
            // 
            // valorCalculoCustomValidator
            // 
            this.valorCalculoCustomValidator.ControlToValidate = this.valorCalculoTextBox;
            this.valorCalculoCustomValidator.CustomMessage = false;
            this.valorCalculoCustomValidator.Enabled = true;
            this.valorCalculoCustomValidator.ErrorMessage = "Campo \"Valor\" deve ser informado.";
            this.valorCalculoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.valorCalculoCustomValidator_CustomValidation);
            // 
            // evtosProgsItensEditor
            // 
            this.evtosProgsItensEditor.AdicionarButton = this.adicionarButton;
            this.evtosProgsItensEditor.AlterarButton = this.alterarButton;
            this.evtosProgsItensEditor.Grid = this.evtosProgsGrid;
            this.evtosProgsItensEditor.RemoverButton = this.removerButton;
            this.evtosProgsItensEditor.TipoDadoEdicao = null;
            this.evtosProgsItensEditor.Acao += new WK.Windows.Forms.ItensEditorEventHandler(this.evtosProgsItensEditor_Acao);
            // 
            // formDataBinder
            // 
            this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this, null);
            this.valoresDataButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.formDataBinder.SetBindActions(this.valoresDataButton, DataBindActions.SetTextWrite);
            this.formDataBinder.SetBindFormat(this.valoresDataButton, DataBindFormat.String);
            this.formDataBinder.SetBindProperty(this.valoresDataButton, null);
            this.valoresDataButton.Enabled = false;
            this.valoresDataButton.Location = new System.Drawing.Point(337, 227);
            this.valoresDataButton.Name = "valoresDataButton";
            this.valoresDataButton.Size = new System.Drawing.Size(75, 23);
            this.valoresDataButton.TabIndex = 5;
            this.valoresDataButton.Text = "&Datas...";
            this.valoresDataButton.UseVisualStyleBackColor = true;
            this.valoresDataButton.Click += new System.EventHandler(this.valoresDataButton_Click);
            // 
            // LancamentoEventoPorNEmpregadosUserControl
            // 
            this.Controls.Add(this.descEventoLabel);
            this.Controls.Add(this.eventosGroupBox);
            this.Controls.Add(this.observacoesTextBox);
            this.Controls.Add(this.tipoTratamentoRedundanciaComboBox);
            this.Controls.Add(this.referenciaTextBox);
            this.Controls.Add(this.tipoFolhaComboBox);
            this.Controls.Add(this.compFinalTextBox);
            this.Controls.Add(this.compInicialTextBox);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.eventoTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "LancamentoEventoPorNEmpregadosUserControl";
            this.Size = new System.Drawing.Size(670, 410);
            this.eventosGroupBox.ResumeLayout(false);
            this.eventosGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evtosProgsGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
