/*
 * Drives the CAT register screen: the employee and date trees and the filter pick which CATs the
 * editor loads into the grid, and the editor pushes the selected record into the controls and
 * pulls it back when OK is pressed. The editor raises MostraRegistros to fill the panel and
 * RecuperaRegistros to copy the panel back into the edited CAT. The OK flow is validate, Recupera,
 * optional confirmation, Grava, then OnInclusao to return to a blank new record. When a company is
 * opened, the date tree gets its period and the eSocial fields are shown or hidden. The form also
 * answers the document-integration interfaces with the selected CAT's process, fields, key and
 * session data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Configurations;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Filtro.Campos;
using WK.Windows.Filtro.Enums;
using WK.Windows.Filtro.Objetos;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;
using ZALBETIAConxNet;

namespace DFCAT
{
	/// <summary>
	/// Form de cadastro de CATs
	/// </summary>
	public sealed partial class MainForm : CATMainForm, IGDIntegracaoNet, IBaseIntegracaoNet
	{
		public MainForm()
		    {
		        // Hands this form, which implements IGDIntegracaoNet, to CGDIntegracaoNet before
		        // the editor or controls are created.
		        CGDIntegracaoNet.SetInterfaceForm(this);
			
			    // The editor must exist before WKInitializeForm runs, because that method wires
			    // its events and calls Editor.OnInclusao. The Editor property is base.Editor cast
			    // to CATRegistroEditor, so it would be null otherwise.
			    base.Editor = new CATRegistroEditor();
			    CheckForIllegalCrossThreadCalls = false;
			    this.InitializeComponent();
			    this.WKInitializeForm();

			    // The employee caption is taken from Funcionario.DescricaoTela at run time with
			    // its first letter raised, replacing the designer text "Empregado:"; the tab and
			    // tree root get the same treatment.
			    empregadoLabel.Text = WK.StringHelper.FirstCharToUpper(Funcionario.DescricaoTela);
			    empregadoLabel.Text += ":";
			    funcionarioTabPage.Text = WK.StringHelper.FirstCharToUpper(Funcionario.DescricaoTela);
			    funcionarioTreeView.RootName = WK.StringHelper.FirstCharToUpper(Funcionario.DescricaoTelaPlural);
                // The employee and Excluído columns have no MappingName, so their text comes only
                // from wkGrid_LoadCellStyle; forcing that event keeps them filled.
                WKGrid.GridControl.ForcarLoadCellStyle = true;
		}

		/// <summary>
		/// Verifica se o usuario atual possui permissão de acesso a janela
		/// </summary>
		/// <returns></returns>
		public override bool PossuiPermissao()
		{
			// Window access is granted if the user may include records, or if the user holds the
			// ManDocDigitalizados permission of the Seguranca module in the current company.
			return this.PodeIncluirRegistros() || RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(WK.Radar.Modulo.Seguranca, TipoPermissaoEmpresarialRH.ManDocDigitalizados));
		}

		/// <summary>
		/// Verifica se o Usuario pode incluir registros
		/// </summary>
		/// <returns></returns>
		public override bool PodeIncluirRegistros()
		{
			return RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(WK.Radar.Modulo.Seguranca, TipoPermissaoEmpresarialRH.IncManDocDigitalizados));
		}

		/// <summary>
		/// Evento de saida do Formulario
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void OnSair(object sender, System.EventArgs e)
		{
		    Application.Exit();
		}

		/// <summary>
		/// Evento para recuperar registros do formulario
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void OnRecuperaRegistros(object sender, RegistroEventArgs e)
		{
            // Only the first record is read, from its Editado copy; anything that is not a CAT
            // leaves it untouched.
            CAT cat = e.Registros[0].Editado as CAT;
            if (cat == null)
            {
                return;
            }

            // The binder fills the bound fields first. The employee text box is bound one way from
            // the source with no property, so its id is copied into the CAT explicitly. The CAT
            // control then fills the remaining fields.
            formDataBinder.Recupera(cat);
            cat.IdFuncionario = funcionarioTextBox.IdFuncionario;
            catUserControl.Recupera(cat);
		}

		/// <summary>
		/// Evento para mostrar os registros do formulario
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
            // All records go to the bound controls, but only the original (Inicial) value of the
            // first record drives the employee box and the CAT control.
            formDataBinder.Mostra(e.Registros);
            CAT cat = e.Registros[0].Inicial as CAT;
            if (cat == null)
            {
                return;
            }

            funcionarioTextBox.IdFuncionario = cat.IdFuncionario;
            // In inclusion with no employee chosen, the employee box is enabled and the CAT
            // control is disabled until funcionarioTextBox_RegistroChanged sees a selection. When
            // editing, the employee box is locked once its employee resolves.
            funcionarioTextBox.Enabled = Editor.EmInclusao || funcionarioTextBox.FuncionarioSelecionado==null;
            this.catUserControl.Enabled = !Editor.EmInclusao || funcionarioTextBox.FuncionarioSelecionado != null;
            this.catUserControl.SetaCAT(this.funcionarioTextBox.FuncionarioSelecionado, cat);
            // A new record clears the grid selection, the CAT control and the eSocial code, and
            // puts the caret on the employee field.
            if (Editor.EmInclusao)
            {
                wkGrid.Selections.Clear();
                this.catUserControl.OnInclusao();
		        this.codigoeSocialTextBox.Clear();
                SetFocusIn(funcionarioTextBox);
            }
            else
            {
                // Existing records show the eSocial code that the CAT computes for itself.
                codigoeSocialTextBox.Text = cat.CodigoeSocial();
            }
		}
		
		private void okButton_Click(object sender, System.EventArgs e)
		{
            // Both validators must pass: formValidator holds the required-employee check, and
            // catUserControl checks its own fields.
            if (formValidator.IsValid && catUserControl.IsValid)
            {
                Cursor = Cursors.WaitCursor;
                try
                {

                    // Recupera leads to OnRecuperaRegistros, which copies the panel into the
                    // selected record's Editado CAT read next.
                    Editor.Recupera();
                    CAT catr = (CAT)Editor.Selecionados[0].Editado;


                    CAT catn = (CAT)this.Editor.Selecionados[0].Inicial;
                    // An accident without leave whose last day worked is still DateTime.MinValue
                    // asks for confirmation. Answering No puts the focus on that field and returns
                    // without saving; the finally block still reloads the grid and restores the
                    // cursor.
                    if (catr.TipoAcidente == TipoAcidente.SemAfastamento && catr.UltimoDiaTrabalhado == DateTime.MinValue)
                    {
                        if (MessageBox("Informação referente ao último dia trabalhado não foi informada, deseja prosseguir?", MessageBoxIcon.Question, MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            this.catUserControl.SetaFocoUltimoDiaTrabalhado();
                            return;
                        }
                    }
                    // After a successful save, the form goes back to a blank new record.
                    Editor.Grava();
                    Editor.OnInclusao();
                }
                catch (WKConsistenciaException ex)
                {
                    // Only consistency errors are shown to the user; any other exception
                    // propagates after the finally block runs.
                    MessageBox(ex.Message);
                }
                finally
                {
                    wkGrid.Reload();
                    Cursor = Cursors.Arrow;
                }
            }
		}

		/// <summary>
        /// Atualiza os itens da lista de seleção
        /// </summary>
        private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
        {
            // The submenu is rebuilt on every open: it is emptied, the grid adds its
            // column-configuration items, and the command list binds commands to them.
            this.exibirConfigurarListaMenuItem.MenuItems.Clear();
            wkGrid.AdicionaMenuConfiguracao(this.exibirConfigurarListaMenuItem);

            radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
        }

        private void OnInicializouEmpresa(object sender, WK.Radar.EmpresaEventArgs e)
        {
            // A zero start date for viewing stops company initialisation with an error, before the
            // tree is given a period.
            if (Editor.InicioVisualizacao.DataInicial == DateTime.MinValue)
            {
                throw new WKException("O campo 'Visualizar movimentos a partir de:', em " +
                                      "Propriedades Gerais do Radar Folha, não pode conter valor zerado");
            }

            // The date tree is limited to the editor's viewing window and then receives the
            // company's periods.
            dataTreeView.SetPeriodo(Editor.InicioVisualizacao, Editor.TerminoVisualizacao);
            SetFocusIn(dataTreeView);
            PeriodosEmpresarial periodos = Editor.FilialBiz.GetPeriodosEmpresarial();
            dataTreeView.PeriodosEmpresarial = periodos;

		    // The eSocial code label and box are visible only when the company has the eSocial
		    // module.
		    var possuiEsocial = Editor.CATBiz.Empresa.PossuiModulo(WK.Radar.Modulo.eSocial);
		
		    codigoeSocialLabel.Visible = possuiEsocial;
		    codigoeSocialTextBox.Visible = possuiEsocial;
            Editor.OnInclusao();
        }

		public void MostraCATSFuncionario(FuncionarioSimplificado funcionario)
		{
            // BeginUpdate/EndUpdate wrap the editor load, the filter data-source reset and the
            // reload, so the grid repaints once.
            wkGrid.GridControl.BeginUpdate();
            this.Editor.MostraCATSFuncionario(funcionario);
            this.SetDataSourceFiltro();
            wkGrid.Reload();
            wkGrid.GridControl.EndUpdate();
		}

		public void MostraCATsData(DateTime inicial, DateTime final)
		{
            wkGrid.GridControl.BeginUpdate();
            // Both dates are passed as given; the callers below build the ranges, and a single day
            // uses the same date for both ends.
            this.Editor.MostraCATsData(inicial, final);
            this.SetDataSourceFiltro();
            wkGrid.Reload();
            wkGrid.GridControl.EndUpdate();
		}

		private void wkGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
		{
			// Without an open company no styling is applied, and rows whose source is not a CAT
			// are also left alone.
			if (!RadarInstance.TemEmpresaAberta) return;
			CAT cat = e.DataSource as CAT;
            if (cat == null)
            {
                return;
            }

			// Deleted CATs show dark red text in every column, not only in Excluído.
			if (cat.Excluido)
			{
				e.Style.TextColor = System.Drawing.Color.DarkRed;
			}

			// Columns are matched by instance. The employee name is looked up by IdFuncionario for
			// each cell, and an unknown employee gives empty text.
			if (ReferenceEquals(e.Column, funcionarioGridColumn))
			{
				FuncionarioSimplificado funcionario = this.Editor.LeFuncionarioSimplificado(cat.IdFuncionario);
				e.Style.Text = (funcionario != null) ? funcionario.Nome : "";	
			}

			if (ReferenceEquals(e.Column, excluidoGridColumn))
			{
                // The Excluído cell text comes from Conversao.ParaString of the flag.
                e.Style.Text = Conversao.ParaString(cat.Excluido);
			}
		}

	    void funcionarioTreeView_SelecionouElementoRaiz(object sender, TreeViewEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Picking the root shows the whole viewing window, from InicioVisualizacao.DataInicial
            // to TerminoVisualizacao.DataFinal.
            this.MostraCATsData(Editor.InicioVisualizacao.DataInicial, Editor.TerminoVisualizacao.DataFinal);
            this.Cursor = Cursors.Default;
        }

        private void funcionarioTreeView_SelecionouFuncionario(object sender, FuncionarioTreeViewEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // A null employee loads nothing, but the cursor is still restored.
            if (e.Funcionario != null)
            {
                this.MostraCATSFuncionario(e.Funcionario);
            }
            this.Cursor = Cursors.Default;
        }

		private void dataTreeView_SelecionouElementoRaiz(object sender, TreeViewEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
            // Same whole-window range as the employee tree root.
            this.MostraCATsData(Editor.InicioVisualizacao.DataInicial, Editor.TerminoVisualizacao.DataFinal);
			this.Cursor = Cursors.Default;
		}

		private void dataTreeView_SelecionouAno(object sender, AnoSelecionadoEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			// For a year Y, the range is 1 January Y to 1 January Y+1 minus one day, which is 31
			// December Y.
			DateTime dataInicial = new DateTime(e.Ano, 1, 1);
			DateTime dataFinal = new DateTime(e.Ano, 1, 1);
			dataFinal = dataFinal.AddYears(1);
			dataFinal = dataFinal.AddDays(-1);

			// The year range is trimmed to the viewing window. If the window starts inside Y after
			// 1 January, the start moves up to it; if it ends inside Y before 31 December, the end
			// moves down to it.
			if (Editor.InicioVisualizacao.Ano == e.Ano)
			{
				if (Editor.InicioVisualizacao.DataInicial > dataInicial)
				{
					dataInicial = Editor.InicioVisualizacao.DataInicial;
				}
			}
			if (Editor.TerminoVisualizacao.Ano == e.Ano)
			{
				if (Editor.TerminoVisualizacao.DataFinal < dataFinal)
				{
					dataFinal = Editor.TerminoVisualizacao.DataFinal;
				}
			}

			this.MostraCATsData(dataInicial, dataFinal);
			this.Cursor = Cursors.Default;
		}

		private void dataTreeView_SelecionouMesAno(object sender, MesAnoSelecionadoEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			// A month runs from its first day to the first of the next month minus one day, so
			// February ends on the 28th or the 29th. Unlike the year, it is not trimmed to the
			// viewing window.
			DateTime data = new DateTime(e.MesAno.Ano, e.MesAno.Mes, 1);
			DateTime dataFinal = new DateTime(e.MesAno.Ano, e.MesAno.Mes, 1);
			dataFinal = dataFinal.AddMonths(1);
			dataFinal = dataFinal.AddDays(-1);

			this.MostraCATsData(data, dataFinal);
			this.Cursor = Cursors.Default;
		}

		private void dataTreeView_SelecionouData(object sender, DataSelecionadaEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			this.MostraCATsData(e.Data, e.Data);
			this.Cursor = Cursors.Default;
		}

		protected override void LimpaCampoControle(Control control)
		{
            // The read-only code box is skipped when fields are cleared, so its code text is kept.
            if (ReferenceEquals(control, codigoTextBox))
                return;
			base.LimpaCampoControle(control);
		}

        private void importacaoCATCommand_CommandExecute(object sender, EventArgs e)
        {
			using (var form = new WK.Radar.Windows.RadarImportacaoForm
                                  {
                                      Funcao = "CATImp",
                                      Modulo = WK.Radar.Modulo.Desenvolvimento,
                                      ImportacaoType = typeof(ImportacaoCAT),
                                      Controle = this,
                                      Text = "Importação de CATs"
                                  })
			{
                // Remote import is also switched on when the automated-test setting is true; the
                // |= never switches it off.
                form.ExecutarImportacaoRemota |= WKAppSettings.ConfiguracaoTesteAutomatizado;
				form.ShowDialog(this.FindForm());
				//Atualiza
				if (form.ImportouRegistros)
				{
					// The application is refreshed only when the dialog reports that records were
					// imported.
					RadarWinApp.Current.Atualiza();
				}
			}

		}

		private void importacaoCATCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
		{
			// Import, like export below, is enabled only while a company is open.
			e.Enabled = RadarInstance.TemEmpresaAberta;
		}

		private void exportacaoCATCommand_CommandExecute(object sender, EventArgs e)
		{
            // The export filter lists the codes of the CATs that the current filter returns, so
            // only those CATs are offered for export.
            using (var form = new RadarExportacaoForm
                                  {
                                      Funcao = "CATExp",
                                      Modulo = WK.Radar.Modulo.Desenvolvimento,
                                      ExportacaoType = typeof(ExportacaoCAT),
                                      Controle = this,
                                      Text = "Exportação de CATs",
                                      Filtro = new CATFiltro { Codigos = this.filtroHelper.FiltrarCampos().Select(x => x.Codigo).ToList() },
                                  })
			{
				form.ShowDialog(this.FindForm());
			}
		}

		private void exportacaoCATCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
		{
			e.Enabled = RadarInstance.TemEmpresaAberta;
		}

        public override void AdicionaCamposFiltro()
        {
            // Each field sets a priority, a caption, a control name and an editor. The code uses
            // the same mask as the code box, and the date is filtered as a period.
            filtroHelper.AdicionaCampo(x => x.Codigo)
                .ComPrioridade(PrioridadeFiltro.Alto)
                .ComDescricao("Código: ")
                .ComControl("cat_cod")
                .MaskedTextBox("####-######", true);

            filtroHelper.AdicionaCampo(x => (IComparable)x.IdFuncionario)
                .ComPrioridade(PrioridadeFiltro.Normal)
                .ComDescricao($"{Funcionario.DescricaoTelaUpper}: ")
                .ComControl("cat_func")
                .F4TextBoxSelecaoMultipla<FuncionarioSimplificado, FuncionarioTextBoxSelecaoMultipla>(x => x.Id);

            filtroHelper.AdicionaCampo(x => x.DataHoraAcidente)
                .ComPrioridade(PrioridadeFiltro.Normal)
                .ParaFiltragem(TipoFiltro.Periodo)
                .ComDescricao("Data: ")
                .ComControl("cat_dt")
                .DataTextBox(TipoDataTextBox.Dia);

            filtroHelper.AdicionaCampo(x => (IComparable)x.TipoCAT)
                .ComPrioridade(PrioridadeFiltro.Normal)
                .ComDescricao("Tipo: ")
                .ComControl("cat_tpcat")
                .BaseEnumComboBox<TipoCAT>(false, filtradosPelaView: true);

            filtroHelper.AdicionaCampo(x => (IComparable)x.TipoAcidente)
                .ComPrioridade(PrioridadeFiltro.Normal)
                .ComDescricao("Tipo acidente: ")
                .ComControl("cat_tpac")
                .BaseEnumComboBox<TipoAcidente>(false, filtradosPelaView: true);

		    filtroHelper.AdicionaCampo(x => (IComparable)x.CodigoAcidente)
				.ComPrioridade(PrioridadeFiltro.Normal)
				.ComDescricao("Código acidente: ")
				.ComControl("cat_cdac")
                .ItensTabelaESocialSelecaoMultipla<ItemTabelaESocial, ItensTabelaESocialTextBoxSelecaoMultipla>(x => x.Id, TipoTabelaESocial.CodigosAcidente);
            
			// The agent and body-part fields are declared on Id, but their custom handlers below
			// decide the match.
			filtroHelper.AdicionaCampo(x => (IComparable)x.Id)
				.ComPrioridade(PrioridadeFiltro.Normal)
                .ComDescricao("Agente causador: ")
				.FiltroCustom(OnFiltrarAgenteCausador)
                .ComControl("cat_ac")
                .ItensTabelaESocialSelecaoMultipla<ItemTabelaESocial, ItensTabelaESocialTextBoxSelecaoMultipla>(x => x.Id, TipoTabelaESocial.Agentes1202);
            
            filtroHelper.AdicionaCampo(x => (IComparable)x.Id)
				.ComPrioridade(PrioridadeFiltro.Normal)
                .ComDescricao("Parte atingida: ")
				.FiltroCustom(OnFiltrarParteAtingida)
                .ComControl("cat_pa")
                .ItensTabelaESocialSelecaoMultipla<ItemTabelaESocial, ItensTabelaESocialTextBoxSelecaoMultipla>(x => x.Id, TipoTabelaESocial.Partes1206);
			
            filtroHelper.AdicionaCampo(x => (IComparable)x.IdCID)
                .ComPrioridade(PrioridadeFiltro.Normal)
                .ComDescricao("CID: ")
                .ComControl("cat_cid")
                .ItensTabelaESocialSelecaoMultipla<ItemTabelaESocial, ItensTabelaESocialTextBoxSelecaoMultipla>(x => x.Id, TipoTabelaESocial.Cids);
        }

        /// <summary>
        /// CATs with no causing agent are dropped. The rest are kept when
        /// CollectionHelper.ContemGeneric accepts their agent list against the ids of the chosen
        /// eSocial items.
        /// </summary>
        private static IEnumerable<CAT> OnFiltrarAgenteCausador(object sender, OnFiltrarCustomEventArgs<CAT> args)
        {
            IEnumerable<int> ids = args.CampoFiltro.Valores.OfType<ItemTabelaESocial>().Select(x => x.Id);
            return args.ListaFiltrada.Where(cat => cat.AgenteCausador.Any() && CollectionHelper.ContemGeneric(ids, cat.AgenteCausador));
        }

        private static IEnumerable<CAT> OnFiltrarParteAtingida(object sender, OnFiltrarCustomEventArgs<CAT> args)
        {
            IEnumerable<int> ids = args.CampoFiltro.Valores.OfType<ItemTabelaESocial>().Select(x => x.Id);
            // Same rule as the agent filter, applied to the codes of the CAT's affected body
            // parts.
            return args.ListaFiltrada.Where(cat => cat.GetPartesAtingidas().Any() && CollectionHelper.ContemGeneric(ids, cat.GetPartesAtingidas().Select(x => x.Codigo)));
        }


        public override WK.Windows.Forms.WKGrid WKGrid
		{
			get { return this.wkGrid; }
		}

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The selection parameter is split on '|', and the second piece is parsed as the CAT
            // key. A parsed key whose CAT is found is opened in the editor; otherwise nothing
            // happens.
            string selecao = ParametroSelecionarRegistro;

            ChaveComposta chaveCat;
            if (! string.IsNullOrEmpty(selecao) && ChaveComposta.TryParse(selecao.Split('|')[1], out chaveCat))
            {
                CAT cat = Editor.CATBiz.Le(chaveCat);
                if (cat != null)
                {
                    Editor.EditaRegistros(new object[] { cat });
                }
            }
        }

		private bool DeveGerarPendencia(CAT cat)
		{
            // A pendency can be generated only with an open company and a selected CAT that is
            // neither new nor deleted.
            if (!RadarInstance.TemEmpresaAberta) return false;
			if (cat == null) return false;
            if (Editor.EmInclusao) return false;
            if (cat.Excluido) return false;

		    return true;
		}

		private void gerarPendenciaeSocialCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
		{
			// The command's enabled state follows the first selected record each time it is
			// updated.
			var cat = Editor.Selecionados[0].Editado as CAT;
			e.Enabled = DeveGerarPendencia(cat);
		}

		private void gerarPendenciaeSocialCommand_CommandExecute(object sender, EventArgs e)
		{
			var cat = Editor.Selecionados[0].Editado as CAT;
			if (cat == null)
				return;

			// The record is written only after Yes. The finally block resets the editor to
			// inclusion even if GravaRegistroeSocial throws, and the exception still propagates.
			if (MessageBox("Deseja efetuar a geração de pendência(s) eSocial para a CAT selecionada?", "Confirmação de geração", MessageBoxIcon.Question, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
                try
                {
                    Cursor = Cursors.WaitCursor;
                    Editor.CATBiz.GravaRegistroeSocial(cat);
				}
                finally
                {
                    Editor.OnInclusao();
		            Cursor = Cursors.Default;
                }
			}
		}

        public override void VisualizaEventoseSocial()
        {
            var cat = Editor.Selecionados[0].Editado as CAT;
            // A null CAT, or one whose Id is not above zero, opens nothing.
            if (cat?.Id > 0)
            {
                var funcionario = Editor.FuncionarioBiz.Le(cat.IdFuncionario);
                using (var eventosForm = new EventoseSocialForm($"{funcionario.Codigo} - {funcionario.Nome}"))
                {
                    // The events are looked up by the eSocial codes derived from the CAT id and
                    // the employee id, plus the CAT code.
                    eventosForm.MostrarEventos(CAT.GetCodigoeSocial(cat.Id), Funcionario.GetCodigoeSocial(cat.IdFuncionario), cat.Codigo);
                    eventosForm.ShowDialog();
                }
            }
        }

		private void funcionarioTextBox_RegistroChanged(object sender, EventArgs e)
		{
            // The CAT control is enabled when editing or once an employee is chosen.
            this.catUserControl.Enabled = !Editor.EmInclusao || funcionarioTextBox.FuncionarioSelecionado != null;
            // While the editor is displaying a record, nothing more is done, so the shown CAT is
            // not replaced.
            if (Editor.EstaMostrandoRegistro)
		        return;
            if (Editor.EmInclusao)
            {
                // In inclusion, a blank CAT is set for the newly chosen employee; if the control
                // ends up disabled, its fields are cleared.
                this.catUserControl.SetaCAT(this.funcionarioTextBox.FuncionarioSelecionado, new CAT());
            }
            if (!this.catUserControl.Enabled)
            {
                this.catUserControl.LimpaCampos();
            }
		}

        public EGDProcessoNet GetProcesso()
        {
            return EGDProcessoNet.CAT;
        }

        public void GetCamposDoc(ref GDDocNet docNet)
        {
		    // Without a selected CAT or its employee, docNet is left unchanged. Otherwise it
		    // receives the employee code, name and CPF, the CAT number and date, and the
		    // employee's branch.
		    var cat = Editor.Selecionados[0]?.Editado as CAT;
			if (cat == null) return;
            var funcionario = Editor.FuncionarioBiz.Le(cat.IdFuncionario);
            if (funcionario == null) return;

		    docNet.GDAddCampoDocNet(EGDCampoNet.CodigoEmpregado, funcionario.Codigo.ToString());
		    docNet.GDAddCampoDocNet(EGDCampoNet.NomeEmpregado, funcionario.Nome);
		    docNet.GDAddCampoDocNet(EGDCampoNet.CPFEmpregado, funcionario.CPFFormatado.ToString());
		    docNet.GDAddCampoDocNet(EGDCampoNet.NumeroCat, cat.NumeroCAT);
		    docNet.GDAddCampoDocNet(EGDCampoNet.DataCAT, cat.DataHoraAcidente);
		    docNet.SetFilial(funcionario.IdFilial);
		    // The document type is the description of the CAT's generating situation in the
		    // eSocial table, and it is added only if that item is found.
		    var itemTabela = CadastroBiz.Le(cat.SituacaoGeradora, TipoTabelaESocial.SituacoesGeradoras);
		    if (itemTabela != null)
                docNet.GDAddCampoDocNet(EGDCampoNet.TipoDocumento, itemTabela.Descricao);
        }

        public string GetEmpresa()
        {
            // With no open company this returns an empty string, and the user and session getters
            // below return 0.
            return RadarInstance.EmpresaAtual?.Empresa ?? "";
        }

        public uint GetUsuario()
        {
		    return RadarInstance.EmpresaAtual?.Usuario.Codigo ?? 0;
        }

        public int GetNumeroSessao()
        {
            return RadarInstance.EmpresaAtual?.NumeroSessao ?? 0;
        }

        public ChaveComposta GetChave()
        {
		    // This is the key of the selected CAT, or ChaveComposta.MinValue when none is
		    // selected.
		    return (this.Editor.Selecionados[0]?.Editado as CAT)?.Codigo ?? ChaveComposta.MinValue;
        }

        /// <summary>
        /// The explicit IBaseIntegracaoNet member forwards to the public GetNumeroSessao, so both
        /// interfaces get the same session number.
        /// </summary>
        int IBaseIntegracaoNet.GetNumeroSessao()
        {
            return this.GetNumeroSessao();
        }
    }
}
