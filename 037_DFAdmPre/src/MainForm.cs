/*
 * Edits preliminary admission records: the grid on top lists them and the panel below edits one at
 * a time through the editor. The editor raises MostraRegistros to fill the controls from a record
 * and RecuperaRegistros to copy the controls back before saving. formDataBinder handles the bound
 * fields, and code, filial and the two categories are copied by hand. OK validates, then calls
 * Recupera, Grava and OnInclusao in that order, and OnRegistrosGravados suggests the next code.
 * Menu and toolbar commands decide whether they are enabled from Editor.Selecionados[0]. Opening a
 * company clears the filial cache and resets the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Helpers;
using WK.Importacao;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Radar.Windows.Importacao;
using WK.Windows;
using WK.Windows.Filtro.Campos;
using WK.Windows.Filtro.Enums;
using WK.Windows.Filtro.Extensions;
using WK.Windows.Filtro.Objetos;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;
using WK.Windows.WKFiltro;

#pragma warning disable 108

namespace DFAdmPre
{
	public partial class MainForm : DFAdmPreMainForm
	{
		/// <summary>
		/// Narrows the base editor to the admission editor; the `as` cast yields null if
		/// base.Editor holds any other type.
		/// </summary>
		internal AdmissaoPreliminarRegistroEditor Editor
		{
			get
			{
				return base.Editor as AdmissaoPreliminarRegistroEditor;
			}
		}

		/// <summary>
		/// Filial cache keyed by id, filled by grid cell rendering and set to null in
		/// OnInicializouEmpresa so that filiais of one company are not reused after another opens.
		/// </summary>
		private Dictionary<ushort, Filial> filiais;
		/// <summary>
		/// Created lazily on first access, so the cache can be reset just by nulling the field.
		/// </summary>
		private Dictionary<ushort, Filial> Filiais { get { return filiais ?? (filiais = new Dictionary<ushort, Filial>()); } }

		public MainForm()
		{
			InitializeComponent();

			// Must come before WKInitializeForm, which sets Editor.StatusBar and subscribes to
			// editor events through this property.
			base.Editor = new AdmissaoPreliminarRegistroEditor();

			this.WKInitializeForm();
			this.ConfiguraToolBar();
			// The filial, empregado and qualificação columns have a null MappingName, so their
			// text comes only from wkGrid_LoadCellStyle.
			WKGrid.GridControl.ForcarLoadCellStyle = true;
			this.SetFocusInPrimeiroControle();
		}

		private void ConfiguraToolBar()
		{
			// Appends the image and then uses Count - 1 as its index. For example, if the toolbar
			// had 20 images, the new one becomes index 20.
			this.radarToolBar.ImageList.Images.Add(this.imageList.Images[0]);
			// Removing the button and inserting it at Count moves it to the last position on the
			// toolbar.
			this.radarToolBar.Buttons.Remove(this.empregadoToolBarButton);
			this.radarToolBar.Buttons.Insert(this.radarToolBar.Buttons.Count, this.empregadoToolBarButton);
			this.empregadoToolBarButton.ImageIndex = this.radarToolBar.ImageList.Images.Count - 1;
		}

		private void WKInitializeForm()
		{
			Editor.StatusBar = radarStatusBar;
			this.wkGrid.Editor = Editor;

			// MostraRegistros fills the controls, RecuperaRegistros reads them back and
			// RegistrosGravados runs after a save.
			Editor.MostraRegistros += new RegistroEventHandler(OnMostraRegistros);
			Editor.RecuperaRegistros += new RegistroEventHandler(OnRecuperaRegistros);
			Editor.RegistrosGravados += new RegistroEventHandler(OnRegistrosGravados);

			radarCommandList.Grid = wkGrid;

			radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, this.radarCommandList.AbreEmpresaCommand);
			radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, this.radarCommandList.FechaEmpresaCommand);
			radarCommandList.SetCommand(arquivoSairMenuItem, this.radarCommandList.SairCommand);
			radarCommandList.SetCommand(arquivoImprimirMenuItem, this.radarCommandList.ImprimirCommand);

			radarCommandList.SetCommand(exibirAtualizarMenuItem, this.radarCommandList.AtualizarCommand);

			radarCommandList.SetCommand(editarIncluirMenuItem, this.radarCommandList.IncluirCommand);
			radarCommandList.SetCommand(editarExcluirMenuItem, this.radarCommandList.ExcluirCommand);
			radarCommandList.SetCommand(exibirBarraStatusMenuItem, this.radarCommandList.ExibirBarraStatusCommand);
			radarCommandList.SetCommand(editarLimparMenuItem, this.radarCommandList.LimparCommand);

			radarCommandList.SetCommand(ajudaSobreMenuItem, this.radarCommandList.SobreCommand);
			radarCommandList.SetCommand(ajudaAjudaRadarMenuItem, this.radarCommandList.AjudaDoRadarCommand);
			radarCommandList.SetCommand(ajudaConteudoIndiceMenuItem, this.radarCommandList.ConteudoEIndiceCommand);

			radarCommandList.SetCommand(exibirBarraFerramentasMenuItem, this.radarCommandList.ExibirBarraFerramentasCommand);
			// Gets a placeholder command because the submenu is rebuilt on every Select by
			// ExibirConfigurarListaMenuItem_Select.
			radarCommandList.SetCommand(exibirConfigurarListaMenuItem, this.radarCommandList.EmptyCommand);

			radarCommandList.SetCommand(exibirFiltroMenuItem, this.radarCommandList.FiltroCommand);

			this.ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;
			this.radarToolBar.LocalizarToolBarButton.Visible = false;
			this.radarToolBar.SobreToolBarButton.Visible = false;

			this.radarToolBar.HabilitarGeracaoPendenciaseSocial();
			// The toolbar button is made available first and then bound to this form's command, so
			// its enabled state follows gerarPendenciaeSocialCommand_CommandUpdate.
			this.radarCommandList.SetCommand(this.radarToolBar.GerarPendenciaeSocialButton, this.gerarPendenciaeSocialCommand);

			this.radarToolBar.HabilitarQualificacaoCadastral();
			this.radarCommandList.SetCommand(this.radarToolBar.VisualizarQualificacaoCadastralButton, this.visualizarQualificacaoCadastralCommand);
			this.radarToolBar.HabilitarVisualizacaoEventoseSocial();
			this.radarCommandList.SetCommand(this.exibirEventoseSocialMenuItem, this.radarCommandList.VisualizarEventosCommand);

			this.radarCommandList.SetCommand(this.acaoLabel, this.radarCommandList.AlteracaoConsultaCommand);

			// Fires when a company is opened and triggers OnInicializouEmpresa.
			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);

			this.SetFocusInPrimeiroControle();
		}

		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			SugereCodigo();
		}

		private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
		{
			// Fills only the properties bound with SetBindProperty. Code, filial and both
			// categories are unbound and are set below; only the first record in e.Registros is
			// used.
			formDataBinder.Recupera(e.Registros);

			var adm = e.Registros[0].Editado as AdmissaoPreliminar;

			// While including, the code comes from codigoTextBox. While editing, it comes from
			// novoCodigoTextBox, which is the only code box enabled in that mode, so a saved
			// record can be renumbered.
			if (Editor.EmInclusao)
				adm.Codigo = Conversao.ParaUint(codigoTextBox.Text);
			else
				adm.Codigo = Conversao.ParaUint(novoCodigoTextBox.Text);

			adm.IdFilial = filialTextBox.IdFilial;
			adm.CodigoCategoria = categoriaTextBox.CodigoCategoria;
			adm.CodigoCategoriaESocial = categoriaESocialTextBox.CategoriaeSocial;
		}

		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			this.formDataBinder.Mostra(e.Registros);

			var adm = e.Registros[0].Editado as AdmissaoPreliminar;

			this.filialTextBox.IdFilial = adm.IdFilial;
			this.codigoTextBox.Text = adm.Codigo.ToString();
			this.novoCodigoTextBox.Text = adm.Codigo.ToString();
			this.EmpregradoTextBox.IdFuncionario = adm.IdFuncionario;
			this.EmpregradoTextBox.Enabled = false;
			this.categoriaTextBox.CodigoCategoria = adm.CodigoCategoria;
			codigoESocialTextBox.Text = adm.CodigoeSocial(filialTextBox.FilialSelecionada);
			// The eSocial category box gets the SEFIP category and vínculo too, as
			// AtualizaCampoCodigoESocial does.
			categoriaESocialTextBox.CategoriaSEFIP = adm.CodigoCategoria;
			categoriaESocialTextBox.CategoriaeSocial = adm.CodigoCategoriaESocial;
			categoriaESocialTextBox.CodigoVinculo = adm.Vinculo;

			// forca retirar selecoes que estao no grid
			if (Editor.EmInclusao)
			{
				this.wkGrid.Selections.Clear();
				this.SetFocusInPrimeiroControle();
				// Only one of the two code boxes and its required validator is active at a time,
				// so formValidator never requires the disabled box.
				this.codigoTextBox.Enabled = this.codigoRequiredFieldValidator.Enabled = true;
				this.novoCodigoTextBox.Enabled = this.novoCodigoRequiredFieldValidator.Enabled = false;

				// The code suggestion queries the business object, so it is skipped until a
				// company is open.
				if (RadarInstance.TemEmpresaAberta)
					SugereCodigo();
			}
			else
			{
				this.codigoTextBox.Enabled = this.codigoRequiredFieldValidator.Enabled = false;
				this.novoCodigoTextBox.Enabled = this.novoCodigoRequiredFieldValidator.Enabled = true;
			}

			// Excluded records can still be shown, but they cannot be saved.
			this.okButton.Enabled = !adm.Excluido;

		}

		private void SugereCodigo()
		{
			// Also focuses the box; leaving it copies the code into novoCodigoTextBox through
			// codigoTextBox_Leave.
			this.codigoTextBox.Text = Editor.AdmissaoPreliminarBiz.SugereCodigo().ToString();
			this.SetFocusIn(this.codigoTextBox);
		}

		private void OnSair(object sender, EventArgs e)
		{
			// Both the Sair menu item and the Cancelar button close the whole application.
			Application.Exit();
		}

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			// Dropping the cache makes Filiais rebuild it for the new company.
			filiais = null;
			Editor.OnInclusao();
			SugereCodigo();
			this.SetDataSourceFiltro();
			this.wkGrid.Reload();
		}

		private void cancelarButton_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// Nothing is saved unless every validator in formValidator passes.
			if (this.formValidator.IsValid)
			{
				try
				{
					this.Cursor = Cursors.WaitCursor;
					// Recupera raises RecuperaRegistros to copy the controls into the record,
					// Grava saves it, and OnInclusao starts a fresh record. The finally block only
					// restores the cursor, so an exception from Grava still propagates.
					Editor.Recupera();
					Editor.Grava();
					Editor.OnInclusao();
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
			}
		}

		private void dataAdmissaoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
		{
			// DateTime.MinValue stands for no date entered, so an empty date fails with the "deve
			// ser informado" message.
			e.IsValid = this.dataAdmissaoTextBox.Data != DateTime.MinValue;
		}

		private void dataNascimentoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
		{
			e.IsValid = this.dataNascimentoTextBox.Data != DateTime.MinValue;
		}

		private void cpfCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
		{
			var errorMessage = string.Empty;
			// Only the digits count, so a box holding just mask punctuation is treated as empty.
			if (string.IsNullOrEmpty(WK.StringHelper.OnlyNumbers(this.CPFTextBox.Text)))
			{
				errorMessage = "Campo \"CPF\" deve ser informado.";
			}
			else if (!this.CPFTextBox.DigitoValido())
			{
				errorMessage = "Campo \"CPF\" inválido.";
			}

			// A valid CPF leaves errorMessage empty, so IsValid becomes true and ErrorMessage
			// empty.
			e.IsValid = string.IsNullOrEmpty(errorMessage);
			e.ErrorMessage = errorMessage;
		}

		private void codigoTextBox_Leave(object sender, EventArgs e)
		{
			// Keeps the new-code box equal to the code box, so it starts from that value when the
			// form switches to editing.
			this.novoCodigoTextBox.Text = this.codigoTextBox.Text;
		}

		private void codigoTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs only while including a new record and while the code box is editable.
			if (this.Editor.EmInclusao && this.codigoTextBox.Enabled)
			{
				var codigo = Conversao.ParaUint(this.codigoTextBox.Text);
				// A converted value of 0 skips the lookup.
				if (codigo > 0)
				{
					var reg = this.Editor.AdmissaoPreliminarBiz.Existe(codigo);
					if (reg != null)
					{
						// Typing the code of an existing record switches the editor to that record
						// instead of creating a duplicate.
						this.Editor.EditaRegistros(reg, true);
					}
				}
			}
		}

		private void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
		{
			var adm = e.DataSource as AdmissaoPreliminar;
			if (adm != null)
			{
				// Excluded rows are painted dark red in every column; the branches below can
				// override the colour for their own column.
				if (adm.Excluido)
					e.Style.TextColor = Color.DarkRed;

				if (e.Column == this.filialGridColumn)
				{
					// Reads the filial through the Filiais cache, so each filial is read once per
					// company rather than once per cell.
					var filial = RepositoryHelper.ReadFromCache<ushort, Filial>(adm.IdFilial, (ISupportChaveImportacao)this.filialTextBox.FilialBiz, Filiais);
					if (filial != null)
					{
						e.Style.Text = filial.Identificacao;
					}
					else
					{
						// A filial id that no longer resolves shows in red as "Não encontrado".
						e.Style.TextColor = Color.Red;
						e.Style.Text = "Não encontrado";
					}
				}
				else if (e.Column == this.funcionarioGridColumn)
				{
					// Unlike filial, the employee is read on every cell paint. An IdFuncionario
					// that resolves to nothing shows "Admissão não utilizada".
					var funcionario = this.EmpregradoTextBox.FuncionarioBiz.Le(adm.IdFuncionario);
					if (funcionario != null)
					{
						e.Style.Text = string.Format("{0} - {1}", funcionario.Codigo, funcionario.Nome);
					}
					else
					{
						e.Style.TextColor = Color.DarkOrange;
						e.Style.Text = "Admissão não utilizada";
					}
				}
                else if (e.Column == this.qualificacaoGridColumn)
                {
                    var qualificacao = this.Editor.QualificacaoIndividualBiz.Le(adm.Id, TipoQualificacaoIndividual.AdmissaoPreliminar);
                    if (qualificacao != null)
                    {
                        e.Style.Text = WK.EnumHelper.GetDescricao(qualificacao.Status);
                    }
                    else
                    {
                        // When no qualification record exists for the admission, the NaoConsultado
                        // description is shown.
                        e.Style.Text = WK.EnumHelper.GetDescricao(StatusQualificacaoIndividual.NaoConsultado);
                    }
                }
			}
		}

		private void importarCommand_CommandExecute(object sender, EventArgs e)
		{
			using (var frmImportacao = new RadarImportacaoForm())
			{
				frmImportacao.Modulo = Modulo.RH;
				frmImportacao.Funcao = "AdmPreImp";
				frmImportacao.ImportacaoType = typeof(ImportacaoAdmissaoPreliminar);
				frmImportacao.Controle = this;
				frmImportacao.Text = "Importação de Admissão Preliminar";
				frmImportacao.ShowDialog(this.FindForm());
				// The application is refreshed only if the dialog reports imported records.
				if (frmImportacao.ImportouRegistros)
				{
					RadarWinApp.Current.Atualiza();
				}
			}
		}

		private void exportarCommand_CommandExecute(object sender, EventArgs e)
		{
			using (var frmExportacao = new RadarExportacaoForm())
			{
				frmExportacao.Modulo = Modulo.RH;
				frmExportacao.Funcao = "AdmPreExp";
				// Exports only the records that pass the current grid filter.
				frmExportacao.Filtro = new AdmissaoPreliminarFiltro(this.GetIdsFiltrados().ToArray());
				frmExportacao.Controle = this;
				frmExportacao.Text = "Exportação de Admissão Preliminar";
				frmExportacao.ShowDialog(this.FindForm());
			}
		}

		private List<uint> GetIdsFiltrados()
		{
			return this.filtroHelper.FiltrarCampos().Select(x => x.Id).ToList();
		}

		public override void AdicionaCamposFiltro()
		{
			// The code field uses OnFiltrarCodigo instead of the default comparison.
			this.filtroHelper.AdicionaCampo(x => x.Codigo).ParaFiltragem(TipoFiltro.FiltroPlanoContas)
				.ComDescricao("Código: ")
				.FiltroCustom(OnFiltrarCodigo)
				.ComControl("dep_cod").NumericTextBox<uint>();
			this.filtroHelper.AdicionaCampo(x => x.IdFilial).ComDescricao("Filial: ")
				.ComControl("emp_filial").F4TextBoxSelecaoMultipla<Filial, FilialTextBoxSelecaoMultipla>(x => x.Id);
			this.filtroHelper.AdicionaCampo(x => x.NumeroFicha).ComPrioridade(PrioridadeFiltro.Normal).ParaFiltragem(TipoFiltro.FiltroPlanoContas)
				.ComDescricao("Ficha: ")
				.ComControl("emp_ficha").NumericTextBox<uint>();
			this.filtroHelper.AdicionaCampo(x => x.Nome).ParaFiltragem(TipoFiltro.FiltroContains)
				.ComDescricao("Nome: ")
				.ComControl("emp_nome").WKTextBox();
			this.filtroHelper.AdicionaCampo(x => x.DataNascimento).ComPrioridade(PrioridadeFiltro.Normal).ParaFiltragem(TipoFiltro.FiltroPlanoContas)
				.ComDescricao("Data Nascimento: ")
				.ComControl("emp_nasc").DataTextBox();
			this.filtroHelper.AdicionaCampo(x => x.DataAdmissao).ComPrioridade(PrioridadeFiltro.Normal).ParaFiltragem(TipoFiltro.FiltroPlanoContas)
				.ComDescricao("Data Admissão: ")
				.ComControl("emp_adm").DataTextBox();
			this.filtroHelper.AdicionaCampo(x => x.CPF).ComPrioridade(PrioridadeFiltro.Normal)
				.ComDescricao("CPF: ")
				.ComControl("emp_cpf").MaskedTextBox("###.###.###/##", true);
			this.filtroHelper.AdicionaCampo(x => x.IdFuncionario).ComDescricao("Empregado: ")
				.ComControl("emp_func").F4TextBoxSelecaoMultipla<FuncionarioSimplificado, FuncionarioTextBoxSelecaoMultipla>(x => x.Id);
		}

		private static IEnumerable<AdmissaoPreliminar> OnFiltrarCodigo(object sender, OnFiltrarCustomEventArgs<AdmissaoPreliminar> args)
		{
			// Only decimal values are kept; the first is the lower bound and the last the upper
			// bound.
			var codigos = args.CampoFiltro.Valores.OfType<decimal>();

			// An upper bound of 0 means no limit and becomes the uint maximum. For example, values
			// 5 and 0 keep codes from 5 up to 4294967295.
			return args.ListaFiltrada.Where(admissao =>
				 admissao.Codigo.IsBetween((IComparable)codigos.First(), codigos.Last() == decimal.Zero ? NumericHelper.GetMaxValue(typeof(uint)) : codigos.Last()));
		}

		public override bool PossuiPermissao()
		{
			var permAdmissao = RadarInstance.EmpresaAtual.UsuarioRH.GetPermissao(TipoPermissaoRH.Funcionario);
			// Requires a Funcionario RH permission that allows opening the employee movement
			// screen, plus empresarial RH access to preliminary admissions. A null permission
			// short-circuits to false before the cast.
			return
				permAdmissao != null
				&& ((PermissaoFuncionario)permAdmissao).PodeAbrirTelaFuncionarioMovimento()
				&& RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.EmpresarialRH, TipoPermissaoEmpresarialRH.AdmissaoPreliminar));
		}

		public override WKGrid WKGrid { get { return this.wkGrid; } }

		#region Atualizar Configuracao da Lista

		/// <summary>
		/// Trata evento Select do Menu Item Exibir.
		/// </summary>
		/// <param name="sender">Item de menu.</param>
		/// <param name="e">Objeto descendente de EventArgs com informaçes do evento.</param>
		private void ExibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
		{
			// The submenu is cleared and refilled by the grid each time it is selected, and the
			// new items are then bound to the command list. The designer's empty placeholder child
			// keeps the item a submenu until this first runs.
			this.exibirConfigurarListaMenuItem.MenuItems.Clear();
			this.wkGrid.AdicionaMenuConfiguracao(this.exibirConfigurarListaMenuItem);
			this.radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
		}

		#endregion

		private void MainForm_Load(object sender, EventArgs e)
		{
			var guid = ParametroSelecionarRegistro;
			if (!string.IsNullOrEmpty(guid))
			{
				// The parameter is split on '|' and its second part is read as the record id; for
				// example "x|42" opens record 42 for editing.
				var id = Conversao.ParaUint(guid.Split('|')[1]);
				var reg = Editor.AdmissaoPreliminarBiz.Le(id);
				if (reg != null)
				{
					Editor.EditaRegistros(reg,false);
				}
			}
		}

		/// <summary>
		/// True only when a company is open, a record exists, the editor is not in inclusion and
		/// the record is not excluded.
		/// </summary>
		private bool DeveGerarPendencia(AdmissaoPreliminar admissaoPreliminar)
		{
			if (RadarInstance.TemEmpresaAberta)
			{
				if (admissaoPreliminar == null)
					return false;

				if (Editor.EmInclusao)
					return false;

				if (admissaoPreliminar.Excluido)
					return false;

				return true;
			}

			return false;
		}

		private void gerarPendenciaeSocialCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
		{
			// The enabled state depends only on the first selected record.
			var admissaoPreliminar = this.Editor.Selecionados[0].Editado as AdmissaoPreliminar;
			e.Enabled = this.DeveGerarPendencia(admissaoPreliminar);
		}

		private void gerarPendenciaeSocialCommand_CommandExecute(object sender, EventArgs e)
		{
			var admissaoPreliminar = this.Editor.Selecionados[0].Editado as AdmissaoPreliminar;

			if (admissaoPreliminar == null)
				return;

			// Asks for confirmation before generating.
			var resposta = this.MessageBox("Deseja efetuar a geração de pendência(s) eSocial para a admissão preliminar selecionada?", "Confirmação de geração", MessageBoxIcon.Question, MessageBoxButtons.YesNo);
			if (resposta == DialogResult.Yes)
			{
				try
				{
					this.Cursor = Cursors.WaitCursor;
					this.Editor.AdmissaoPreliminarBiz.GravaRegistroseSocial(admissaoPreliminar, WK.Radar.eSocial.TipoOperacaoEvento.Exclusao);
				}
				finally
				{
					// Runs in finally, so the form returns to a new record even if generation
					// throws.
					Editor.OnInclusao();
					this.Cursor = Cursors.Default;
				}
			}
		}

		private void categoriaCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
		{
			// Category 0 means none entered. Any other code must also pass
			// AdmissaoPreliminar.EhCategoriaValida.
			if (this.categoriaTextBox.CodigoCategoria == 0)
			{
				e.IsValid = false;
				e.ErrorMessage = "Campo \"categoria\" deve ser informado.";
				return;
			}
			else if (!AdmissaoPreliminar.EhCategoriaValida(this.categoriaTextBox.CodigoCategoria))
			{
				e.IsValid = false;
				e.ErrorMessage = "Este cadastro não deve ser utilizado para a categoria informada.";
			}


		}


		public override void VisualizaEventoseSocial()
		{
			var admissaoPreliminar = this.Editor.Selecionados[0].Editado as AdmissaoPreliminar;

			// Only saved records (Id > 0) have events to show; the list combines the admission's
			// eSocial code and the linked employee's code.
			if (admissaoPreliminar != null && admissaoPreliminar.Id > 0)
			{
				using (var eventosESocialForm = new EventoseSocialForm(string.Format("{0} - {1}", admissaoPreliminar.Codigo, admissaoPreliminar.Nome)))
				{
					eventosESocialForm.MostrarEventos(AdmissaoPreliminar.GetCodigoeSocial(admissaoPreliminar.Id), Funcionario.GetCodigoeSocial(admissaoPreliminar.IdFuncionario), null);
					eventosESocialForm.ShowDialog();
				}
			}
		}

		private void visualizarQualificacaoCadastralCommand_CommandExecute(object sender, EventArgs e)
		{
			var admissaoPreliminar = this.Editor.Selecionados[0].Editado as AdmissaoPreliminar;

			if (admissaoPreliminar != null)
			{
				using (var frmQualificacao = new QualificacaoCadastralForm(TipoQualificacaoIndividual.AdmissaoPreliminar, admissaoPreliminar.Id))
				{
					frmQualificacao.PreencheCampos(admissaoPreliminar.Nome, admissaoPreliminar.DataNascimento, admissaoPreliminar.CPF, string.Empty);
					frmQualificacao.ShowDialog(this);

					// Refreshes after the dialog closes whatever happened in it, so the grid's
					// Qualificação column shows the current status.
					RadarWinApp.Current.Atualiza();
				}
			}
		}

		private void visualizarQualificacaoCadastralCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
		{
			// Uses the same enable rule as pendência generation.
			this.gerarPendenciaeSocialCommand_CommandUpdate(sender, e);
		}

		private void diasCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
		{
			// Values up to 730 pass and 731 fails. The check only adds an error; it never sets
			// IsValid to true.
			if (WK.Conversao.ParaUint(this.diasContratoTextBox.Text) > 730)
			{
				e.ErrorMessage = "Campo \"Dias\" deve ser menor que 730.";
				e.IsValid = false;
			}

		}

		private void AtualizaCampoCodigoESocial()
		{
			// Passes the current vínculo and SEFIP category to the eSocial box before it decides
			// anything.
			this.categoriaESocialTextBox.CodigoVinculo = this.vinculoTextBox.CodigoVinculo;
			this.categoriaESocialTextBox.CategoriaSEFIP = this.categoriaTextBox.CodigoCategoria;

			// While a stored record is being shown, its saved eSocial category is left untouched.
			if (this.Editor.EstaMostrandoRegistro)
				return;

			// When exactly one eSocial category fits (CategoriaUnica is not Nenhum), it is
			// selected automatically.
			if (this.categoriaESocialTextBox.CategoriaUnica != TipoCategoriaeSocial.Nenhum)
			{
				this.categoriaESocialTextBox.CategoriaeSocial = this.categoriaESocialTextBox.CategoriaUnica;
			}
		}

		private void categoriaTextBox_Leave(object sender, EventArgs e)
		{
			this.AtualizaCampoCodigoESocial();
		}

		private void vinculoTextBox_Leave(object sender, EventArgs e)
		{
			this.AtualizaCampoCodigoESocial();
		}

		private void tipoContratoComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The checkbox is enabled only for temporary contracts, and it is unchecked and the
			// dias and término fields re-enabled on every change before the special cases below.
			this.vinculadoFatoCheckBox.Enabled = this.tipoContratoComboBox.TipoContratoSelecionado == TipoContrato.Temporario;
			this.vinculadoFatoCheckBox.Checked = false;
			this.diasContratoTextBox.Enabled = true;
			this.terminoContratoTextBox.Enabled = true;

			if (this.tipoContratoComboBox.TipoContratoSelecionado == TipoContrato.SucessaoEmpregador)
			{
				this.vinculadoFatoCheckBox.Checked = true;
				this.vinculadoFatoCheckBox.Enabled = false;
				return;
			}
			else if (this.tipoContratoComboBox.TipoContratoSelecionado == TipoContrato.IndeterminadoSempreEmpregador)
			{
				// For an indeterminate contract, dias becomes 0 and término becomes
				// DateTime.MinValue (no date), and both fields are locked.
				this.diasContratoTextBox.Text = "0";
				this.diasContratoTextBox.Enabled = false;

				this.terminoContratoTextBox.Data = DateTime.MinValue;
				this.terminoContratoTextBox.Enabled = false;
			}

			if (!vinculadoFatoCheckBox.Enabled)
				this.vinculadoFatoCheckBox.Checked = false;

		}

		private void filialTextBox_TextChanged(object sender, EventArgs e)
		{
			// The box starts enabled and stays so when the text converts to 0.
			this.filialTextBox.Enabled = true;

			var idFilial = Conversao.ParaUshort(this.filialTextBox.Text);
			if (idFilial != 0)
			{
				var filial = this.filialTextBox.FilialBiz.Existe(idFilial);
				if (this.filialTextBox.SomenteMatriz)
				{
					// With SomenteMatriz set, the box stays enabled only if the filial exists and
					// is the matriz.
					this.filialTextBox.Enabled = filial != null ? filial.Matriz : false;
				}
				else
				{
					// Without SomenteMatriz, which is the designer setting, typing an existing
					// filial id such as 3 disables the box, and an unknown id leaves it enabled.
					this.filialTextBox.Enabled = filial == null;
				}
			}
		}

		private void filialCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
		{
			if (StringHelper.IsEmpty(this.filialTextBox.Text))
			{
				e.ErrorMessage = "Campo \"Filial\" deve ser informado.";
				e.IsValid = false;
			}
		}

		private void empregadoCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
		{
			var admissao = (AdmissaoPreliminar)Editor.Selecionados[0].Editado;
			// Enabled only for a saved admission (Id != 0) that has no linked employee yet, while
			// a company is open. The direct cast throws if the selection is not an
			// AdmissaoPreliminar.
			e.Enabled = RadarInstance.TemEmpresaAberta && admissao.Id != 0 && admissao.IdFuncionario == 0;
		}

		private void empregadoCommand_CommandExecute(object sender, EventArgs e)
		{
			var admissao = (AdmissaoPreliminar)Editor.Selecionados[0].Editado;
			// Launches the RH program DFFunc.exe with "T" and the admission id as parameters.
			RadarWinApp.ExecutaProgramaRadar(Modulo.RH, "DFFunc.exe", GetParametros("T", string.Format("{0}", admissao.Id)));
		}
	}
}
