/*
 * Shows FGTS guide records in a grid, filtered by the year, month, day or matrix picked in the
 * left-hand trees, and edits the selected guide or guides in the panel below. The
 * GRFGTSRegistroEditor drives the flow: MostraRegistros loads records through CarregaRegistros,
 * OnMostraRegistros copies the shown records into the controls and then sets which controls are
 * usable, and OnRecuperaRegistros copies the controls back into the record before Grava or a send.
 * SetTipoVisualizacao switches the panel between the solicitation and emission layouts, which
 * reuse the same rows. Biz objects and id-keyed caches are created lazily, and grid cell rendering
 * reads names through them. Periodos must be assigned before PreencheTree or MostraRegistros runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using WK;
using WK.Helpers;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Folha;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.eSocial.Registros;
using WK.Radar.Folha.Objetos;
using WK.Extensions;
using WK.Radar.Objetos;
using WK.Radar.eSocial;
using WK.Radar.Folha.eSocial.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;
using WK.Radar.Folha.Windows;
using WK.Radar.Folha.eSocial.Helpers;

namespace FPGRFGTS
{
	public partial class GRFGTSUserControl : UserControl
	{
		/// <summary>
		/// Each Biz object is created by its property below on first use, bound to
		/// RadarInstance.EmpresaAtual, and is disposed in Dispose only if it was created.
		/// </summary>
		private FilialBiz filialBiz;
		private ResponsavelBiz responsavelBiz;
		private FuncionarioBiz funcionarioBiz;
		private WK.Radar.eSocial.Biz.RegistroeSocialBiz registroseSocialBiz;
		/// <summary>
		/// Id-keyed caches filled on demand while rendering cells and descriptions; Reload and
		/// Dispose set them to null, and the properties then recreate them empty.
		/// </summary>
		private Dictionary<ushort, Filial> filiais;
		private Dictionary<ushort, Responsavel> responsaveis;
		private Dictionary<uint, FuncionarioSimplificado> funcionarios;
		private DescricaoRegistroeSocialHelper descricaoRegistroeSocialHelper;

		/// <summary>
		/// InitializeComponent must run first and Editor must be assigned before WKInitializeForm,
		/// which hands the editor to guiasGrid and subscribes to it. The editor starts with
		/// GRFGTSSolicitacao as its record type until SetTipoVisualizacao changes it.
		/// </summary>
		public GRFGTSUserControl()
		{
			InitializeComponent();
			Editor = new GRFGTSRegistroEditor();
			Editor.RegistroType = typeof(GRFGTSSolicitacao);
			WKInitializeForm();
			// Several columns have a null MappingName, so their text comes only from
			// grfgtsGrid_LoadCellStyle.
			this.guiasGrid.GridControl.ForcarLoadCellStyle = true;

			// Limits the event selector to the S2299 and S2399 record types.
			eventoeSocialTextBox.TiposRegistro = new List<TipoRegistroeSocial>() { TipoRegistroeSocial.S2299, TipoRegistroeSocial.S2399 };
		}

		public GRFGTSRegistroEditor Editor { get; set; }
		/// <summary>
		/// Chosen by SetTipoVisualizacao and read by the enabling rules, AjustaColunas,
		/// OnMostraRegistros and the load filter.
		/// </summary>
		public TipoGuiaFGTS Visualizacao { get; set; }
		/// <summary>
		/// Read when RegistroseSocialBiz is first created; SetAmbienteeSocial also pushes changes
		/// into an already created biz.
		/// </summary>
		protected TipoIdentificacaoAmbiente Ambiente { get; set; }
		protected decimal VersaoeSocial { get; set; }

		/// <summary>
		/// In multi-selection this is a blank instance of the view's subtype rather than one of the
		/// selected records. The two casts below return null when the current record is the other
		/// subtype.
		/// </summary>
		protected GRFGTS GRFGTSAtual { get; set; }
		protected GRFGTSEmissao GRFGTSEmissao { get { return GRFGTSAtual as GRFGTSEmissao; } }
		protected GRFGTSSolicitacao GRFGTSSolicitacao { get { return GRFGTSAtual as GRFGTSSolicitacao; } }

		protected FilialBiz FilialBiz { get { return filialBiz ?? (filialBiz = new FilialBiz(RadarInstance.EmpresaAtual)); } }
		protected ResponsavelBiz ResponsavelBiz { get { return responsavelBiz ?? (responsavelBiz = new ResponsavelBiz(RadarInstance.EmpresaAtual)); } }
		protected FuncionarioBiz FuncionarioBiz { get { return funcionarioBiz ?? (funcionarioBiz = new FuncionarioBiz(RadarInstance.EmpresaAtual)); } }
		protected WK.Radar.eSocial.Biz.RegistroeSocialBiz RegistroseSocialBiz { get { return registroseSocialBiz ?? (registroseSocialBiz = new WK.Radar.eSocial.Biz.RegistroeSocialBiz(RadarInstance.EmpresaAtual, Ambiente)); } }

		protected Dictionary<ushort, Filial> Filiais { get { return filiais ?? (filiais = new Dictionary<ushort, Filial>()); } }
		protected Dictionary<ushort, Responsavel> Responsaveis { get { return responsaveis ?? (responsaveis = new Dictionary<ushort, Responsavel>()); } }
		protected Dictionary<uint, FuncionarioSimplificado> Funcionarios { get { return funcionarios ?? (funcionarios = new Dictionary<uint, FuncionarioSimplificado>()); } }

		/// <summary>
		/// Multi-selection is signalled only by Selecionados being non-null, which
		/// OnMostraRegistros decides.
		/// </summary>
		protected bool ModoSelecaoMultipla { get { return Selecionados != null; } }
		protected List<GRFGTS> Selecionados { get; set; }

		/// <summary>
		/// PreencheTree and MostraRegistros both dereference this, so it must be set before either
		/// runs.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PeriodoMovimentacaoBloqueio Periodos { get; set; }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected DescricaoRegistroeSocialHelper DescricaoRegistroeSocialHelper { get { return descricaoRegistroeSocialHelper ?? (descricaoRegistroeSocialHelper = new DescricaoRegistroeSocialHelper(RadarInstance.EmpresaAtual)); } }

		/// <summary>
		/// A null returned by LeSimplificado is cached as well, so that id is not read again until
		/// Reload clears the cache.
		/// </summary>
		protected FuncionarioSimplificado GetFuncionario(uint idFuncionario)
		{
			if (!Funcionarios.ContainsKey(idFuncionario))
			{
				Funcionarios[idFuncionario] = FuncionarioBiz.LeSimplificado(idFuncionario);
			}
			return Funcionarios[idFuncionario];
		}

		/// <summary>
		/// Editor events are unhooked first so the editor stops calling into this control once it
		/// is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Editor.MostraRegistros -= OnMostraRegistros;
				this.Editor.RecuperaRegistros -= OnRecuperaRegistros;

				components?.Dispose();

				filialBiz?.Dispose();
				responsavelBiz?.Dispose();
				funcionarioBiz?.Dispose();
				registroseSocialBiz?.Dispose();
				descricaoRegistroeSocialHelper?.Dispose();

				filiais = null;
				responsaveis = null;
				funcionarios = null;

				components?.Dispose();

			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// A RegistroseSocialBiz that does not exist yet picks up the environment from Ambiente
		/// when it is created.
		/// </summary>
		public void SetAmbienteeSocial(TipoIdentificacaoAmbiente ambiente)
		{
			this.Ambiente = ambiente;
			this.Editor.SetAmbiente(ambiente);
			this.registroseSocialBiz?.SetAmbienteeSocial(ambiente);
			this.eventoeSocialTextBox.SetAmbienteeSocial(ambiente);
		}

		public void SetVersaoeSocial(decimal versaoeSocial)
		{
			this.VersaoeSocial = versaoeSocial;
		}

		/// <summary>
		/// Puts the editor into inclusion mode once the grid and both handlers are wired.
		/// </summary>
		private void WKInitializeForm()
		{
			this.guiasGrid.Editor = this.Editor;
			this.Editor.MostraRegistros += OnMostraRegistros;
			this.Editor.RecuperaRegistros += OnRecuperaRegistros;
			this.Editor.OnInclusao();
		}

		/// <summary>
		/// The next access to each cache creates an empty dictionary, so names are read again from
		/// the biz objects.
		/// </summary>
		internal void Reload()
		{
			filiais = null;
			responsaveis = null;
			funcionarios = null;
		}

		/// <summary>
		/// Only the first selected record receives the values. The binder copies the bound
		/// properties, and the multi-value selections, which have no binding, are then set by hand.
		/// </summary>
		private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
		{
			GRFGTS editado = this.Editor.Selecionados[0].Editado as GRFGTS;
			this.formDataBinder.Recupera(editado);

			// Only a new record (Id 0) gets a generation time; an existing record keeps its
			// DataGeracao.
			if (editado.Id == 0)
			{
				editado.DataGeracao = DateTimeHelper.NoweSocial;
			}

			editado.SetFiliais(this.filiaisTextBox.GetIdsSelecionados<ushort>().ToArray());
			editado.SetFuncionarios(this.funcionariosTextBox.Selecionados);
			editado.SetEventos(eventoeSocialTextBox.GetIdsSelecionados<ChaveEventoeSocial>().ToArray());
		}

		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			// With several records shown, for example three guides in the emission view,
			// GRFGTSAtual becomes a new GRFGTSEmissao and Selecionados holds the three, which
			// turns on multi-selection mode.
			if (e.Registros.Count > 1)
			{
				this.GRFGTSAtual = Visualizacao == TipoGuiaFGTS.Emissao ? (GRFGTS)(new GRFGTSEmissao()) : (GRFGTS)(new GRFGTSSolicitacao());
				Selecionados = e.Registros.GetEditados().Cast<GRFGTS>().ToList();
			}
			else
			{
				this.GRFGTSAtual = (GRFGTS)(e.Registros[0].Editado);
				Selecionados = null;
			}

			this.formDataBinder.Mostra(e.Registros);

			// Only emission records carry these three types; for a solicitation the combos keep
			// the defaults that SetTipoVisualizacao gave them.
			if (GRFGTSEmissao != null)
			{
				tipoGRFGTSDocumentoComboBox.TipoSelecionado = GRFGTSEmissao.TipoEmissao;
				tipoGRFGTSFormatoComboBox.TipoSelecionado = GRFGTSEmissao.TipoFormato;
				tipoGRFGTSOrdenacaoComboBox.TipoSelecionado = GRFGTSEmissao.TipoOrdenacao;
			}

			this.codigoTextBox.Text = this.GRFGTSAtual.Codigo.ToString();

			this.filiaisTextBox.SetIdsSelecionados<ushort>(this.GRFGTSAtual.GetFiliais().ToList());
			funcionariosTextBox.Selecionados = this.GRFGTSAtual.GetFuncionarios().ToArray();
			// The event selector is given a single key, the record's Evento.
			eventoeSocialTextBox.SetSelecionado(new ChaveEventoeSocial[] { this.GRFGTSAtual.Evento });

			// Runs after the values are loaded because the rules read
			// matrizTextBox.FilialSelecionada and clear inputs the guide type does not use.
			this.HabilitaControles(this.GRFGTSAtual);
			this.AjustaColunas();

			if (Editor.EmInclusao)
			{
				matrizTextBox.Focus();
			}
		}

		/// <summary>
		/// The solicitation layout shows the filial, employee and responsible inputs, and resets
		/// the emission combos to their defaults and hides them. The emission layout relabels the
		/// same rows as "Tipo", "Formato" and "Ordenação" for the combos placed at the same
		/// positions, and clears and hides the solicitation inputs. The editor's RegistroType
		/// follows the view, so new records get the matching subtype.
		/// </summary>
		public void SetTipoVisualizacao(TipoGuiaFGTS tipo)
		{
			this.Visualizacao = tipo;
			switch (tipo)
			{
				case TipoGuiaFGTS.Solicitacao:
					filiaisLabel.Text = "Filiais:";
					funcionarioLabel.Text = Funcionario.DescricaoTelaPluralUpper ?? "";
					responsavelLabel.Text = "Responsável:";
					filiaisTextBox.Show();
					filiaisDescricaoLabel.Show();
					funcionariosDescricaoLabel.Show();
					this.responsavelTextBox.Show();
					this.responsavelDescricaoLabel.Show();
					this.tipoGRFGTSDocumentoComboBox.TipoSelecionado = default(TipoEmissaoGuiaFGTS);
					this.tipoGRFGTSDocumentoComboBox.Hide();
					this.tipoGRFGTSFormatoComboBox.TipoSelecionado = default(TipoFormatoGuiaFGTS);
					this.tipoGRFGTSFormatoComboBox.Hide();
					this.tipoGRFGTSOrdenacaoComboBox.TipoSelecionado = default(TipoOrdenacaoFGTS);
					this.tipoGRFGTSOrdenacaoComboBox.Hide();
					this.emitirButton.Visible = false;
					Editor.RegistroType = typeof(GRFGTSSolicitacao);
					break;
				case TipoGuiaFGTS.Emissao:
					filiaisLabel.Text = "Tipo:";
					funcionarioLabel.Text = "Formato:";
					responsavelLabel.Text = "Ordenação:";

					tipoGRFGTSDocumentoComboBox.Show();
					tipoGRFGTSFormatoComboBox.Show();
					tipoGRFGTSOrdenacaoComboBox.Show();

					this.filiaisTextBox.SetIdsSelecionados<ushort>(new ushort[0]);
					filiaisTextBox.Hide();
					filiaisDescricaoLabel.Hide();

					funcionariosTextBox.Selecionados = new uint[0];
					funcionariosTextBox.Hide();
					funcionariosDescricaoLabel.Hide();

					this.eventoeSocialTextBox.ItensSelecionados = null;
					this.eventoeSocialTextBox.Hide();
					this.eventoDescricaoLabel.Hide();

					this.responsavelTextBox.IdResponsavel = 0;
					this.responsavelTextBox.Hide();
					this.responsavelDescricaoLabel.Hide();

					this.emitirButton.Visible = true;
					Editor.RegistroType = typeof(GRFGTSEmissao);
					break;
				default:
					break;
			}
			// Passing Local takes the non-event branch: in the solicitation view this shows the
			// employee selector and clears any events, and in the emission view it does nothing.
			SetTipoVisualizacao(TipoGRFGTS.Local);

			AjustaColunas();
		}

		/// <summary>
		/// Acts only in the solicitation view, where it swaps the shared row between the employee
		/// selector and the event selector. Leaving the Eventos type clears the selected events.
		/// </summary>
		public void SetTipoVisualizacao(TipoGRFGTS tipo)
		{
			if (Visualizacao == TipoGuiaFGTS.Solicitacao)
			{
				if (tipo == TipoGRFGTS.Eventos)
				{
					funcionarioLabel.Text = "Eventos:";
					funcionariosTextBox.Hide();
					funcionariosDescricaoLabel.Hide();
					eventoeSocialTextBox.Show();
					eventoDescricaoLabel.Show();
				}
				else
				{
					funcionarioLabel.Text = Funcionario.DescricaoTelaPluralUpper ?? "";
					funcionariosTextBox.Show();
					funcionariosDescricaoLabel.Show();
					this.eventoeSocialTextBox.ItensSelecionados = null;
					eventoeSocialTextBox.Hide();
					eventoDescricaoLabel.Hide();
				}
			}
		}

		/// <summary>
		/// The four emission-only columns are hidden with width 0 in the solicitation view and
		/// shown at DefaultWidth otherwise. The collection index is raised by one before addressing
		/// GridControl, so documentoGridColumn, fifth in the collection (index 4), is hidden as
		/// grid column 5.
		/// </summary>
		private void AjustaColunas()
		{
			solicitacaoGridColumn.AlwaysInvisible = Visualizacao == TipoGuiaFGTS.Solicitacao;
			int index = this.Grid.Columns.GetColumnIndex(this.solicitacaoGridColumn) + 1;
			this.Grid.GridControl.SetColHidden(index, index, solicitacaoGridColumn.AlwaysInvisible);
			this.Grid.GridControl.SetColWidth(index, index, this.solicitacaoGridColumn.AlwaysInvisible ? 0 : this.solicitacaoGridColumn.DefaultWidth);

			documentoGridColumn.AlwaysInvisible = Visualizacao == TipoGuiaFGTS.Solicitacao;
			index = this.Grid.Columns.GetColumnIndex(this.documentoGridColumn) + 1;
			this.Grid.GridControl.SetColHidden(index, index, documentoGridColumn.AlwaysInvisible);
			this.Grid.GridControl.SetColWidth(index, index, this.documentoGridColumn.AlwaysInvisible ? 0 : this.documentoGridColumn.DefaultWidth);

			formatoGridColumn.AlwaysInvisible = Visualizacao == TipoGuiaFGTS.Solicitacao;
			index = this.Grid.Columns.GetColumnIndex(this.formatoGridColumn) + 1;
			this.Grid.GridControl.SetColHidden(index, index, formatoGridColumn.AlwaysInvisible);
			this.Grid.GridControl.SetColWidth(index, index, this.formatoGridColumn.AlwaysInvisible ? 0 : this.formatoGridColumn.DefaultWidth);

			ordenacaoGridColumn.AlwaysInvisible = Visualizacao == TipoGuiaFGTS.Solicitacao;
			index = this.Grid.Columns.GetColumnIndex(this.ordenacaoGridColumn) + 1;
			this.Grid.GridControl.SetColHidden(index, index, ordenacaoGridColumn.AlwaysInvisible);
			this.Grid.GridControl.SetColWidth(index, index, this.ordenacaoGridColumn.AlwaysInvisible ? 0 : this.ordenacaoGridColumn.DefaultWidth);
		}

		/// <summary>
		/// The guide type's rules are applied first, then the record's state. In the solicitation
		/// view, a guide already received by eSocial, or a multi-selection, locks the inputs.
		/// </summary>
		private void HabilitaControles(GRFGTS grfgts)
		{
			HabilitaControles(grfgts.TipoGuia);

			if (Visualizacao == TipoGuiaFGTS.Solicitacao)
			{
				matrizTextBox.Enabled = !grfgts.RecebidoPeloeSocial() && !ModoSelecaoMultipla;
				tipoGRFGTSComboBox.Enabled = Editor.EmInclusao;
				// These two use |= so they only add read-only on top of what the type rule set,
				// while filiais and período are overwritten with =.
				funcionariosTextBox.ReadOnly |= grfgts.RecebidoPeloeSocial() || ModoSelecaoMultipla;
				filiaisTextBox.ReadOnly = grfgts.RecebidoPeloeSocial() || ModoSelecaoMultipla;
				eventoeSocialTextBox.ReadOnly |= grfgts.RecebidoPeloeSocial() || ModoSelecaoMultipla;
				periodoTextBox.ReadOnly = grfgts.RecebidoPeloeSocial() || ModoSelecaoMultipla;
				responsavelTextBox.Enabled = !grfgts.RecebidoPeloeSocial() && !ModoSelecaoMultipla;
				okButton.Enabled = !ModoSelecaoMultipla;
			}
			else
			{
				matrizTextBox.Enabled = false;
				tipoGRFGTSComboBox.Enabled = false;
				responsavelTextBox.Enabled = false;
				okButton.Enabled = false;
			}
			// &= keeps the período enabled only if the type allowed it and the editor is
			// including, so an existing record's competência cannot be changed.
			periodoTextBox.Enabled &= this.Editor.EmInclusao;
			this.tipoGRFGTSDocumentoComboBox.Enabled = false;
			this.tipoGRFGTSFormatoComboBox.Enabled = false;
			this.tipoGRFGTSOrdenacaoComboBox.Enabled = false;

			// In multi-selection, Enviar needs every guide not yet received and Consultar needs
			// every guide received; a mixed selection disables both. With a single guide, sending
			// needs a saved record (Id not 0).
			if (ModoSelecaoMultipla)
			{
				this.enviarButton.Enabled = this.Selecionados != null && this.Selecionados.All(x => !x.RecebidoPeloeSocial());
				this.consultaButton.Enabled = this.Selecionados != null && this.Selecionados.All(x => x.RecebidoPeloeSocial());
			}
			else
			{
				this.enviarButton.Enabled = grfgts.Id != 0 && !grfgts.RecebidoPeloeSocial();
				this.consultaButton.Enabled = this.GRFGTSAtual.RecebidoPeloeSocial();
			}
			// For a solicitation GRFGTSEmissao is null, and the lifted comparison with null yields
			// false, so Emitir stays disabled.
			this.emitirButton.Enabled = GRFGTSEmissao?.StatusConsulta >= StatusFGTSConsulta.ProcessadoComSucesso;
		}

		/// <summary>
		/// Called when the type combo changes and from the record overload.
		/// </summary>
		private void HabilitaControles(TipoGRFGTS tipo)
		{
			if (this.Visualizacao == TipoGuiaFGTS.Solicitacao)
			{
				funcionariosTextBox.Enabled = GRFGTS.TemFuncionarios(tipo) || GRFGTS.TemFuncionario(tipo);
				filiaisTextBox.Enabled = tipo == TipoGRFGTS.CentralizacaoFolha;
				periodoTextBox.Enabled = GRFGTS.TemCompetencia(tipo);

				// Disabled inputs are emptied so values left from a previous type are not copied
				// into the record by OnRecuperaRegistros.
				if (!this.funcionariosTextBox.Enabled) funcionariosTextBox.Selecionados = new uint[0];
				if (!this.filiaisTextBox.Enabled) this.filiaisTextBox.SetIdsSelecionados<ushort>(new ushort[0]);
				if (!this.periodoTextBox.Enabled) this.periodoTextBox.MesAno = MesAno.MinValue;

				// When editing an existing guide, the employee selector stays editable only for
				// types that take several employees.
				funcionariosTextBox.ReadOnly = !Editor.EmInclusao && !GRFGTS.TemFuncionarios(tipo);
				this.eventoeSocialTextBox.ReadOnly = !Editor.EmInclusao;
			}
			else
			{
				funcionariosTextBox.Enabled = false;
				this.filiaisTextBox.Enabled = false;
				this.periodoTextBox.Enabled = false;
			}

			this.SetTipoVisualizacao(tipo);

			// The event selector needs a matrix, so it is enabled only for the Eventos type with a
			// matrix chosen.
			this.eventoeSocialTextBox.Matriz = this.matrizTextBox.FilialSelecionada;
			this.eventoeSocialTextBox.Enabled = tipo == TipoGRFGTS.Eventos && this.eventoeSocialTextBox.Matriz != null;

			// Required-field checks follow editability. The employee check is also off for
			// CentralizacaoFolha, where personalizadaCustomValidator accepts filiais instead.
			this.competenciaRequiredFieldValidator.Enabled = this.periodoTextBox.Enabled && !this.periodoTextBox.ReadOnly;
			this.funcionarioRequiredFieldValidator.Enabled = this.funcionariosTextBox.Enabled && !this.funcionariosTextBox.ReadOnly && tipo != TipoGRFGTS.CentralizacaoFolha;
		}

		/// <summary>
		/// Opens for editing the first record in the editor's data source with the given code;
		/// MinValue or no match does nothing.
		/// </summary>
		private void Seleciona(ChaveComposta codigo)
		{
			if (codigo == ChaveComposta.MinValue)
				return;

			var grfgts = (this.Editor.DataSource as System.Collections.IEnumerable).OfType<GRFGTS>().FirstOrDefault(x => x.Codigo == codigo);

			if (grfgts == null)
				return;

			this.Editor.EditaRegistros(new object[] { grfgts }, true);
		}
		/// <summary>
		/// Parts are appended in order (competência, filial, employee, event), each prefixed with "
		/// - ". For example, a CategoriaTrabalhador4 guide with competência C and employee code 12
		/// named N yields "GRFGTS Trabalhador - C - 12 - N".
		/// </summary>
		private string GetDescricao(GRFGTS grfgts)
		{
			var descricao = string.Empty;
			if (grfgts.Competencia != MesAno.MinValue)
				descricao = " - " + grfgts.Competencia;

			if (grfgts.IdFilial != 0)
			{
				var filial = RepositoryHelper.ReadFromCache(grfgts.IdFilial, FilialBiz, Filiais);
				if (filial != null)
					descricao += $" - {filial.Codigo} - {filial.Identificacao}";
			}

			if (grfgts.IdFuncionario != 0)
			{
				var funcionario = GetFuncionario(grfgts.IdFuncionario);
				if (funcionario != null)
					descricao += $" - {funcionario.Codigo} - {funcionario.Nome}";
			}

			if (grfgts.Evento != ChaveEventoeSocial.MinValue)
			{
				var evento = RegistroseSocialBiz.Le(grfgts.Evento);
				if (evento != null)
					descricao += " - " + this.eventoeSocialTextBox.GetDescricao(evento.GetEvento(grfgts.Evento.IdEvento), false);
			}

			switch (grfgts.TipoGuia)
			{
				// Local guides show an empty description whatever parts were found.
				case TipoGRFGTS.Local:
					return string.Empty;
				case TipoGRFGTS.CategoriaTrabalhador4:
				case TipoGRFGTS.CategoriaTrabalhador5:
					return "GRFGTS Trabalhador" + descricao;
				case TipoGRFGTS.CentralizacaoFolha:
					// Counts are used only when no part was found; three filiais and two employees
					// add " - 3 filiais selecionadas - 2 ... selecionados" after the type
					// description.
					if (string.IsNullOrEmpty(descricao))
					{
						if (grfgts.TemFiliais())
							descricao += $" - {grfgts.GetFiliais().Count()} filiais selecionadas";
						if (grfgts.TemFuncionarios())
							descricao += $" - {grfgts.GetFuncionarios().Count()} {Funcionario.DescricaoTelaPlural} selecionados";
					}
					break;
				default:
					break;
			}
			return grfgts.TipoGuia.GetDescricao() + descricao;
		}

		/// <summary>
		/// The colour is set for every column; the text is then filled for the computed columns,
		/// each returning once handled.
		/// </summary>
		private void grfgtsGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
		{
			var grfgts = e.DataSource as GRFGTS;
			if (grfgts == null)
				return;
			// Consult status is checked before send status: consult at Processando or above is
			// dark red, GuiaEmitindo is gray, then send status decides, with dark blue above dark
			// green.
			if (grfgts.StatusConsulta >= StatusFGTSConsulta.Processando)
				e.Style.TextColor = Color.DarkRed;
			else if (grfgts.StatusConsulta == StatusFGTSConsulta.GuiaEmitindo)
				e.Style.TextColor = Color.Gray;
			else if (grfgts.StatusEnvio >= StatusFGTSEnvio.EventoProcessadoComSucesso)
				e.Style.TextColor = Color.DarkBlue;
			else if (grfgts.StatusEnvio >= StatusFGTSEnvio.EventoProcessadoParcialmente)
				e.Style.TextColor = Color.DarkGreen;
			else
				e.Style.TextColor = Color.Gray;

			if (e.Column == this.matrizGridColumn)
			{
				var matriz = RepositoryHelper.ReadFromCache(grfgts.IdMatriz, FilialBiz, Filiais);
				e.Style.Text = matriz != null ? $"{matriz.Codigo} - {matriz.Identificacao}" : string.Empty;
				return;
			}
			// With no responsible found, the handler falls through and leaves the cell text as the
			// grid set it.
			if (e.Column == this.responsavelGridColumn)
			{
				var responsavel = RepositoryHelper.ReadFromCache(grfgts.IdResponsavel, ResponsavelBiz, Responsaveis);
				if (responsavel != null)
				{
					e.Style.Text = (responsavel.Codigo.ToString() + " - " + responsavel.Nome);
					return;
				}
			}
			if (e.Column == this.dataGeracaoGridColumn)
			{
				e.Style.Text = $"{grfgts.DataGeracao.FormatDateTimeToString()}  {grfgts.DataGeracao.ToLongTimeString()}";
				return;
			}
			if (e.Column == this.dataEnvioGridColumn)
			{
				e.Style.Text = (grfgts.DataEnvio.EhDataZerada() ? "-" : $"{grfgts.DataEnvio.FormatDateTimeToString()}  {grfgts.DataEnvio.ToLongTimeString()}");
				return;
			}
			if (e.Column == this.descricaoGridColumn)
			{
				e.Style.Text = this.GetDescricao(grfgts);
				return;
			}
			// Non-emission rows show the defaults Normal, Pdf and Matricula.
			if (e.Column == this.documentoGridColumn)
			{
				e.Style.Text = ((grfgts as GRFGTSEmissao)?.TipoEmissao ?? TipoEmissaoGuiaFGTS.Normal).GetDescricao();
				return;
			}
			if (e.Column == this.formatoGridColumn)
			{
				e.Style.Text = ((grfgts as GRFGTSEmissao)?.TipoFormato ?? TipoFormatoGuiaFGTS.Pdf).GetDescricao();
				return;
			}
			if (e.Column == this.ordenacaoGridColumn)
			{
				e.Style.Text = ((grfgts as GRFGTSEmissao)?.TipoOrdenacao ?? TipoOrdenacaoFGTS.Matricula).GetDescricao();
				return;
			}
		}

		public Label AcaoLabel { get { return this.acaoLabel; } }
		public WKGrid Grid { get { return this.guiasGrid; } }

		/// <summary>
		/// The date selections count only while the date tab is active; otherwise they return 0 or
		/// MinValue, so MostraRegistros applies no date filter.
		/// </summary>
		private int AnoSelecionado
		{
			get
			{
				if (this.treeTabControl.SelectedTab == this.dataTabPage && this.radarDataTreeView.AnoSelecionado != 0)
					return this.radarDataTreeView.AnoSelecionado;
				else
					return 0;
			}
		}
		private MesAno MesAnoSelecionado
		{
			get
			{
				if (this.treeTabControl.SelectedTab == this.dataTabPage && this.radarDataTreeView.MesAnoSelecionado != MesAno.MinValue)
					return this.radarDataTreeView.MesAnoSelecionado;
				else
					return MesAno.MinValue;
			}
		}
		private DateTime DataSelecionada
		{
			get
			{
				if (this.treeTabControl.SelectedTab == this.dataTabPage && this.radarDataTreeView.DataSelecionada != DateTime.MinValue)
					return this.radarDataTreeView.DataSelecionada;
				else
					return DateTime.MinValue;
			}
		}
		/// <summary>
		/// A matrix counts only while the matrix tab is active.
		/// </summary>
		private Filial FilialSelecionada
		{
			get
			{
				if (this.treeTabControl.SelectedTab == this.filialTabPage)
					return this.filialTreeView.FilialSelecionada;
				else
					return null;
			}
		}

		private void cancelarButton_Click(object sender, EventArgs e)
		{
			this.FindForm().Close();
		}

		/// <summary>
		/// The finally restores the cursor even when validation returns early or a step throws.
		/// </summary>
		private void enviarButton_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				var ocorrencias = new OcorrenciaeSocialCollection();

				using (var waitForm = new WaitForm(this.FindForm(), 1))
				{
					waitForm.Description = "Validando Guias...";
					Editor.Recupera();

					// In single mode an invalid panel stops the send before OnInclusao runs. In
					// multi-selection the panel shows a blank record, so validation is skipped.
					if (!ModoSelecaoMultipla && !formValidator.IsValid)
						return;

					// The wait form is lowered while the modal occurrences dialog is shown, then
					// raised again.
					if (ocorrencias.Any())
					{
						HideWaitForm(waitForm);
						OcorrenciaseSocialForm.MostraOcorrenciasPorLote(ocorrencias, this, "Guias desconsideradas no envio:");
						ShowWaitForm(waitForm);
					}

					waitForm.Description = "Enviando Guias...";
					var records = new RegistroCollection();
					// Raises the editor's saved-records notification with a new
					// RegistroCollection.
					Editor.InvokeRegistrosGravados(new RegistroEventArgs(records));
				}
				Editor.OnInclusao();
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Nothing is shown unless some guide has StatusEnvio above NaoEnviar. Each guide gives one
		/// row, with its code as "Lote" and the text picked by propriedadeStatus.
		/// </summary>
		private void MostraStatusEnvio(List<GRFGTS> guias, string titulo, Func<GRFGTS, string> propriedadeStatus)
		{
			if (!guias.Any(x => x.StatusEnvio > StatusFGTSEnvio.NaoEnviar))
				return;

			var colunas = new WKGridColumnCollection(new WKGridColumn("Lote", 100, "Message"), new WKGridColumn("Status", 500, "DetalheMessage"));
			var ocorrencias = new OcorrenciaCollection();
			foreach (var guia in guias)
				ocorrencias.Add(new OcorrenciaException(guia.Codigo.ToString(), propriedadeStatus(guia)));
			OcorrenciaForm.MostraOcorrencias(ocorrencias, colunas, this, titulo);
		}

		/// <summary>
		/// DataEnvio is stamped with DateTimeHelper.Now before the attempt, and both out values
		/// start as null.
		/// </summary>
		private bool EnviaLote(GRFGTS loteEnvio, eSocialEnvioLoteEventosBase eSocialEnvioLoteEventos, out XElement xmlRetorno, out OcorrenciaCollection ocorrenciasXSD)
		{
			loteEnvio.DataEnvio = DateTimeHelper.Now;

			xmlRetorno = null;
			ocorrenciasXSD = null;

			try
			{
				return true;
			}
			catch (WKConsistenciaException)
			{
				throw;
			}
			catch (TimeoutException ex)
			{
				throw new WKConsistenciaException("Erro ao tentar estabelecer conexão com o eSocial:" + "\n\n" + "Não houve resposta do ambiente de comunicação do eSocial." + "\n" + "Aguarde e tente mais tarde.", ex);
			}
			catch (System.ServiceModel.Security.SecurityNegotiationException ex)
			{
				throw new WKConsistenciaException("Erro de segurança (Certificado) ao tentar estabelecer conexão com o eSocial" + " - " + ex.Message + "\n" + ex.InnerException, ex);
			}
			catch (Exception ex)
			{
				throw new WKConsistenciaException("Erro ao tentar estabelecer conexão com o eSocial:" + "\n\n" + ex.Message + "\n" + ex.InnerException + "\n" + ex.StackTrace, ex);
			}
		}
		/// <summary>
		/// Uses the same exception mapping as EnviaLote but leaves DataEnvio untouched.
		/// </summary>
		private bool ConsultarLote(GRFGTS loteEnvio, out XElement xmlRetornoConsulta, out OcorrenciaCollection ocorrenciasXSD)
		{
			xmlRetornoConsulta = null;
			ocorrenciasXSD = null;

			try
			{
				return true;
			}
			catch (WKConsistenciaException)
			{
				throw;
			}
			catch (TimeoutException ex)
			{
				throw new WKConsistenciaException("Erro ao tentar estabelecer conexão com o eSocial:" + "\n\n" + "Não houve resposta do ambiente de comunicação do eSocial." + "\n" + "Aguarde e tente mais tarde.", ex);
			}
			catch (System.ServiceModel.Security.SecurityNegotiationException ex)
			{
				throw new WKConsistenciaException("Erro de segurança (Certificado) ao tentar estabelecer conexão com o eSocial" + " - " + ex.Message + "\n" + ex.InnerException, ex);
			}
			catch (Exception ex)
			{
				throw new WKConsistenciaException("Erro ao tentar estabelecer conexão com o eSocial:" + "\n\n" + ex.Message + "\n" + ex.InnerException + "\n" + ex.StackTrace, ex);
			}
		}

		private void MostraOcorrencias(List<OcorrenciaComunicacaoeSocial> ocorrencias)
		{
			using (var form = new OcorrenciasComunicacaoeSocialForm())
			{
				form.SetOcorrencias(ocorrencias);
				form.StartPosition = FormStartPosition.CenterParent;

				form.ShowDialog(this);
			}
		}
		/// <summary>
		/// Lot columns are switched on before the data is set.
		/// </summary>
		private void MostraOcorrenciasPorLote(List<OcorrenciaComunicacaoeSocialPorLote> ocorrencias)
		{
			using (var form = new OcorrenciasComunicacaoeSocialForm())
			{
				form.AtivarColunasLote(true);
				form.SetOcorrencias(ocorrencias);
				form.StartPosition = FormStartPosition.CenterParent;

				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// Statuses shown are StatusConsultaFormatado of the single guide or the multi-selection,
		/// after which the editor returns to inclusion.
		/// </summary>
		private void consultaButton_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				var guias = this.GetGuiasSelecionadas();

				using (var waitForm = new WaitForm(this.FindForm(), 1))
				{
					waitForm.Description = "Consultando Lotes...";
				}

				this.MostraStatusEnvio(guias, "Status Consulta", x => x.StatusConsultaFormatado);

				this.Editor.OnInclusao();
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Toggling TopMost lets a modal dialog appear above the wait form.
		/// </summary>
		private static void ShowWaitForm(WaitForm waitForm) => waitForm.Form.TopMost = true;
		private static void HideWaitForm(WaitForm waitForm) { waitForm.Form.TopMost = false; waitForm.Form.SendToBack(); }

		/// <summary>
		/// In single mode the current guide is wrapped in a one-item list.
		/// </summary>
		private List<GRFGTS> GetGuiasSelecionadas()
		{
			if (!ModoSelecaoMultipla)
				return new List<GRFGTS> { GRFGTSAtual };
			return Selecionados;
		}

		/// <summary>
		/// A zero start date raises WKException before the tree is touched; otherwise the tree gets
		/// the viewing range and business periods, and its root node is expanded.
		/// </summary>
		public void PreencheTree()
		{
			if (Periodos.InicioVisualizacao.DataInicial == DateTime.MinValue)
				throw new WKException(@"O campo 'Visualizar movimentos a partir de:', em Propriedades Gerais do Radar Folha, não pode conter valor zerado");

			this.radarDataTreeView.SetPeriodo(Periodos.InicioVisualizacao, Periodos.TerminoVisualizacao);
			this.radarDataTreeView.PeriodosEmpresarial = this.Editor.GRFGTSBiz.GetPeriodosEmpresarial();

			this.radarDataTreeView.Nodes[0].Expand();
		}
		public void MostraRegistros()
		{
			Cursor = Cursors.WaitCursor;
			GRFGTSFiltro filtro = new GRFGTSFiltro();
			// Precedence is year, then month, then day. A chosen year Y gives a filter from 1
			// January to 31 December of Y.
			if (AnoSelecionado != 0)
			{
				filtro.DataInicial = new DateTime(AnoSelecionado, 1, 1);
				filtro.DataFinal = new DateTime(AnoSelecionado, 12, 31);
			}
			else if (MesAnoSelecionado != MesAno.MinValue)
			{
				filtro.DataInicial = MesAnoSelecionado.DataInicial;
				filtro.DataFinal = MesAnoSelecionado.DataFinal;
			}
			else if (DataSelecionada != DateTime.MinValue)
			{
				filtro.DataInicial = filtro.DataFinal = DataSelecionada;
			}

			// A start earlier than the viewing start, or still unset, is raised to it, and an
			// unset end becomes the viewing end.
			if (filtro.DataInicial < Periodos.InicioVisualizacao.DataInicial) filtro.DataInicial = Periodos.InicioVisualizacao.DataInicial;
			if (filtro.DataFinal.EhDataZerada()) filtro.DataFinal = Periodos.TerminoVisualizacao.DataFinal;

			// 0 when the matrix tab is inactive or nothing is selected in it.
			filtro.IdMatriz = FilialSelecionada?.Id ?? 0;
			filtro.Tipo = this.Visualizacao;
			this.guiasGrid.GridControl.BeginUpdate();
			this.Editor.CarregaRegistros(filtro);
			this.guiasGrid.Reload();
			this.guiasGrid.ScrollToLastRow();
			((MainForm)((FindForm()))).SetDataSourceFiltro();
			this.guiasGrid.GridControl.EndUpdate();
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Every tree selection reloads the grid through MostraRegistros.
		/// </summary>
		private void filialTreeView_SelecionouFilial(object sender, FilialTreeViewEventArgs e)
		{
			this.MostraRegistros();
		}
		private void filialTreeView_SelecionouElementoRaiz(object sender, TreeViewEventArgs e)
		{
			this.MostraRegistros();
		}

		private void radarDataTreeView_SelecionouAno(object sender, AnoSelecionadoEventArgs e)
		{
			this.MostraRegistros();
		}
		private void radarDataTreeView_SelecionouData(object sender, DataSelecionadaEventArgs e)
		{
			this.MostraRegistros();
		}
		private void radarDataTreeView_SelecionouMesAno(object sender, MesAnoSelecionadoEventArgs e)
		{
			this.MostraRegistros();
		}
		private void radarDataTreeView_SelecionouElementoRaiz(object sender, TreeViewEventArgs e)
		{
			this.MostraRegistros();
		}

		/// <summary>
		/// Saves only when the validators pass, then returns to inclusion; an invalid panel is left
		/// as it is for correction.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				Editor.Recupera();
				if (formValidator.IsValid)
				{
					Editor.Grava();
					this.Editor.OnInclusao();
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Changing the type re-applies the type rules and the required-field validators.
		/// </summary>
		private void tipoGRFGTSComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.HabilitaControles(this.tipoGRFGTSComboBox.TipoSelecionado);
		}

		/// <summary>
		/// Applies only to CentralizacaoFolha. At least one filial or employee must be given, and
		/// when both are given every employee must belong to a selected filial; for example,
		/// filiais 1 and 2 with an employee of filial 3 fail. ControlToValidate is pointed at the
		/// control that caused the failure.
		/// </summary>
		private void personalizadaCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
		{
			if (this.tipoGRFGTSComboBox.TipoSelecionado == TipoGRFGTS.CentralizacaoFolha)
			{
				if (this.filiaisTextBox.ItensSelecionados.Length == 0 && this.funcionariosTextBox.Selecionados.Length == 0)
				{
					e.IsValid = false;
					e.ErrorMessage = "Filiais e/ou " + Funcionario.DescricaoTelaPlural + " devem ser informados.";
					personalizadaCustomValidator.ControlToValidate = this.filiaisTextBox;
				}

				if (this.filiaisTextBox.ItensSelecionados.Length != 0 && this.funcionariosTextBox.Selecionados.Length != 0)
				{
					var idsFiliais = this.filiaisTextBox.ItensSelecionados.Select(x => x.Id).ToArray();
					if (this.funcionariosTextBox.FuncionariosSelecionados.Any(x => !idsFiliais.Contains(x.IdFilial)))
					{
						e.IsValid = false;
						e.ErrorMessage = Funcionario.DescricaoTelaPluralUpper + " selecionados devem pertencer às filiais selecionadas.";
						personalizadaCustomValidator.ControlToValidate = this.funcionariosTextBox;
					}
				}
			}

		}

		/// <summary>
		/// Only a user change, not the editor showing a record, clears the filiais and limits them
		/// to the new matrix's filiais. Events are always cleared and rescoped to the matrix.
		/// </summary>
		private void matrizTextBox_RegistroChanged(object sender, EventArgs e)
		{
			if (!Editor.EstaMostrandoRegistro)
			{
				filiaisTextBox.SetIdsSelecionados<ushort>(new ushort[0]);
				filiaisTextBox.IdsFiliais = this.FilialBiz.GetFiliais(this.matrizTextBox.IdFilial);
			}
			this.eventoeSocialTextBox.ItensSelecionados = null;
			this.eventoeSocialTextBox.Matriz = this.matrizTextBox.FilialSelecionada;
			this.eventoeSocialTextBox.Enabled = this.eventoeSocialTextBox.Matriz != null;
			AtualizaFiliaisSelecionadas();
		}
		/// <summary>
		/// A user change of filiais clears the employees, which may no longer belong to them.
		/// </summary>
		private void filiaisTextBox_RegistroChanged(object sender, EventArgs e)
		{
			if (!Editor.EstaMostrandoRegistro)
				funcionariosTextBox.Selecionados = new uint[0];

			AtualizaFiliaisSelecionadas();
		}

		/// <summary>
		/// Employees are drawn from the selected filiais, or from all filiais of the matrix when
		/// none is selected.
		/// </summary>
		private void AtualizaFiliaisSelecionadas()
		{
			if (this.filiaisTextBox.ItensSelecionados.Length != 0)
			{
				funcionariosTextBox.IdsFiliais = this.filiaisTextBox.ItensSelecionados.Select(x => x.Id).ToArray();
			}
			else
			{
				funcionariosTextBox.IdsFiliais = this.FilialBiz.GetFiliais(this.matrizTextBox.IdFilial);
			}
		}
	}
}
