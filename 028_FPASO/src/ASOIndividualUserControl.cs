/*
 * Edits individual ASO records (ASOEmpregado) in a control with a grid on top and a data panel
 * below. The ASOIndividualRegistroEditor raises MostraRegistros and RecuperaRegistros to copy a
 * record into the controls and back: formDataBinder handles the bound properties, and the handlers
 * copy UF, agentes nocivos and exames by hand. In inclusion mode, changing the employee, type or
 * date runs AtualizaControles, which suggests the required exams, the validity date and the
 * occupational risks from the employee's cargo. The OK button validates, recovers, warns about a
 * missing toxicological exam, saves and returns to inclusion. The filter form is built per company
 * through FiltroHelper and rebuilt when another company is opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Objetos;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Filtro;
using WK.Windows.Filtro.Enums;
using WK.Windows.Filtro.Objetos;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace FPASO
{
	/// <summary>
	/// Controle de usuário para edição dos ASOs.
	/// </summary>
	public sealed partial class ASOIndividualUserControl : ASOUserControl
	{
        /// <summary>
        /// Each Biz field stays null until its property in the designer partial first creates it
        /// for the current company.
        /// </summary>
        private AtestadoBiz atestadosBiz;
        private ExameBiz examesBiz;
        private CargoBiz cargoBiz;

		/// <summary>
		/// The FiltroHelper property in the designer partial reads and writes through this editor,
		/// so the editor must exist before AdicionaCamposFiltro runs.
		/// </summary>
		private readonly ASOIndividualRegistroEditor editor;

		public ASOIndividualUserControl()
		{
			editor = new ASOIndividualRegistroEditor();
			InitializeComponent();

            editor.MostraRegistros += OnMostraRegistros;
            editor.RecuperaRegistros += OnRecuperaRegistros;

            asoGrid.Editor = editor;

			empregadoLabel.Text = Funcionario.DescricaoTelaUpper + ":";

			formValidator.Modulo = Modulo.FolhaPagamento;

			resultadoComboBox.EnumType = typeof(TipoResultadoAtestadoExame);
			coordenadorTextBox.Filtro = new TerceiroFiltro
			{
				TipoTerceiro = TipoTerceiro.SaudeSegurancaTrabalhador,
				TipoSegurancaTrabalhador = WK.Radar.Folha.Objetos.TipoSegurancaTrabalhador.MedicoCoordenador,
			};

			// The designer partial's Dispose removes this handler. When a company is already open,
			// its filter is built right away, because InicializouEmpresa will not be raised for
			// it.
			RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
			if (RadarInstance.TemEmpresaAberta)
				AdicionaCamposFiltro(RadarInstance.EmpresaAtual);

            // The funcionario, coordenador and excluido columns have no MappingName, so their text
            // comes only from asoGrid_LoadCellStyle.
            asoGrid.GridControl.ForcarLoadCellStyle = true;

            // The control starts in inclusion mode, with an empty record ready for entry.
            editor.OnInclusao();
        }

        /// <summary>
        /// This is read live from the text box and is null when no employee is chosen.
        /// AtualizaControles checks it before calling GetCargo and GetIdade, which use it without a
        /// null check.
        /// </summary>
        public Funcionario Funcionario { get { return funcionarioTextBox.FuncionarioSelecionado; } }

        internal override ASORegistroEditor Editor { get { return editor; } }

        public override Label AcaoLabel { get { return acaoLabel; } }

        public override Button AcceptButton { get { return okButton; } }

        public override Button CancelButton { get { return cancelarButton; } }

        public override Control DataParentControl { get { return dataPanel; } }

        public override WKGrid Grid { get { return asoGrid; } }

        /// <summary>
        /// Cancel ends the whole application, not just this control.
        /// </summary>
        private void OnSair(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Returns early when the helper already exists for the same company, so the existing
        /// filter is kept. Otherwise a new helper, its fields and its form replace the old ones.
        /// </summary>
        public override void AdicionaCamposFiltro(AbreEmpresaResult empresa)
		{
            if (FiltroHelper != null && ((AbreEmpresaResult)FiltroHelper.EmpresaAtual).Empresa == empresa.Empresa)
                return;

			FiltroHelper = new FiltroHelper<ASOEmpregado>("FiltroASO", empresa);
			FiltroHelper.OnFiltrar += OnFiltrar;

			var terceiroFiltro = new TerceiroFiltro
			{
				TipoTerceiro = TipoTerceiro.SaudeSegurancaTrabalhador,
				TipoSegurancaTrabalhador = TipoSegurancaTrabalhador.MedicoCoordenador,
			};

			// Each field gets a control key and a priority. Codigo and IdColetivo use the same
			// "####-######" mask as codigoTextBox.
			FiltroHelper.AdicionaCampo(x => x.Codigo).ComPrioridade(PrioridadeFiltro.Ultima).ComDescricao("Código: ").ComControl("aso_cod").MaskedTextBox("####-######");
			// IdColetivo is matched through OnFiltrarIdColetivo instead of the default comparison.
			FiltroHelper.AdicionaCampo(x => x.IdColetivo).ComPrioridade(PrioridadeFiltro.Ultima).ComDescricao("Coletivo: ").FiltroCustom(OnFiltrarIdColetivo).ComControl("aso_col").MaskedTextBox("####-######");
			FiltroHelper.AdicionaCampo(x => x.IdFuncionario).ComPrioridade(PrioridadeFiltro.Normal).ComDescricao(string.Format("{0}: ", Funcionario.DescricaoTelaUpper)).ComControl("aso_func").F4TextBoxSelecaoMultipla<FuncionarioSimplificado, FuncionarioTextBoxSelecaoMultipla>(x => x.Id);
			FiltroHelper.AdicionaCampo(x => x.IdCoordenador).ComPrioridade(PrioridadeFiltro.Normal).ComDescricao("Coordenador: ").ComControl("aso_coo").F4TextBoxSelecaoMultipla<TerceiroBase, TerceiroTextBoxSelecaoMultipla>(x => x.Id, terceiroFiltro);
            // Data and Validade are compared as strings.
            FiltroHelper.AdicionaCampo(x => x.Data).ComPrioridade(PrioridadeFiltro.Normal).ComDescricao("Data: ").ParaFiltragem(TipoFiltro.String).ComControl("aso_dt").DataTextBox();
			FiltroHelper.AdicionaCampo(x => x.Validade).ComPrioridade(PrioridadeFiltro.Normal).ComDescricao("Validade: ").ParaFiltragem(TipoFiltro.String).ComControl("asoc_val").DataTextBox(); 
            FiltroHelper.AdicionaCampo(x => x.Tipo).ComPrioridade(PrioridadeFiltro.Normal).ComDescricao("Tipo: ").ComControl("aso_tp").BaseEnumComboBox<TipoAtestadoExame>();
			FiltroHelper.AdicionaCampo(x => x.Resultado).ComPrioridade(PrioridadeFiltro.Normal).ComDescricao("Resultado: ").ComControl("aso_res").BaseEnumComboBox<TipoResultadoAtestadoExame>();
			FiltroHelper.AdicionaCampo(x => x.Medico).ComPrioridade(PrioridadeFiltro.Normal).ComDescricao("Médico: ").ParaFiltragem(TipoFiltro.Contem).ComControl("aso_med").WKTextBox();
			FiltroHelper.AdicionaCampo(x => x.CRMMedico).ComPrioridade(PrioridadeFiltro.Normal).ComDescricao("CRM: ").ParaFiltragem(TipoFiltro.Contem).ComControl("aso_crm").WKTextBox();

			FiltroForm = FiltroHelper.MontarForm("Filtro de Atestados", RadarInstalacao.DiretorioAjuda, RadarInstance.Modulo + ".ContextHelp", TamanhoTelaFiltro.Medio);
		}

		/// <summary>
		/// Parses the typed value as a ChaveComposta and keeps records whose MesAno and IdColetivo
		/// equal its MesAno and Posicao. An unparsable value yields no records rather than all of
		/// them.
		/// </summary>
		private static IEnumerable<ASOEmpregado> OnFiltrarIdColetivo(object sender, OnFiltrarCustomEventArgs<ASOEmpregado> args)
		{
			ChaveComposta codigo;
			return ChaveComposta.TryParse(args.CampoFiltro.Valores.ToString(), out codigo)
				? args.ListaFiltrada.Where(x => x.MesAno == codigo.MesAno && x.IdColetivo == codigo.Posicao)
				: new ASOEmpregado[0];
		}

		/// <summary>
		/// Does nothing until AdicionaCamposFiltro has created the helper. Items in the editor's
		/// data source that are not ASOEmpregado are dropped by OfType, and then the current filter
		/// is applied again.
		/// </summary>
		public override void SetDataSourceFiltro()
		{
			if (FiltroHelper != null)
			{
				var objetos = (Editor.DataSource as System.Collections.IEnumerable).OfType<ASOEmpregado>();

				FiltroHelper.SetDataSource(objetos);
				FiltroHelper.FiltrarCampos();
			}
		}

		/// <summary>
		/// With no employee chosen, focus goes to the employee field; otherwise it skips to the
		/// date.
		/// </summary>
		public override void SetFocusInPrimeiroControle()
		{
			if (funcionarioTextBox.IdFuncionario == 0)
				funcionarioTextBox.Focus();
			else
				dataAtestadoTextBox.Focus();
		}

		/// <summary>
		/// Codes that are zero or not found are ignored. For a Demissional certificate the date is
		/// set to the dismissal date, or DateTime.MinValue when that date is null.
		/// </summary>
		public override void SetFuncionario(uint codigo, TipoAtestadoExame tipoAtestado)
		{
			if (codigo == 0)
				return;

			var funcionario = Editor.FuncionarioBiz.Existe(codigo);

			if (funcionario == null)
				return;

			if (tipoAtestado == TipoAtestadoExame.Demissional)
				dataAtestadoTextBox.Data = funcionario.DataDemissao.GetValueOrDefault();

			funcionarioTextBox.IdFuncionario = (uint)funcionario.Id;
			tipoAtestadoComboBox.TipoAtestadoSelecionado = tipoAtestado;
		}

		/// <summary>
		/// Only the first record is handled. UF, agentes nocivos and exames have no bind property,
		/// so they are copied into the edited record here after the binder runs.
		/// </summary>
		private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            formDataBinder.Recupera(e.Registros);
            var editado = (ASOEmpregado)e.Registros[0].Editado;
            editado.UF = UFComboBox.EstadoSelecionado;
            editado.AgentesNocivos = agentesNocivosTextBox.ItensSelecionados.Select(x => x.Id).ToList();
            editado.Exames = examesUserControl.GetExames();
        }

        /// <summary>
        /// The reverse of OnMostraRegistros' counterpart: it fills the controls from the record's
        /// Inicial state. In inclusion mode it also clears the grid selection, so no existing row
        /// appears to be edited.
        /// </summary>
        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            formDataBinder.Mostra(e.Registros);
            var registro = (ASOEmpregado)e.Registros[0].Inicial;
            agentesNocivosTextBox.SetIdsSelecionados((registro.AgentesNocivos));
            UFComboBox.EstadoSelecionado = registro.UF;
            examesUserControl.SetExames(Funcionario, registro.Exames);
            SetDataAtestado(registro.Data);
            HabilitaControles();

            if (editor.EmInclusao)
            {
                asoGrid.Selections.Clear();
                funcionarioTextBox.Focus();
            }
        }

        /// <summary>
        /// HabilitaControles runs first so the key fields are enabled or locked to match the
        /// current mode before the base class clears them.
        /// </summary>
        public override void LimpaCampos()
        {
            HabilitaControles();
            base.LimpaCampos();
        }

        /// <summary>
        /// Returns true only in inclusion mode; the base class uses the result to decide on
        /// clearing.
        /// </summary>
        protected override bool OnLimpaCampos()
        {
            return editor.EmInclusao;
        }
        
        /// <summary>
        /// The employee, date and type can only be edited while including a record.
        /// </summary>
        private void HabilitaControles()
        {
            funcionarioTextBox.Enabled = editor.EmInclusao;
            dataAtestadoTextBox.Enabled = editor.EmInclusao;
            tipoAtestadoComboBox.Enabled = editor.EmInclusao;
        }

        /// <summary>
        /// Nothing happens unless every validator in formValidator passes. Recupera must come
        /// before Selecionados[0].Editado is read, since it fills that object. The toxicological
        /// check only warns and does not stop the save, and the finally block restores the cursor
        /// even if Grava throws.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (formValidator.IsValid)
            {
                Cursor = Cursors.WaitCursor;

                editor.Recupera();
                try
                {
                    var atestado = editor.Selecionados[0].Editado as ASOEmpregado;

                    VerificaAtestadosToxicologicos(atestado);

                    editor.Grava();
                    editor.OnInclusao();
                }
                finally
                {
                    Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Collective records are shown in green. The excluded check comes later, so DarkRed wins
        /// when both apply. The unmapped columns resolve their ids through the editor and show
        /// empty text when nothing is found.
        /// </summary>
        private void asoGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            var overTimeSolicitacao = e.DataSource as ASOEmpregado;
            if (overTimeSolicitacao == null)
                return;

            if (overTimeSolicitacao.IdColetivo > 0)
            {
                e.Style.TextColor = Color.Green;
            }

            if (overTimeSolicitacao.Excluido)
            {
                e.Style.TextColor = Color.DarkRed;
            }
            
            if (e.Column == funcionarioGridColumn)
            {
                var funcionario = Editor.LeSimplificado(overTimeSolicitacao.IdFuncionario);
                e.Style.Text = funcionario == null ? String.Empty : funcionario.Nome;
            }
            else if (e.Column == coordenadorGridColumn)
            {
                var coordenador = Editor.LeTerceiro(overTimeSolicitacao.IdCoordenador);
                e.Style.Text = coordenador == null ? String.Empty : coordenador.Nome;
            }
            else if (e.Column == excluidoGridColumn)
            {
                e.Style.Text = Conversao.ParaString(overTimeSolicitacao.Excluido);
            }
        }

        /// <summary>
        /// In inclusion, a dismissed employee forces Demissional with the dismissal date and locks
        /// the type. Any other employee unlocks the type and resets it to Nenhum. AtualizaControles
        /// runs in every mode.
        /// </summary>
        private void funcionarioTextBox_RegistroChanged(object sender, EventArgs e)
        {
            if (editor.EmInclusao)
            {
                if (Funcionario?.EstaDemitido() ?? false)
                {
                    tipoAtestadoComboBox.Enabled = false;
                    tipoAtestadoComboBox.TipoAtestadoSelecionado = TipoAtestadoExame.Demissional;
                    dataAtestadoTextBox.Data = Funcionario.DataDemissao.GetValueOrDefault();
                }
                else
                {
                    tipoAtestadoComboBox.Enabled = true;
                    tipoAtestadoComboBox.TipoAtestadoSelecionado = TipoAtestadoExame.Nenhum;
                }
            }
            AtualizaControles();
        }

        /// <summary>
        /// Uses the cargo held on the certificate date. It falls back to the current IdCargo when
        /// no date is set (MinValue) or that lookup gives 0. Requires Funcionario to be set.
        /// </summary>
        private ushort GetCargo(DateTime dataAtestado)
        {
            ushort idCargo = 0;
            if (dataAtestado != DateTime.MinValue)
                idCargo = Funcionario.GetCargo(dataAtestado);
            if (idCargo == 0)
                idCargo = Funcionario.IdCargo;
            return idCargo;
        }

        /// <summary>
        /// When no birth date is stored, the date comes from Funcionario.GetDataNascimento for
        /// today.
        /// </summary>
        private DateTime GetDataNascimento()
        {
            if (Funcionario.DataNascimento != DateTime.MinValue)
                return Funcionario.DataNascimento;
            return Funcionario.GetDataNascimento(DateTimeHelper.Today);
        }

        /// <summary>
        /// The age is taken as of today, not as of the certificate date.
        /// </summary>
        private int GetIdade()
        {
            return DateTimeHelper.GetIdade(GetDataNascimento(), DateTimeHelper.Today);
        }

        /// <summary>
        /// An exam is mandatory only when it is flagged Obrigatorio and the age is at least
        /// IdadeObrigatorio. For example, with IdadeObrigatorio 40, age 39 gives false and age 40
        /// gives true.
        /// </summary>
        private bool ExameEhObrigatorio(Exame exame, int idade)
        {
            if (!exame.Obrigatorio)
                return false;

            if (idade >= exame.IdadeObrigatorio)
                return true;

            return false;
        }

        /// <summary>
        /// Replaces the current agentes nocivos selection with the risks in the cargo history for
        /// the certificate date's month. It does nothing when the cargo or its history is missing.
        /// </summary>
        private void SugereRiscosOcupacionais(ushort idCargo)
        {
            var cargo = CargoBiz.Le(idCargo);
            if (cargo == null)
                return;
            var historico = cargo.GetHistorico(new MesAno(dataAtestadoTextBox.Data));
            if (historico == null)
                return;
            agentesNocivosTextBox.SetIdsSelecionados(historico.RiscosOcupacionais);
        }

        /// <summary>
        /// Takes the first Atestado with this type that includes the cargo and adds its Validade in
        /// months; for example, Validade 12 gives the same day twelve months later. With no match
        /// it returns MinValue, which empties the validity field.
        /// </summary>
        private DateTime BuscaValidadeAtestado(TipoAtestadoExame tipo, DateTime dataAtestado, ushort idCargo)
        {
            var atestados = AtestadosBiz.Busca().Cast<Atestado>().FirstOrDefault(item => item.TipoAtestado == tipo && item.TemCargo(idCargo));
            if (atestados != null)
                return dataAtestado.AddMonths((int)atestados.Validade);
            return DateTime.MinValue;
        }

        private void tipoAtestadoComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            AtualizaControles();
        }

        /// <summary>
        /// Only in inclusion, with a type and an employee chosen, does it rebuild the exam list,
        /// validity and risks. The exam query already keeps only mandatory exams, so every
        /// ExameEmpregado built here gets true for its mandatory flag. Choosing Nenhum clears the
        /// validity date.
        /// </summary>
        private void AtualizaControles()
        {
            if (editor.EmInclusao)
            {
                if (tipoAtestadoComboBox.TipoAtestadoSelecionado != TipoAtestadoExame.Nenhum)
                {
                    if (Funcionario != null)
                    {
                        var idCargo = GetCargo(dataAtestadoTextBox.Data);
                        var idade = GetIdade();

                        var exames = new List<ExameEmpregado>();

                        foreach (Exame exame in ExamesBiz.Busca().Cast<Exame>().Where(x => x.TipoAtestado == tipoAtestadoComboBox.TipoAtestadoSelecionado && x.TemCargo(idCargo) && ExameEhObrigatorio(x, idade)))
                            exames.Add(new ExameEmpregado(exame, ExameEhObrigatorio(exame, idade), dataAtestadoTextBox.Data));

                        examesUserControl.SetExames(Funcionario, exames);
                        validadeAtestadoTextBox.Data = BuscaValidadeAtestado(tipoAtestadoComboBox.TipoAtestadoSelecionado, dataAtestadoTextBox.Data, idCargo);
                        SugereRiscosOcupacionais(idCargo);
                    }
                }
                else
                {
                    validadeAtestadoTextBox.Data = DateTime.MinValue;
                }
            }
            // The enabling rules below apply in every mode. A dismissed employee's fields stay
            // editable only for a Demissional certificate, and validity is not required for
            // Demissional.
            examesUserControl.Enabled = tipoAtestadoComboBox.TipoAtestadoSelecionado != TipoAtestadoExame.Nenhum;
            examesUserControl.SetTipoExame(tipoAtestadoComboBox.TipoAtestadoSelecionado);

            if (Funcionario?.EstaDemitido() ?? false)
                HabilitaCamposEdicao(tipoAtestadoComboBox.TipoAtestadoSelecionado == TipoAtestadoExame.Demissional);
            else
                HabilitaCamposEdicao(true);

            validadeRequiredFieldValidator.Enabled = tipoAtestadoComboBox.TipoAtestadoSelecionado != TipoAtestadoExame.Demissional;
        }

        private void SetDataAtestado(DateTime dataAtestado)
        {
            examesUserControl.DataAtestado = dataAtestado;
        }

        /// <summary>
        /// Recomputes only in inclusion, since the cargo, exams and validity depend on the date.
        /// </summary>
        private void dataAtestadoTextBox_Validated(object sender, EventArgs e)
        {
            SetDataAtestado(dataAtestadoTextBox.Data);
            
            if (editor.EmInclusao)
                AtualizaControles();
        }

        /// <summary>
        /// Validity is never enabled for Demissional and is cleared in that case, matching its
        /// disabled required validator.
        /// </summary>
        private void HabilitaCamposEdicao(bool habilitar)
        {
            validadeAtestadoTextBox.Enabled = habilitar && tipoAtestadoComboBox.TipoAtestadoSelecionado != TipoAtestadoExame.Demissional;
            resultadoComboBox.Enabled = habilitar;
            agentesNocivosTextBox.Enabled = habilitar;
            medicoTextBox.Enabled = habilitar;
            CRMTextBox.Enabled = habilitar;
            UFComboBox.Enabled = habilitar;
            coordenadorTextBox.Enabled = habilitar;
            examesUserControl.HabilitaCamposEdicao(habilitar);

            if (tipoAtestadoComboBox.TipoAtestadoSelecionado == TipoAtestadoExame.Demissional)
                validadeAtestadoTextBox.Data = DateTime.MinValue;
        }

        /// <summary>
        /// Only periodic, admissional, return-to-work and dismissal certificates are checked. The
        /// employee's current IdCargo is used, not the cargo on the certificate date. The check
        /// passes as soon as one exam is toxicological; otherwise it shows a warning on the parent
        /// BaseForm.
        /// </summary>
        private void VerificaAtestadosToxicologicos(ASOEmpregado atestado)
        {
            switch (atestado.Tipo)
            {
                case TipoAtestadoExame.ExamePeriodico:
                case TipoAtestadoExame.Admissional:
                case TipoAtestadoExame.RetornoAoTrabalho:
                case TipoAtestadoExame.Demissional:
                    break;
                default:
                    return;
            }

            var cargo = CargoBiz.Le(Funcionario.IdCargo);
            if (cargo != null)
            {
                // The CBO is reduced to its digits before it is looked up in the constant list.
                if (ConstantesFolha.CBOS_EXAMES_TOXICOLOGICOS.Contains(cargo.CodigoCBO.OnlyNumbers()))
                {
                    foreach (var exameEmpregado in atestado.Exames)
                    {
                        var exame = ExamesBiz.Le(exameEmpregado.Id) as Exame;
                        if (exame?.Toxicologico ?? false)
                            return;
                    }

                    ((WK.Windows.Forms.BaseForm)FindForm()).MessageBox(
                        $"{Funcionario.DescricaoTelaUpper} com CBO '{cargo.CodigoCBO}' deve possuir exame toxicológico informado.", MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Stops at the first exam without a procedure: it marks the form invalid, opens that exam
        /// for editing and points the validator at the exams control so the error is shown there.
        /// </summary>
        private void atestadosCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            foreach (var exame in examesUserControl.GetExames())
            {
                if (exame.IdProcedimento == 0)
                {
                    e.IsValid = false;
                    e.ErrorMessage = "O campo 'Procedimento' deve ser informado.";
                    examesUserControl.EditaExame(exame);
                    atestadosCustomValidator.ControlToValidate = examesUserControl;
                    return;
                }
            }
        }

        /// <summary>
        /// Acts only on saved records (Id &gt; 0). A null edited record also fails the check,
        /// because the lifted comparison gives false.
        /// </summary>
        public override void VisualizaEventoseSocial()
        {
            var editado = editor.Selecionados[0].Editado as ASOEmpregado;

            if (editado?.Id > 0)
            {
                var funcionario = editor.FuncionarioBiz.Le(editado.IdFuncionario);

                using (var eventoseSocial = new EventoseSocialForm($"{funcionario.Codigo} - {funcionario.Nome}"))
                {
                    eventoseSocial.MostrarEventos(ASO.GetCodigoeSocial(editado.Id), Funcionario.GetCodigoeSocial(editado.IdFuncionario), editado.Codigo);
                    eventoseSocial.ShowDialog();
                }
            }
        }

        /// <summary>
        /// For a dismissed employee, only a Demissional certificate is valid. For anyone else,
        /// e.IsValid is left as it was.
        /// </summary>
        private void empregadoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (Funcionario?.EstaDemitido() ?? false)
                e.IsValid = tipoAtestadoComboBox.TipoAtestadoSelecionado == TipoAtestadoExame.Demissional;
        }
	}
}
