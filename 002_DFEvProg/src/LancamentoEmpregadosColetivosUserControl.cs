/*
 * Edits one programmed payroll-item record (EvtosProgramados) that applies a single item code,
 * value pair, cost center and rescission-balance flag to many selected employees.
 * OnMostraRegistros fills the controls from the record through formDataBinder and the Editor.
 * OnRecuperaRegistros reads the controls back and rebuilds the record's child EvtoProgramado list,
 * one entry per selected employee. SetFormValidator creates eleven validators and adds them to the
 * host's FormValidator, and RemoveFormValidator (also run by Dispose) takes them out again. Editor
 * and SelecaoFuncionariosControl must be assigned before records are shown or validators are set,
 * because these methods dereference both without checks.
 */
#define BWKnoROC_DotNET_4_0
using System;
using System.ComponentModel;
using System.Windows.Forms;

using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace DFEvProg
{
	/// <summary>
	/// Acts as the record editor panel that a host form drives through the DataUserControl
	/// overrides. Field state is shared between the show, retrieve and validation paths through the
	/// control values, the Editor and the editandoRegistro flag.
	/// </summary>
	public class LancamentoEmpregadosColetivosUserControl: DataUserControl
	{
		/// <summary>
		/// Host editor supplying the business object, the selected records, the inclusion flag and
		/// the helpers that configure the value fields. Null until the host assigns it.
		/// </summary>
		private EvtosProgramadosRegistroEditor editor = null;
		internal EvtosProgramadosRegistroEditor Editor
		{
			get { return this.editor; }
			set{ this.editor = value; }
		}

		/// <summary>
		/// Kept so that RemoveFormValidator detaches the validators from the same collection they
		/// were added to. It stays null until SetFormValidator runs, and RemoveFormValidator then
		/// does nothing.
		/// </summary>
		private FormValidator mainFormValidator;
		private SelecaoFuncionariosControl selecaoFuncionariosControl;
		/// <summary>
		/// This field and the validator fields below stay null until SetFormValidator creates them,
		/// so EnableValidators and RemoveFormValidator depend on that call having happened first.
		/// </summary>
		RequiredFieldValidator eventoRequiredFieldValidator;
		CustomValidator competenciaInicialCustomValidator;
		CustomValidator competenciaFinalCustomValidator;
		CustomValidator selecionadosFiliaisInativasCustomValidator;
		CompareValidator tipoFolhaCompareValidator;
		CustomValidator referenciaCustomValidator;
		CompareValidator tipoRedundanciaCompareValidator;
		CustomValidator valorReferenciaCustomValidator;
		CustomValidator valorCalculoCustomValidator;
		CustomValidator selecaoFuncionariosCustomValidator;
		CustomValidator evtoIntegracaoCustomValidator;

		// Indica quando os dados de um Registro estão sendo preenchidos.
		// Este atributo é utilizado no DataBind para evitar que o evento
		// CompetenciaMesAnoTextBox.Validated execute um código de validação
		// específico (que quando acontece uma invocação indevida do evento,
		// faz com que os dados sejam desnecessariamente atualizados, o que
		// faz com que o registro que está sendo editado fique com a flag
		// IsDirty setada para true).
		private bool editandoRegistro = false;


		/// <summary>
		/// Employee picker owned by the host. It supplies the selected employee ids for saving and
		/// is the target of two validators.
		/// </summary>
		internal SelecaoFuncionariosControl SelecaoFuncionariosControl
		{
			get { return this.selecaoFuncionariosControl; }
			set { this.selecaoFuncionariosControl = value; }
		}

		/// <summary>
		/// Employee read for the record being shown. It is passed to the Editor to resolve
		/// employee-dependent values for the reference and calculation fields.
		/// </summary>
		private Funcionario funcionarioAtual;
		private Funcionario FuncionarioAtual
		{
			// Lazy getter that never returns null: after the setter stores null, the next read
			// creates and keeps an empty Funcionario, so callers always pass a real object to the
			// Editor.
			get { return funcionarioAtual ?? (funcionarioAtual = new Funcionario()); }
			set { funcionarioAtual = value; }
		}


		public LancamentoEmpregadosColetivosUserControl()
		{
			InitializeComponent();
		}

		public override void OnMostraRegistros( RegistroEventArgs e )
		{
			// Raised first so that eventoTextBox_RegistroChanged skips HabilitaSaldoRescisao while
			// fields are being filled. The method then calls it once explicitly near the end.
			this.editandoRegistro = true;

			// Guarda instância do registro, para uso posterior
			EvtosProgramados evtosProgramados = e.Registros[0].Inicial as EvtosProgramados;

			// Mostra campos
			this.formDataBinder.Mostra(e.Registros);

			// Colunas adicionais que devem ser mostradas no componente editor do registro
			this.eventoTextBox.IdEvento = evtosProgramados.IdUnicoEvento;
			// A reference month only applies to the rescission payroll type, which is the same
			// rule tipoFolhaComboBox_SelectedIndexChanged applies when the user changes the type.
			this.referenciaTextBox.Enabled = this.tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.Rescisao;

			// Guarda funcionário atual.
			if (evtosProgramados.IdUnicoFuncionario != 0)
				FuncionarioAtual = this.Editor.LeFuncionarioCompleto(evtosProgramados.IdUnicoFuncionario);
			else
				FuncionarioAtual = null;

			// Mostra valores da rubrica
			if (evtosProgramados.ValorUnicoReferencia != 0 || evtosProgramados.ValorUnicoCalculo != 0)
			{
				// Stored values are only resolved when at least one is non-zero. The Editor
				// receives the event, the current employee and the start month's first day so that
				// it can format the values for that context. When both values are zero, the fields
				// are just reset.
				this.Editor.SetValoresRubricaProgramada(this.eventoTextBox.IdEvento,
					this.valorReferenciaTextBox, this.valorCalculoTextBox,
					evtosProgramados.ValorUnicoReferencia, evtosProgramados.ValorUnicoCalculo,
					FuncionarioAtual, evtosProgramados.CompetenciaInicial.DataInicial);
			}
			else
			{
				this.valorReferenciaTextBox.ToValor(0);
				this.valorCalculoTextBox.ToValor(0);
			}

			// Mostra centro de custo
			this.centroCustoTextBox.IdCentro = evtosProgramados.IdUnicoCentroCusto;

			// Mostra funcionários
			SelecaoFuncionariosControl.BeginUpdate();
			// The picker's selection is replaced between BeginUpdate and EndUpdate, with Reload
			// refreshing its list from the ids taken from the record.
			SelecaoFuncionariosControl.Selecionados = evtosProgramados.GetFuncionarios();
			SelecaoFuncionariosControl.Reload();
			SelecaoFuncionariosControl.EndUpdate();

			// When a new record is being added, these suggestions override whatever the binder
			// displayed. Both competences and the event lookup take the current month, the type
			// becomes monthly and redundancy becomes accumulate.
			if (this.Editor.EmInclusao)
			{
				// Configura algumas sugestões para campos em registro novo
				compInicialTextBox.Competencia = new Competencia(DateTimeHelper.Now);
				compFinalTextBox.Competencia = new Competencia(DateTimeHelper.Now);
				eventoTextBox.Competencia = new Competencia(DateTimeHelper.Now);
				tipoFolhaComboBox.TipoFolhaSelecionado = TipoFolha.Mensal;
				tipoTratamentoRedundanciaComboBox.TipoTratamentoRedundanciaSelecionado = TipoTratamentoRedundancia.Acumula;
			}

			// Evaluated after the suggestions above because the enabled state depends on the
			// competences, the payroll type and the event. The stored flag is only shown when the
			// checkbox ends up enabled.
			HabilitaSaldoRescisao();
			this.saldoRescisaoCheckBox.Checked = this.saldoRescisaoCheckBox.Enabled ? evtosProgramados.SaldoRescisaoUnico : false;

			// Records generated by integration are shown read-only. The flag is cleared afterwards
			// so that later event changes update the rescission checkbox again.
			this.AtualizaStatusEvtosProgramados(evtosProgramados.TipoOrigemRegistro == TipoOrigemRegistro.EventoProgramadoIntegracao);
			this.editandoRegistro = false;
		}

		/// <summary>
		/// Locks or unlocks the editable fields. The two value controls use &amp;= so that this
		/// method can only disable them. Passing false leaves their enabled state exactly as the
		/// Editor configured it, while the other fields are set directly and so become editable
		/// again.
		/// </summary>
		private void AtualizaStatusEvtosProgramados( bool somenteLeitura )
		{
			this.eventoTextBox.ReadOnly = somenteLeitura;
			this.referenciaTextBox.ReadOnly = somenteLeitura;
			this.valorCalculoTextBox.Enabled &= !somenteLeitura;
			this.valorReferenciaTextBox.Enabled &= !somenteLeitura;
			this.compInicialTextBox.ReadOnly = somenteLeitura;
			this.compFinalTextBox.ReadOnly = somenteLeitura;
			this.observacoesTextBox.ReadOnly = somenteLeitura;
			this.tipoFolhaComboBox.Enabled = !somenteLeitura;
			this.tipoTratamentoRedundanciaComboBox.Enabled = !somenteLeitura;
			this.centroCustoTextBox.ReadOnly = somenteLeitura;
		}

		/// <summary>
		/// The binder copies bound properties first. The child list is rebuilt only when an event
		/// is chosen and at least one employee is selected, counting inactive branches. Otherwise
		/// the record keeps whatever children it already had.
		/// </summary>
		public override void OnRecuperaRegistros(RegistroEventArgs e)
		{
			// Recupera dados dos campos
			this.formDataBinder.Recupera(e.Registros);

			if (eventoTextBox.IdEvento != 0 && 
				this.SelecaoFuncionariosControl.GetSelecionadosConsiderandoFiliaisInativas().Length > 0)
			{
				// Works on the Editado copy, so the Inicial snapshot used by the validators still
				// holds the values as loaded.
				EvtosProgramados evtosProgramados = (EvtosProgramados)e.Registros[0].Editado;

				// Grava dados retirados do controle para um registro editável
				evtosProgramados.TipoOrigemRegistro = TipoOrigemRegistro.EventoProgramadoLancFuncionario;
				// Cleared before adding so that repeated retrieval does not pile up duplicates.
				// For example, with three selected employees the list ends with exactly three
				// entries.
				evtosProgramados.LimpaEventosProgramados();

				// Values are read once outside the loop, so every generated entry shares the same
				// event, cost center, values and rescission flag and differs only by employee id.
				UInt16 evtoSelec = this.eventoTextBox.IdEvento;
				UInt16 centroCusto = this.centroCustoTextBox.IdCentro;
				Decimal valorCalc = this.valorCalculoTextBox.Valor;
				Decimal valorReferencia = this.valorReferenciaTextBox.Valor;
				bool saldoRescisao = this.saldoRescisaoCheckBox.Checked;

				foreach (UInt32 idFuncionario in SelecaoFuncionariosControl.GetSelecionadosConsiderandoFiliaisInativas())
				{
					EvtoProgramado evtoProg = new EvtoProgramado();

					evtoProg.IdEvento = evtoSelec;
					evtoProg.IdFuncionario = idFuncionario;
					evtoProg.ValorReferencia = valorReferencia;
					evtoProg.ValorCalculo = valorCalc;
					evtoProg.IdCentroCusto = centroCusto;
					evtoProg.SaldoRescisao = saldoRescisao;

					evtosProgramados.AdicionaEventoProgramado(evtoProg);
				}
			}
		}

		/// <summary>
		/// Builds fresh validator instances on each call and registers them in the host's
		/// collection. Messages set here are static, while handlers can replace them per run
		/// through e.ErrorMessage.
		/// </summary>
		public override void SetFormValidator(FormValidator formValidator)
		{
			mainFormValidator = formValidator;
			eventoRequiredFieldValidator = new RequiredFieldValidator();
			competenciaInicialCustomValidator = new CustomValidator();
			competenciaFinalCustomValidator = new CustomValidator();
			selecionadosFiliaisInativasCustomValidator = new CustomValidator();
			tipoFolhaCompareValidator = new CompareValidator();
			referenciaCustomValidator = new CustomValidator();
			tipoRedundanciaCompareValidator = new CompareValidator();
			valorReferenciaCustomValidator = new CustomValidator();
			valorCalculoCustomValidator = new CustomValidator();
			selecaoFuncionariosCustomValidator = new CustomValidator();
			evtoIntegracaoCustomValidator = new CustomValidator();

			// 
			// mainFormValidator
			// 
			formValidator.Validators.AddRange( new BaseValidator[] {
				this.evtoIntegracaoCustomValidator
				, this.eventoRequiredFieldValidator
				, this.competenciaInicialCustomValidator
				, this.competenciaFinalCustomValidator
				, this.selecionadosFiliaisInativasCustomValidator
				, this.tipoFolhaCompareValidator
				, this.referenciaCustomValidator
				, this.tipoRedundanciaCompareValidator
				, this.valorReferenciaCustomValidator
				, this.valorCalculoCustomValidator
				, this.selecaoFuncionariosCustomValidator
			} );
			// 
			// eventoRequiredFieldValidator
			//
			eventoRequiredFieldValidator.ControlToValidate = eventoTextBox;
			eventoRequiredFieldValidator.Enabled = true;
			eventoRequiredFieldValidator.ErrorMessage = "Campo \"Rubrica\" deve ser informado.";
			// 
			// competenciaInicialCustomValidator
			//
			competenciaInicialCustomValidator.ControlToValidate = this.compInicialTextBox;
			competenciaInicialCustomValidator.Enabled = true;
			competenciaInicialCustomValidator.CustomValidation +=
				new CustomValidationEventHandler(competenciaInicialCustomValidation);
			// 
			// competenciaFinalCustomValidator
			//
			competenciaFinalCustomValidator.ControlToValidate = this.compFinalTextBox;
			competenciaFinalCustomValidator.Enabled = true;
			competenciaFinalCustomValidator.CustomValidation +=
				new CustomValidationEventHandler(competenciaFinalCustomValidation);
			//
			// selecionadosFiliaisInativasCustomValidator
			//
			selecionadosFiliaisInativasCustomValidator.ControlToValidate = selecaoFuncionariosControl;
			selecionadosFiliaisInativasCustomValidator.Enabled = true;
			selecionadosFiliaisInativasCustomValidator.ErrorMessage = "fake"; //configurada no evento CustomValidation para garantir decisão em tempo de execução
			selecionadosFiliaisInativasCustomValidator.CustomMessage = true;
			selecionadosFiliaisInativasCustomValidator.CustomValidation +=
				new CustomValidationEventHandler(selecaoFuncionariosControl.ValidaFuncionariosEmFiliaisInativas);
			// 
			// tipoFolhaCompareValidator
			//
			tipoFolhaCompareValidator.ControlToValidate = tipoFolhaComboBox;
			tipoFolhaCompareValidator.Enabled = true;
			tipoFolhaCompareValidator.ErrorMessage = "Campo \"Tipo Folha\" deve ser informado.";
			// Compared against the combo's empty-choice text, so leaving the payroll type at
			// "(Nenhum)" is what this validator targets.
			tipoFolhaCompareValidator.ValorComparacao = "(Nenhum)";
			// 
			// referenciaCustomValidator
			//
			referenciaCustomValidator.ControlToValidate = this.referenciaTextBox;
			referenciaCustomValidator.Enabled = true;
			referenciaCustomValidator.ErrorMessage = "Campo \"Referência\" deve ser informado.";
			referenciaCustomValidator.CustomValidation +=
				new CustomValidationEventHandler(referenciaCustomValidation);
			// 
			// tipoRedundanciaCompareValidator
			//
			tipoRedundanciaCompareValidator.ControlToValidate = tipoTratamentoRedundanciaComboBox;
			tipoRedundanciaCompareValidator.Enabled = true;
			tipoRedundanciaCompareValidator.ErrorMessage = "Campo \"Redundância\" deve ser informado.";
			tipoRedundanciaCompareValidator.ValorComparacao = "(Nenhum)";
			// 
			// valorReferenciaCustomValidator
			//
			valorReferenciaCustomValidator.ControlToValidate = valorReferenciaTextBox;
			valorReferenciaCustomValidator.Enabled = true;
			valorReferenciaCustomValidator.ErrorMessage = "Campo \"Referência\" deve ser informado.";
			valorReferenciaCustomValidator.CustomValidation +=
				new CustomValidationEventHandler(valorReferenciaCustomValidation);
			// 
			// valorCalculoCustomValidator
			//
			valorCalculoCustomValidator.ControlToValidate = valorCalculoTextBox;
			valorCalculoCustomValidator.Enabled = true;
			valorCalculoCustomValidator.ErrorMessage = "Campo \"Valor\" deve ser informado.";
			valorCalculoCustomValidator.CustomValidation +=
				new CustomValidationEventHandler(valorCalculoCustomValidation);
			// 
			// selecaoFuncionariosCustomValidator
			//
			selecaoFuncionariosCustomValidator.ControlToValidate = this.SelecaoFuncionariosControl;
			selecaoFuncionariosCustomValidator.Enabled = true;
			// The message takes the employee's display noun from Funcionario.DescricaoTela instead
			// of a fixed word.
			selecaoFuncionariosCustomValidator.ErrorMessage =
				String.Format("Nenhum {0} foi selecionado.", Funcionario.DescricaoTela);
			selecaoFuncionariosCustomValidator.CustomValidation +=
				new CustomValidationEventHandler(selecaoFuncionariosCustomValidation);
			// 
			// evtoIntegracaoCustomValidator
			//
			this.evtoIntegracaoCustomValidator.ControlToValidate = eventoTextBox;
			this.evtoIntegracaoCustomValidator.Enabled = true;
			this.evtoIntegracaoCustomValidator.ErrorMessage = 
				"Não é possível efetuar a alteração de rubricas programadas geradas por integração.";
			evtoIntegracaoCustomValidator.CustomValidation +=
				new CustomValidationEventHandler(evtoIntegracaoCustomValidator_CustomValidation);
		}

		/// <summary>
		/// Switches all eleven validators together. It must follow SetFormValidator, because until
		/// then the fields are null.
		/// </summary>
		public void EnableValidators(bool enable)
		{
			this.eventoRequiredFieldValidator.Enabled = enable;
			this.competenciaInicialCustomValidator.Enabled = enable;
			this.competenciaFinalCustomValidator.Enabled = enable;
			this.selecionadosFiliaisInativasCustomValidator.Enabled = enable;
			this.tipoFolhaCompareValidator.Enabled = enable;
			this.referenciaCustomValidator.Enabled = enable;
			this.tipoRedundanciaCompareValidator.Enabled = enable;
			this.valorReferenciaCustomValidator.Enabled = enable;
			this.valorCalculoCustomValidator.Enabled = enable;
			this.selecaoFuncionariosCustomValidator.Enabled = enable;
			this.evtoIntegracaoCustomValidator.Enabled = enable;
		}

		/// <summary>
		/// Checks the start month against the movement period and the lock month read from the
		/// business object. Checks run in sequence, and each failure overwrites ErrorMessage, so
		/// the last failing one decides the text.
		/// </summary>
		private void competenciaInicialCustomValidation(object sender, CustomValidationEventArgs e)
		{
			e.IsValid = true;// Default

			PeriodoMovimentacaoBloqueio periodo = this.Editor.EvtosProgramadosBiz.LePeriodoMovimentacaoBloqueio();
			
			if (this.Editor.EmInclusao)
			{
				// Example: with a period from 03/2020 to 12/2020 and a lock through 02/2020, a
				// start of 01/2020 fails here and again at the lock test, so the lock message is
				// what the user sees.
				if (this.compInicialTextBox.Competencia.ParaMesAno() < periodo.InicioMovimentacao)
				{
					e.IsValid = false;
					e.ErrorMessage = String.Format("Competência inicial deve ser " +
						"maior ou igual ao campo \"Mês Inicial\" do período de movimentação do Radar Empresarial ({0}).",
						periodo.InicioMovimentacao.ToString());
				}

				if (this.compInicialTextBox.Competencia.ParaMesAno() > periodo.TerminoMovimentacao)
				{
					e.IsValid = false;
					e.ErrorMessage = String.Format("Competência inicial ou final deve ser " +
					"menor ou igual ao campo \"Mês Final\" do período de movimentação do Radar Empresarial ({0}).",
						periodo.TerminoMovimentacao.ToString());
				}

				if (this.compInicialTextBox.Competencia.ParaMesAno() <= periodo.BloquearAte)
				{
					e.IsValid = false;
					e.ErrorMessage = String.Format("Competência inicial deve ser maior que o mês/ano de bloqueio de lançamentos " +
					"definido nas propriedades gerais ({0}).", periodo.BloquearAte.ToString());
				}
			}
			else
			{
				// When editing, only the first selected record's loaded snapshot is consulted.
				EvtosProgramados evtoProgramado = this.Editor.Selecionados[0].Inicial as EvtosProgramados;

				// A locked start month may stay but not change. Example: stored 01/2020, lock
				// through 02/2020, typed 03/2020 is invalid, while keeping 01/2020 passes.
				if (evtoProgramado.CompetenciaInicial.ParaMesAno() <= periodo.BloquearAte &&
					evtoProgramado.CompetenciaInicial.ParaMesAno() != this.compInicialTextBox.Competencia.ParaMesAno())
				{
					e.IsValid = false;
					e.ErrorMessage = String.Format("Não é permitido alterar o campo \"Competência inicial\". A competência inicial é " +
					"menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodo.BloquearAte.ToString());
				}
			}
		}

		/// <summary>
		/// Validates the end month and, when editing a locked record, guards the other fields too,
		/// since this validator is where those rules are checked.
		/// </summary>
		private void competenciaFinalCustomValidation(object sender, CustomValidationEventArgs e)
		{
			e.IsValid = true;// Default

			// MinValue stands for an empty competence, so ordering is only checked when both
			// months are filled. Example: 05/2020 to 03/2020 fails with the ordering message and
			// skips the period checks.
			if (this.compFinalTextBox.Competencia != Competencia.MinValue && this.compInicialTextBox.Competencia != Competencia.MinValue &&
				this.compFinalTextBox.Competencia < this.compInicialTextBox.Competencia)
			{
				e.IsValid = false;
				e.ErrorMessage = "Competência final deve ser igual ou maior que a competência inicial.";
			}
			else
			{
				PeriodoMovimentacaoBloqueio periodo = this.Editor.EvtosProgramadosBiz.LePeriodoMovimentacaoBloqueio();

				if (this.Editor.EmInclusao)
				{
					if (this.compFinalTextBox.Competencia.ParaMesAno() > periodo.TerminoMovimentacao)
					{
						e.IsValid = false;
						e.ErrorMessage = String.Format("Competência inicial ou final deve ser " +
							"menor ou igual ao campo \"Mês Final\" do período de movimentação do Radar Empresarial ({0}).",
							periodo.TerminoMovimentacao.ToString());
					}
				}
				else
				{
					if (this.compFinalTextBox.Competencia.ParaMesAno() > periodo.TerminoMovimentacao)
					{
						e.IsValid = false;
						e.ErrorMessage = String.Format("Não é permitido alterar rubricas programadas " +
						"com competência final maior que o campo \"Mês Final\" do período de movimentação do Radar Empresarial ({0}).",
						periodo.TerminoMovimentacao.ToString());
					}

					// An empty end month is exempt from the lock test and only has to pass the
					// period-end test above.
					if (this.compFinalTextBox.Competencia != Competencia.MinValue &&
						this.compFinalTextBox.Competencia.ParaMesAno() <= periodo.BloquearAte)
					{
						e.IsValid = false;
						e.ErrorMessage = String.Format("Não é permitido alterar rubricas programadas " +
						"com competência final menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).",
						periodo.BloquearAte.ToString());
					}

					// When the start month is empty or locked, the payroll type, start month,
					// reference and redundancy must all equal the loaded snapshot. Each mismatch
					// overwrites the message, so with several changes only the last one is
					// reported.
					if (this.compInicialTextBox.Competencia == Competencia.MinValue ||
						this.compInicialTextBox.Competencia.ParaMesAno() <= periodo.BloquearAte)
					{
						if (((EvtosProgramados)this.Editor.Selecionados[0].Inicial).TipoFolha != this.tipoFolhaComboBox.TipoFolhaSelecionado)
						{
							e.IsValid = false;
							e.ErrorMessage = String.Format("Não é permitido alterar o campo \"Tipo Folha\". A competência inicial é " +
							"menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodo.BloquearAte.ToString());
						}

						if (((EvtosProgramados)this.Editor.Selecionados[0].Inicial).CompetenciaInicial != this.compInicialTextBox.Competencia)
						{
							e.IsValid = false;
							e.ErrorMessage = String.Format("Não é permitido alterar o campo \"Competência Inicial\". A competência inicial é " +
							"menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodo.BloquearAte.ToString());
						}

						if (((EvtosProgramados)this.Editor.Selecionados[0].Inicial).Referencia != this.referenciaTextBox.Competencia)
						{
							e.IsValid = false;
							e.ErrorMessage = String.Format("Não é permitido alterar o campo \"Referência\". A competência inicial é " +
							"menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodo.BloquearAte.ToString());
						}

						if (((EvtosProgramados)this.Editor.Selecionados[0].Inicial).TipoTratamentoRedundancia != 
							this.tipoTratamentoRedundanciaComboBox.TipoTratamentoRedundanciaSelecionado)
						{
							e.IsValid = false;
							e.ErrorMessage = String.Format("Não é permitido alterar o campo \"Redundância\". A competência inicial é " +
							"menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodo.BloquearAte.ToString());
						}
					}
				}
			}
		}

		/// <summary>
		/// Requires a reference month only for the rescission type. It never assigns IsValid in
		/// other cases, so the result is then whatever the arguments held on entry.
		/// </summary>
		private void referenciaCustomValidation(object sender, CustomValidationEventArgs e)
		{
			// 
			// Ignora tipos de folhas que não necessitam de uma referência
			// para o cálculo.
			//
			if (this.tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.Rescisao &&
				referenciaTextBox.Competencia == Competencia.MinValue)
			{
				e.IsValid = false;
				return;
			}
		}

		/// <summary>
		/// Reads the rule description of the selected event's rule. With no description the field
		/// is accepted. Otherwise a zero reference fails unless the rule leaves the reference
		/// undefined or takes it from the hourly value table.
		/// </summary>
		private void valorReferenciaCustomValidation(object sender, CustomValidationEventArgs e)
		{
			e.IsValid = true;
			RegraDescricao infoRegra =
				Editor.GetRegraDescricao(((Evento)eventoTextBox.EventoSelecionado).Regra);

			if (infoRegra == null)
				return;

			if (infoRegra.TipoValorReferencia != TipoValorRegra.NaoDefinido &&
				infoRegra.TipoValorReferencia != TipoValorRegra.TabelaValorHora &&
				this.valorReferenciaTextBox.Valor == (Decimal)0)
			{
				e.IsValid = false;
				return;
			}
		}

		/// <summary>
		/// A zero calculated value fails when the rule defines one. Example: a rule with a defined
		/// calculated value and calculation 0 fails, but if its reference type is TabelaAliquota
		/// and the reference is 5, the result is turned back to valid.
		/// </summary>
		private void valorCalculoCustomValidation(object sender, CustomValidationEventArgs e)
		{
			e.IsValid = true;
			RegraDescricao infoRegra =
				Editor.GetRegraDescricao(((Evento)eventoTextBox.EventoSelecionado).Regra);

			if (infoRegra == null)
				return;

			if (infoRegra.TipoValorCalculado != TipoValorRegra.NaoDefinido &&
				this.valorCalculoTextBox.Valor == (Decimal)0)
			{
				e.IsValid = false;
			}

			// Para as rubricas que possuem a opção de criar uma referência fixa
			// e ela já foi informada, não é necessário o cálculo (que nesse caso,
			// se ele for zero, não deve ser validado e impedir de gravar o registro
			// porque nesse caso deve ser permitido o desabilitar rubrica).
			if (infoRegra.TipoValorReferencia == TipoValorRegra.TabelaAliquota &&
				this.valorReferenciaTextBox.Valor > (Decimal)0)
			{
				e.IsValid = true;
				return;
			}
		}

		/// <summary>
		/// Counts the picker's plain selection, without the inactive-branch variant used when
		/// saving, so the two counts can differ.
		/// </summary>
		private void selecaoFuncionariosCustomValidation(object sender, CustomValidationEventArgs e)
		{
			e.IsValid = SelecaoFuncionariosControl.Selecionados.Length > 0;
		}

		private void evtoIntegracaoCustomValidator_CustomValidation( object sender, CustomValidationEventArgs e )
		{
			e.IsValid = !this.eventoTextBox.ReadOnly;
        }
		
		/// <summary>
		/// Removes exactly the instances created by SetFormValidator from the stored collection. It
		/// does nothing if SetFormValidator never ran.
		/// </summary>
		public void RemoveFormValidator()
		{
			if (mainFormValidator != null)
			{
				mainFormValidator.Validators.Remove(eventoRequiredFieldValidator);
				mainFormValidator.Validators.Remove(competenciaInicialCustomValidator);
				mainFormValidator.Validators.Remove(competenciaFinalCustomValidator);
				mainFormValidator.Validators.Remove(selecionadosFiliaisInativasCustomValidator);
				mainFormValidator.Validators.Remove(tipoFolhaCompareValidator);
				mainFormValidator.Validators.Remove(referenciaCustomValidator);
				mainFormValidator.Validators.Remove(tipoRedundanciaCompareValidator);
				mainFormValidator.Validators.Remove(valorReferenciaCustomValidator);
				mainFormValidator.Validators.Remove(valorCalculoCustomValidator);
				mainFormValidator.Validators.Remove(selecaoFuncionariosCustomValidator);
				mainFormValidator.Validators.Remove(evtoIntegracaoCustomValidator);
			}
		}
		
		/// <summary>
		/// Leaving the rescission type also clears the reference to MinValue, so a hidden month is
		/// neither validated nor saved by the binder.
		/// </summary>
		private void tipoFolhaComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tipoFolhaComboBox.TipoFolhaSelecionado == TipoFolha.Rescisao)
			{
				referenciaTextBox.Enabled = true;
			}
			else
			{
				referenciaTextBox.Enabled = false;
				referenciaTextBox.Competencia = Competencia.MinValue;
			}

			HabilitaSaldoRescisao();
		}

		private void eventoTextBox_RegistroChanged( object sender, EventArgs e )
		{
			// Aqui não use this.mode!=EditorMode.Mostr as diferenças podem ocorrer
			// no multiedit, e nesse caso, o campo deve estar habilitado!
			if (!this.editandoRegistro)
				HabilitaSaldoRescisao();

			// Runs on every event change, including during loading, so the value fields always
			// match the newly selected event.
			ConfiguracaoCampoValor();
		}

		private void ConfiguracaoCampoValor()
		{
			//Se módulo não possuir FPD, o campo de cálculo será desabilitado e ficará com o valor 0.0
			if (!RadarInstance.TemEmpresaAberta ||
				!RadarInstance.EmpresaAtual.PossuiModulo(Modulo.RadarFolha))
			{
				// Both value fields are set to none and the method returns before the Editor is
				// asked to configure them.
				this.valorReferenciaTextBox.ToNenhum();
				this.valorCalculoTextBox.ToNenhum();
				return;
			}

			// Only a real Evento selection lets the Editor shape the value fields. Any other
			// selection, including none, clears them.
			if (this.eventoTextBox.EventoSelecionado is Evento)
			{
				Editor.ConfiguracaoCampoValor( ( Evento ) this.eventoTextBox.EventoSelecionado, this.valorReferenciaTextBox, this.valorCalculoTextBox, this.FuncionarioAtual, this.compInicialTextBox.Competencia.DataInicial );
			}
			else
			{
				this.valorReferenciaTextBox.ToNenhum();
				this.valorCalculoTextBox.ToNenhum();
			}
		}

		/// <summary>
		/// The checkbox is allowed only when all of the following hold: the end month is not before
		/// the start, the type is monthly, and the selected event's rule is exactly the
		/// released-amount rule, compared by its full type name string. Example: a monthly record
		/// whose event uses any other rule returns false.
		/// </summary>
		private bool GetHabilitaSaldoRescisao()
		{
			if (this.compFinalTextBox.Competencia < this.compInicialTextBox.Competencia)
				return false;

			if (this.tipoFolhaComboBox.TipoFolhaSelecionado != TipoFolha.Mensal)
				return false;

			Evento evento = this.eventoTextBox.EventoSelecionado as Evento;
			if (evento == null)
				return false;

			return evento.Regra.Equals("WK.Radar.Folha.Regras.RegraVerbaLancada, WK.Radar.Folha.Regras");
		}

		/// <summary>
		/// Unchecking whenever the box is disabled keeps a hidden true from being copied into the
		/// entries by OnRecuperaRegistros.
		/// </summary>
		private void HabilitaSaldoRescisao()
		{
			saldoRescisaoCheckBox.Enabled = GetHabilitaSaldoRescisao();
			if (!saldoRescisaoCheckBox.Enabled)
				saldoRescisaoCheckBox.Checked = false;
		}

		/// <summary>
		/// Re-evaluated after the end month is edited because the ordering test in
		/// GetHabilitaSaldoRescisao depends on it.
		/// </summary>
		private void compFinalTextBox_Validated(object sender, EventArgs e)
		{
			HabilitaSaldoRescisao();
		}

		/// <summary>
		/// Limpar os recursos que estão sendo usados.
		/// </summary>
		/// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Besides releasing designer components, this detaches this control's validators from
			// the host FormValidator so it no longer holds validators bound to these fields.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				RemoveFormValidator();
			}
			base.Dispose( disposing );
		}

		#region Código gerado pelo Windows Form Designer

		/// <summary> 
		/// Método necessário para suporte do Designer - não modifique 
		/// o conteúdo deste método com o editor de códigos.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.descEventoLabel = new WK.Windows.Forms.WKToolTipLabel( this.components );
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
			this.eventoTextBox = new WK.Radar.Windows.EventoTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.descCentroCustoLabel = new WK.Windows.Forms.WKToolTipLabel( this.components );
			this.centroCustoTextBox = new WK.Radar.Windows.CentroCustoTextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
			this.valorCalculoTextBox = new WK.Radar.Windows.ValorRegraControl();
			this.valorReferenciaTextBox = new WK.Radar.Windows.ValorRegraControl();
			this.descRefLabel = new System.Windows.Forms.Label();
			this.saldoRescisaoCheckBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// descEventoLabel
			//
			this.descEventoLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.formDataBinder.SetBindActions( this.descEventoLabel, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.descEventoLabel, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.descEventoLabel, null );
			this.descEventoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.descEventoLabel.Location = new System.Drawing.Point( 193, 10 );
			this.descEventoLabel.Name = "descEventoLabel";
			this.descEventoLabel.Size = new System.Drawing.Size( 354, 13 );
			this.descEventoLabel.TabIndex = 11;
			// 
			// observacoesTextBox
			//
			this.observacoesTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.formDataBinder.SetBindActions( this.observacoesTextBox, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.observacoesTextBox, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.observacoesTextBox, "Observacao" );
			this.observacoesTextBox.Location = new System.Drawing.Point( 117, 187 );
			this.observacoesTextBox.Multiline = true;
			this.observacoesTextBox.Name = "observacoesTextBox";
			this.observacoesTextBox.Size = new System.Drawing.Size( 430, 36 );
			this.observacoesTextBox.TabIndex = 9;
			// 
			// tipoTratamentoRedundanciaComboBox
			//
			this.tipoTratamentoRedundanciaComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.tipoTratamentoRedundanciaComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.formDataBinder.SetBindActions( this.tipoTratamentoRedundanciaComboBox, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.tipoTratamentoRedundanciaComboBox, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.tipoTratamentoRedundanciaComboBox, "TipoTratamentoRedundancia" );
			this.tipoTratamentoRedundanciaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tipoTratamentoRedundanciaComboBox.Filtro = new string[0];
			this.tipoTratamentoRedundanciaComboBox.FormattingEnabled = true;
			this.tipoTratamentoRedundanciaComboBox.Location = new System.Drawing.Point( 117, 82 );
			this.tipoTratamentoRedundanciaComboBox.Name = "tipoTratamentoRedundanciaComboBox";
			this.tipoTratamentoRedundanciaComboBox.Size = new System.Drawing.Size( 201, 21 );
			this.tipoTratamentoRedundanciaComboBox.TabIndex = 5;
			// 
			// referenciaTextBox
			//
			this.formDataBinder.SetBindActions( this.referenciaTextBox, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.referenciaTextBox, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.referenciaTextBox, "Referencia" );
			this.referenciaTextBox.Location = new System.Drawing.Point( 408, 56 );
			this.referenciaTextBox.Name = "referenciaTextBox";
			this.referenciaTextBox.Size = new System.Drawing.Size( 70, 20 );
			this.referenciaTextBox.TabIndex = 4;
			this.referenciaTextBox.Text = "00/0000";
			// 
			// tipoFolhaComboBox
			//
			this.tipoFolhaComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.tipoFolhaComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.formDataBinder.SetBindActions( this.tipoFolhaComboBox, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.tipoFolhaComboBox, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.tipoFolhaComboBox, "TipoFolha" );
			this.tipoFolhaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tipoFolhaComboBox.ExibirApenasDefiniveis = false;
			this.tipoFolhaComboBox.Filtro =
			    (new string[] {
				                    "Adiantamento Salarial",
				                    "13º Salário Integral",
				                    "Adiantamento 13º Salário",
				                    "Participação nos Resultados",
				                    "Férias",
				                    "Rescisão"});
			this.tipoFolhaComboBox.FormattingEnabled = true;
			this.tipoFolhaComboBox.Location = new System.Drawing.Point( 117, 55 );
			this.tipoFolhaComboBox.MaxDropDownItems = ((byte)(10));
			this.tipoFolhaComboBox.Name = "tipoFolhaComboBox";
			this.tipoFolhaComboBox.Size = new System.Drawing.Size( 201, 21 );
			this.tipoFolhaComboBox.TabIndex = 3;
			this.tipoFolhaComboBox.SelectedIndexChanged +=
			    new System.EventHandler( this.tipoFolhaComboBox_SelectedIndexChanged );
			// 
			// compFinalTextBox
			//
			this.formDataBinder.SetBindActions( this.compFinalTextBox, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.compFinalTextBox, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.compFinalTextBox, "CompetenciaFinal" );
			this.compFinalTextBox.Location = new System.Drawing.Point( 212, 29 );
			this.compFinalTextBox.Name = "compFinalTextBox";
			this.compFinalTextBox.Size = new System.Drawing.Size( 70, 20 );
			this.compFinalTextBox.TabIndex = 2;
			this.compFinalTextBox.Text = "00/0000";
			this.compFinalTextBox.Validated += new System.EventHandler( this.compFinalTextBox_Validated );
			// 
			// compInicialTextBox
			//
			this.formDataBinder.SetBindActions( this.compInicialTextBox, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.compInicialTextBox, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.compInicialTextBox, "CompetenciaInicial" );
			this.compInicialTextBox.Location = new System.Drawing.Point( 117, 29 );
			this.compInicialTextBox.Name = "compInicialTextBox";
			this.compInicialTextBox.Size = new System.Drawing.Size( 70, 20 );
			this.compInicialTextBox.TabIndex = 1;
			this.compInicialTextBox.Text = "00/0000";
			// 
			// label11
			//
			this.label11.AutoSize = true;
			this.formDataBinder.SetBindActions( this.label11, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.label11, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.label11, null );
			this.label11.Location = new System.Drawing.Point( 3, 194 );
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size( 73, 13 );
			this.label11.TabIndex = 21;
			this.label11.Text = "Observações:";
			// 
			// label6
			//
			this.label6.AutoSize = true;
			this.formDataBinder.SetBindActions( this.label6, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.label6, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.label6, null );
			this.label6.Location = new System.Drawing.Point( 3, 90 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 74, 13 );
			this.label6.TabIndex = 16;
			this.label6.Text = "Redundância:";
			// 
			// label5
			//
			this.label5.AutoSize = true;
			this.formDataBinder.SetBindActions( this.label5, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.label5, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.label5, null );
			this.label5.Location = new System.Drawing.Point( 334, 63 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 62, 13 );
			this.label5.TabIndex = 15;
			this.label5.Text = "Referência:";
			// 
			// label4
			//
			this.label4.AutoSize = true;
			this.formDataBinder.SetBindActions( this.label4, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.label4, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.label4, null );
			this.label4.Location = new System.Drawing.Point( 3, 63 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 60, 13 );
			this.label4.TabIndex = 14;
			this.label4.Text = "Tipo Folha:";
			// 
			// eventoTextBox
			//
			this.formDataBinder.SetBindActions( this.eventoTextBox, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.eventoTextBox, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.eventoTextBox, null );
			this.eventoTextBox.Competencia = Competencia.MinValue;
			this.eventoTextBox.DescricaoLabel = this.descEventoLabel;
			this.eventoTextBox.GeneroMasculino = true;
			this.eventoTextBox.Location = new System.Drawing.Point( 117, 3 );
			this.eventoTextBox.Name = "eventoTextBox";
			this.eventoTextBox.Size = new System.Drawing.Size( 70, 20 );
			this.eventoTextBox.TabIndex = 0;
			this.eventoTextBox.TiposEvento = new WK.Radar.Objetos.TipoEvento[0];
			this.eventoTextBox.RegistroChanged += new System.EventHandler( this.eventoTextBox_RegistroChanged );
			// 
			// label3
			//
			this.label3.AutoSize = true;
			this.formDataBinder.SetBindActions( this.label3, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.label3, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.label3, null );
			this.label3.Location = new System.Drawing.Point( 193, 36 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 13, 13 );
			this.label3.TabIndex = 13;
			this.label3.Text = "a";
			// 
			// label2
			//
			this.label2.AutoSize = true;
			this.formDataBinder.SetBindActions( this.label2, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.label2, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.label2, null );
			this.label2.Location = new System.Drawing.Point( 3, 36 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 72, 13 );
			this.label2.TabIndex = 12;
			this.label2.Text = "Competência:";
			// 
			// label1
			//
			this.label1.AutoSize = true;
			this.formDataBinder.SetBindActions( this.label1, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.label1, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.label1, null );
			this.label1.Location = new System.Drawing.Point( 3, 10 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 47, 13 );
			this.label1.TabIndex = 10;
			this.label1.Text = "Rubrica:";
			// 
			// descCentroCustoLabel
			//
			this.descCentroCustoLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.formDataBinder.SetBindActions( this.descCentroCustoLabel, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.descCentroCustoLabel, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.descCentroCustoLabel, null );
			this.descCentroCustoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.descCentroCustoLabel.Location = new System.Drawing.Point( 193, 164 );
			this.descCentroCustoLabel.Name = "descCentroCustoLabel";
			this.descCentroCustoLabel.Size = new System.Drawing.Size( 354, 20 );
			this.descCentroCustoLabel.TabIndex = 20;
			// 
			// centroCustoTextBox
			//
			this.formDataBinder.SetBindActions( this.centroCustoTextBox, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.centroCustoTextBox, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.centroCustoTextBox, null );
			this.centroCustoTextBox.DescricaoLabel = this.descCentroCustoLabel;
			this.centroCustoTextBox.GeneroMasculino = true;
			this.centroCustoTextBox.Location = new System.Drawing.Point( 117, 161 );
			this.centroCustoTextBox.Name = "centroCustoTextBox";
			this.centroCustoTextBox.Size = new System.Drawing.Size( 70, 20 );
			this.centroCustoTextBox.TabIndex = 8;
			// 
			// label10
			//
			this.label10.AutoSize = true;
			this.formDataBinder.SetBindActions( this.label10, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.label10, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.label10, null );
			this.label10.Location = new System.Drawing.Point( 3, 168 );
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size( 86, 13 );
			this.label10.TabIndex = 19;
			this.label10.Text = "Centro de Custo:";
			// 
			// label9
			//
			this.label9.AutoSize = true;
			this.formDataBinder.SetBindActions( this.label9, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.label9, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.label9, null );
			this.label9.Location = new System.Drawing.Point( 3, 142 );
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size( 34, 13 );
			this.label9.TabIndex = 18;
			this.label9.Text = "Valor:";
			// 
			// label8
			//
			this.label8.AutoSize = true;
			this.formDataBinder.SetBindActions( this.label8, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.label8, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.label8, null );
			this.label8.Location = new System.Drawing.Point( 3, 116 );
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size( 62, 13 );
			this.label8.TabIndex = 17;
			this.label8.Text = "Referência:";
			// 
			// valorCalculoTextBox
			//
			this.formDataBinder.SetBindActions( this.valorCalculoTextBox, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.valorCalculoTextBox, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.valorCalculoTextBox, null );
			this.valorCalculoTextBox.Location = new System.Drawing.Point( 117, 135 );
			this.valorCalculoTextBox.Name = "valorCalculoTextBox";
			this.valorCalculoTextBox.Size = new System.Drawing.Size( 70, 23 );
			this.valorCalculoTextBox.TabIndex = 7;
			this.valorCalculoTextBox.Valor = new decimal( new int[] { 0, 0, 0, 131072 } );
			// 
			// valorReferenciaTextBox
			//
			this.formDataBinder.SetBindActions( this.valorReferenciaTextBox, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.valorReferenciaTextBox, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.valorReferenciaTextBox, null );
			this.valorReferenciaTextBox.DescricaoLabel = this.descRefLabel;
			this.valorReferenciaTextBox.Location = new System.Drawing.Point( 117, 109 );
			this.valorReferenciaTextBox.Name = "valorReferenciaTextBox";
			this.valorReferenciaTextBox.Size = new System.Drawing.Size( 70, 23 );
			this.valorReferenciaTextBox.TabIndex = 6;
			this.valorReferenciaTextBox.Valor = new decimal( new int[] { 0, 0, 0, 131072 } );
			// 
			// descRefLabel
			//
			this.descRefLabel.AutoSize = true;
			this.formDataBinder.SetBindActions( this.descRefLabel, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.descRefLabel, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.descRefLabel, null );
			this.descRefLabel.Location = new System.Drawing.Point( 193, 114 );
			this.descRefLabel.Name = "descRefLabel";
			this.descRefLabel.Size = new System.Drawing.Size( 0, 13 );
			this.descRefLabel.TabIndex = 22;
			// 
			// saldoRescisaoCheckBox
			//
			this.saldoRescisaoCheckBox.AutoSize = true;
			this.formDataBinder.SetBindActions( this.saldoRescisaoCheckBox, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this.saldoRescisaoCheckBox, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this.saldoRescisaoCheckBox, null );
			this.saldoRescisaoCheckBox.Enabled = false;
			this.saldoRescisaoCheckBox.Location = new System.Drawing.Point( 7, 234 );
			this.saldoRescisaoCheckBox.Name = "saldoRescisaoCheckBox";
			this.saldoRescisaoCheckBox.Size = new System.Drawing.Size( 110, 17 );
			this.saldoRescisaoCheckBox.TabIndex = 10;
			this.saldoRescisaoCheckBox.Text = "Saldo na rescisão";
			this.saldoRescisaoCheckBox.UseVisualStyleBackColor = true;
			//
            // LancamentoEmpregadosColetivosUserControl
			//
			this.formDataBinder.SetBindActions( this, WK.Windows.Forms.DataBindActions.Recupera );
			this.formDataBinder.SetBindFormat( this, WK.Windows.Forms.DataBindFormat.Nenhum );
			this.formDataBinder.SetBindProperty( this, null );
			this.Controls.Add( this.saldoRescisaoCheckBox );
			this.Controls.Add( this.descRefLabel );
			this.Controls.Add( this.valorCalculoTextBox );
			this.Controls.Add( this.valorReferenciaTextBox );
			this.Controls.Add( this.descCentroCustoLabel );
			this.Controls.Add( this.label10 );
			this.Controls.Add( this.label9 );
			this.Controls.Add( this.label8 );
			this.Controls.Add( this.descEventoLabel );
			this.Controls.Add( this.observacoesTextBox );
			this.Controls.Add( this.tipoTratamentoRedundanciaComboBox );
			this.Controls.Add( this.referenciaTextBox );
			this.Controls.Add( this.tipoFolhaComboBox );
			this.Controls.Add( this.compFinalTextBox );
			this.Controls.Add( this.compInicialTextBox );
			this.Controls.Add( this.label11 );
			this.Controls.Add( this.label6 );
			this.Controls.Add( this.label5 );
			this.Controls.Add( this.label4 );
			this.Controls.Add( this.label3 );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.eventoTextBox );
			this.Controls.Add( this.centroCustoTextBox );
			this.Name = "LancamentoEmpregadosColetivosUserControl";
			this.Size = new System.Drawing.Size( 550, 274 );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// Designer container owning the tooltip labels, disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private WK.Windows.Forms.WKToolTipLabel descEventoLabel;
		private WK.Windows.Forms.WKTextBox observacoesTextBox;
		private WK.Radar.Windows.TipoTratamentoRedundanciaComboBox tipoTratamentoRedundanciaComboBox;
		private WK.Windows.Forms.CompetenciaTextBox referenciaTextBox;
		private WK.Radar.Windows.TipoFolhaComboBox tipoFolhaComboBox;
		private WK.Windows.Forms.CompetenciaTextBox compFinalTextBox;
		private WK.Windows.Forms.CompetenciaTextBox compInicialTextBox;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private WK.Radar.Windows.EventoTextBox eventoTextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Value controls shaped per event rule by the Editor. OnRecuperaRegistros reads their
		/// Valor into every generated entry.
		/// </summary>
		private WK.Radar.Windows.ValorRegraControl valorCalculoTextBox;
		private WK.Radar.Windows.ValorRegraControl valorReferenciaTextBox;
		private WK.Windows.Forms.WKToolTipLabel descCentroCustoLabel;
		private WK.Radar.Windows.CentroCustoTextBox centroCustoTextBox;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private WK.Windows.Forms.FormDataBinder formDataBinder;
		private System.Windows.Forms.Label descRefLabel;
		/// <summary>
		/// Starts disabled in the designer and is only enabled by HabilitaSaldoRescisao.
		/// </summary>
		private System.Windows.Forms.CheckBox saldoRescisaoCheckBox;
	}
}
