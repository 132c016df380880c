using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace DFEvento
{
	/// <summary>Formulário para cópia de grupos de rubricas e incidências de evento.</summary>
	public partial class CopiaGrupoIncidenciaForm : RadarDataForm
	{
		/// <summary> Lista de tipos selecionados com CheckBox.</summary>
		private List<TipoGrupoEventos> gruposSelecionados;

		/// <summary>Rubrica Biz que irá gravar as incidências.</summary>
		private RubricaIncidenciaBiz rubricaIncidenciaBiz;
		private RubricaIncidenciaBiz RubricaIncidenciaBiz
		{
			// Created lazily on first use, bound to the company current at that moment.
			get { return rubricaIncidenciaBiz ?? (rubricaIncidenciaBiz = new RubricaIncidenciaBiz(RadarInstance.EmpresaAtual)); }
		}

		/// <summary>Biz de Grupo de Eventos.</summary>
		private dynamic grupoEventosBiz;

		/// <summary>Assembly da biblioteca de regras de negócio da folha de pagamento.</summary>
		private Assembly assemblyFolhaBiz;

		/// <summary>Assembly da biblioteca de regras de negócio da folha de pagamento.</summary>
		/// <exception cref="WKBizException">Cai no caso da propriedade ser nula.</exception>
		private Assembly AssemblyFolhaBiz
		{
			get
			{
				if (assemblyFolhaBiz != null)
				{
					return assemblyFolhaBiz;
				}
				throw new WKBizException("Não foi possível encontrar a biblioteca WK.Radar.Folha.Biz.dll");
			}
		}

		/// <summary> Id do evento que foi copiado.</summary>
		private ushort idEvtoOriginial;

		/// <summary> Tabela selecionada no formulário.</summary>
		private ushort idTabelaeSocial;

		/// <summary> Evento no qual as rubricas deverão ser copiadas.</summary>
		private Evento evtoCopia;

		/// <summary>Id das rubricas incidência da tabela selecionada no formulário.</summary>
		private Dictionary<ushort, RubricaIncidencia> incidencias = new Dictionary<ushort, RubricaIncidencia>();

		/// <summary>Define se está no meio do processo de mostrar os valores da tela, 
		/// pois muitos de controle tem SelectedIndexChanged, ff então não devem gravar alterações nesses momentos.</summary>
		private bool estaMostrandoRegistro;

		/// <summary>Formulário para cópia de grupos de rubricas e incidências de evento.</summary>
		public CopiaGrupoIncidenciaForm(Evento origem, Evento destino)
		{
			InitializeComponent();
			
			idEvtoOriginial = origem.Id;
			evtoCopia = destino;
			// Captured once here and then refreshed only by the table combo's
			// SelectedIndexChanged. Every read and edit of incidences goes through this id, so it
			// must match the table on screen.
			idTabelaeSocial = tabelaeSocialComboBox.TabelaSelecionada.Id;

			// Must run before CarregarGrid, which calls grupoEventosBiz; that field is set only by
			// this method.
			CarregaAssemblieFolha();

			eventoCopiaLabel.Text = origem.Codigo + " - " + origem.Descricao;
			eventoNovoLabel.Text = destino.Codigo + " - " + destino.Descricao;

			CarregarGrid(idEvtoOriginial);
			grupoRubricaGrid.GridControl.ForcarLoadCellStyle = true;
			grupoRubricaGrid.GridControl.CheckBoxClick += GridControl_CheckBoxClick;
			grupoRubricaGrid.GridControl.KeyDown += GridControl_KeyDown;
			grupoRubricaGrid.GridControl.SetColWidth(0, 1, selecaoGridColumn.DefaultWidth);
			// Must be set before MostraIncidencias, which reads feriasGroupBox.Enabled to choose
			// between the source's vacation values and blank defaults.
			feriasGroupBox.Enabled = origem?.ConsideraFerias ?? false;
			MostraIncidencias(idTabelaeSocial, idEvtoOriginial);
		}

		/// <summary> Mostra as incidências da tabela do eSocial no qual foi selecionada.</summary>
		private void MostraIncidencias(ushort idTabelaeSocial, ushort idEvento)
		{
			// Setting the combos below raises SelectedIndexChanged. This flag makes
			// ArmazenaValoresTabIncidencias ignore those events so displayed values are not
			// written back mid-load.
			estaMostrandoRegistro = true;

			RubricaIncidencia rubricaIncidencia = GetRubricaIncidencia(idTabelaeSocial, idEvento);
			if (rubricaIncidencia != null)
			{
				codigoeSocialMensalTextBox.Text = rubricaIncidencia.CodigoeSocialMensal;
				incidenciaINSSMensalComboBox.TipoSelecionado = rubricaIncidencia.IncidenciaMensalINSS;
				incidenciaIRRFMensalComboBox.TipoSelecionado = rubricaIncidencia.IncidenciaMensalIRRF;
				incidenciaFGTSMensalComboBox.TipoSelecionado = rubricaIncidencia.IncidenciaMensalFGTS;
				incidenciaSINDMensalComboBox.TipoSelecionado = rubricaIncidencia.IncidenciaMensalSIND;

				if (feriasGroupBox.Enabled)
				{
					codigoeSocialFeriasTextBox.Text = rubricaIncidencia.CodigoeSocialFerias;
					incidenciaINSSFeriasComboBox.TipoSelecionado = rubricaIncidencia.IncidenciaFeriasINSS;
					incidenciaIRRFFeriasComboBox.TipoSelecionado = rubricaIncidencia.IncidenciaFeriasIRRF;
					incidenciaFGTSFeriasComboBox.TipoSelecionado = rubricaIncidencia.IncidenciaFeriasFGTS;
					incidenciaSINDFeriasComboBox.TipoSelecionado = rubricaIncidencia.IncidenciaFeriasSIND;
				}
				else
				{
					codigoeSocialFeriasTextBox.Text = string.Empty;
					incidenciaINSSFeriasComboBox.TipoSelecionado = default(TipoIncidenciaINSS);
					incidenciaIRRFFeriasComboBox.TipoSelecionado = default(TipoIncidenciaIRRF);
					incidenciaFGTSFeriasComboBox.TipoSelecionado = default(TipoIncidenciaFGTS);
					incidenciaSINDFeriasComboBox.TipoSelecionado = default(TipoIncidenciaSIND);
				}
			}
			else
			{
				codigoeSocialMensalTextBox.Text = string.Empty;
				incidenciaINSSMensalComboBox.TipoSelecionado = default(TipoIncidenciaINSS);
				incidenciaIRRFMensalComboBox.TipoSelecionado = default(TipoIncidenciaIRRF);
				incidenciaFGTSMensalComboBox.TipoSelecionado = default(TipoIncidenciaFGTS);
				incidenciaSINDMensalComboBox.TipoSelecionado = default(TipoIncidenciaSIND);

				codigoeSocialFeriasTextBox.Text = string.Empty;
				incidenciaINSSFeriasComboBox.TipoSelecionado = default(TipoIncidenciaINSS);
				incidenciaIRRFFeriasComboBox.TipoSelecionado = default(TipoIncidenciaIRRF);
				incidenciaFGTSFeriasComboBox.TipoSelecionado = default(TipoIncidenciaFGTS);
				incidenciaSINDFeriasComboBox.TipoSelecionado = default(TipoIncidenciaSIND);
			}
			estaMostrandoRegistro = false;
		}

		/// <summary> Busca incidência de uma tabela e evento com evitar query repetidas no banco.</summary>
		private RubricaIncidencia GetRubricaIncidencia(ushort idTabelaeSocial, ushort idEvento)
		{
			// The cache is keyed by table id only; the event id is used just on the first read.
			// All callers pass idEvtoOriginial, so each entry is the source event's record for
			// that table. A missing record becomes an empty RubricaIncidencia and is cached, so
			// the database is queried once per table and later edits land on that same object.
			if (!incidencias.ContainsKey(idTabelaeSocial))
			{
				incidencias.Add(idTabelaeSocial, RubricaIncidenciaBiz.Le(idTabelaeSocial, idEvento) ?? new RubricaIncidencia());
			}
			return incidencias[idTabelaeSocial];
		}

		/// <summary>Inverte seleção o item marcado.</summary>
		private void GridControl_CheckBoxClick(object sender, GridCellClickEventArgs e)
		{
			IList<TipoGrupoEventos> lstdataSource = grupoRubricaGrid.DataSource as IList<TipoGrupoEventos>;
			// The -1 maps the grid row (1-based, header at 0) to the data source index.
			Seleciona(lstdataSource[e.RowIndex - 1]);
		}

		/// <summary> Marca ou desmarca a GridCell com a barra de espaço.</summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void GridControl_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
			{
				IList<TipoGrupoEventos> lstdataSource = grupoRubricaGrid.DataSource as IList<TipoGrupoEventos>;
				var grids = grupoRubricaGrid.GetSelectedRows();
				// The selection logic works like this. naoRemover starts as a copy of the checked
				// groups, and every highlighted row that is already checked is removed from it. If
				// the counts still match, no highlighted row was checked, so every highlighted row
				// is toggled on. Otherwise the highlighted checked rows are unchecked and the rest
				// stay as they are. Example: checked {A,B} with rows A and C highlighted gives
				// naoRemover {B}, so the result is {B} and C is not checked.
				var naoRemover = new List<TipoGrupoEventos>(GruposSelecionados);
				if (GruposSelecionados.Count != 0)
				{
					foreach (var grid in grids)
					{
						// Grid rows start at 1 because row 0 is the header, hence the -1 when
						// indexing the data source.
						if (GruposSelecionados.Contains(lstdataSource[grid - 1]))
						{
							naoRemover.Remove(lstdataSource[grid - 1]);
						}
					}
				}
				grupoRubricaGrid.GridControl.BeginUpdate();
				if (naoRemover.Count == GruposSelecionados.Count)
				{
					foreach (var grid in grids)
					{
						Seleciona(lstdataSource[grid - 1]);
					}
				}
				else
				{
					GruposSelecionados = naoRemover;
				}
				grupoRubricaGrid.Refresh();
				grupoRubricaGrid.GridControl.EndUpdate();
			}
		}

		/// <summary> Retorna o tipo correspondente da lista de tipos selecionados se ele
		/// estiver selecionado.</summary>
		private void grupoRubricaGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
		{
			TipoGrupoEventos tipo = (TipoGrupoEventos)e.DataSource;
			if (e.Column == selecaoGridColumn)
			{
				e.Style.CellType = "CheckBox";
				// The CheckBox cell reads "1" as checked and "0" as unchecked, and the value is
				// always recomputed from GruposSelecionados.
				e.Style.CellValue = GruposSelecionados.Contains(tipo) ? "1" : "0";
			}
			else if (e.Column == gruposGridColumn)
			{
				e.Style.Text = EnumHelper.GetDescricao(tipo);
			}
		}
		
		/// <summary> Evento click do botão marcar todos.</summary>
		private void marcarTodosButton_Click(object sender, EventArgs e)
		{
			MarcarTodos();
		}

		/// <summary> Marca todos os itens na grid.</summary>
		private void MarcarTodos()
		{
			grupoRubricaGrid.GridControl.Selections.Ranges.Clear();
			// Rows 1..RowCount cover every data row. The selection is used only to list the bound
			// items and is cleared right after, so the user's highlighted rows are lost.
			grupoRubricaGrid.GridControl.Selections.SelectRange(GridRangeInfo.Rows(1, grupoRubricaGrid.GridControl.RowCount), true);
			var linhas = grupoRubricaGrid.GetSelectedRows();
			for (int i = 0; i < linhas.Length; i++)
			{
				var item = (TipoGrupoEventos)grupoRubricaGrid.GridControl.GetDataSourceFromRow(linhas[i]);
				if (!GruposSelecionados.Contains(item))
				{
					GruposSelecionados.Add(item);
				}
			}
			grupoRubricaGrid.GridControl.Selections.Ranges.Clear();
			grupoRubricaGrid.GridControl.Invalidate();
		}

		/// <summary>Evento click do botão desmarcar todos.</summary>
		private void desmarcarTodosButton_Click(object sender, EventArgs e)
		{
			DesmarcarTodos();
		}

		/// <summary> Desmarca todos os itens na grid.</summary>
		private void DesmarcarTodos()
		{
			grupoRubricaGrid.GridControl.Selections.Ranges.Clear();
			// Same technique as MarcarTodos: select all data rows temporarily to enumerate them,
			// then clear the selection.
			grupoRubricaGrid.GridControl.Selections.SelectRange(GridRangeInfo.Rows(1, grupoRubricaGrid.GridControl.RowCount), true);
			var linhas = grupoRubricaGrid.GetSelectedRows();
			for (int i = 0; i < linhas.Length; i++)
			{
				var item = (TipoGrupoEventos)grupoRubricaGrid.GridControl.GetDataSourceFromRow(linhas[i]);
				if (GruposSelecionados.Contains(item))
				{
					GruposSelecionados.Remove(item);
				}
			}
			grupoRubricaGrid.GridControl.Selections.Ranges.Clear();
			grupoRubricaGrid.GridControl.Invalidate();
		}

		/// <summary> Conjunto de tipos selecionados com CheckBox.</summary>
		public List<TipoGrupoEventos> GruposSelecionados
		{
			get { return gruposSelecionados ?? (gruposSelecionados = new List<TipoGrupoEventos>()); }
			set { gruposSelecionados = value; }
		}

		/// <summary> Caso não esteja marcado, desmarca o item, caso contrário marca o item.</summary>
		/// <param name="tipo">Tipo de grupo de evento.</param>
		private void Seleciona(TipoGrupoEventos tipo)
		{
			if (GruposSelecionados.Contains(tipo))
			{
				GruposSelecionados.Remove(tipo);
			}
			else
			{
				GruposSelecionados.Add(tipo);
			}
		}

		/// <summary> Atualização da grid de dados.</summary>
		/// <param name="idEvento">Id do evento.</param>
		private void CarregarGrid(ushort idEvento)
		{
			List<TipoGrupoEventos> tipogrupos = grupoEventosBiz.GetTiposGrupoRubrica(idEvento);
			grupoRubricaGrid.GridControl.BeginUpdate();
			grupoRubricaGrid.DataSource = tipogrupos.ToArray();
			// Every group starts checked. The grid binds an array copy, so adding or removing
			// entries in GruposSelecionados never changes the grid rows.
			GruposSelecionados = tipogrupos;
			grupoRubricaGrid.Reload();
			grupoRubricaGrid.GridControl.EndUpdate();
		}

		/// <summary>Ao mudar tabela de combobox, mostra suas incidências.</summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void tabelaeSocialComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			idTabelaeSocial = tabelaeSocialComboBox.TabelaSelecionada.Id;
			MostraIncidencias(idTabelaeSocial, idEvtoOriginial);
		}

		/// <summary> Carrega o asssembly da folha.</summary>
		private void CarregaAssemblieFolha()
		{
			// The payroll library is loaded by reflection, and grupoEventosBiz is dynamic, so its
			// method names and signatures are checked only at run time.
			assemblyFolhaBiz = ReflectionHelper.LoadAssemblyFromGACPartialName("WK.Radar.Folha.Biz", "FP");
			if (AssemblyFolhaBiz == null)
			{
				throw new WKBizException ("Não foi possível localizar o assembly 'WK.Radar.Folha.Biz.dll'. É necessário reinstalar o produto");
			}
			// The true argument makes GetType throw when the type is missing instead of returning
			// null.
			Type type = AssemblyFolhaBiz.GetType("WK.Radar.Folha.Biz.GrupoEventosBiz", true);
			grupoEventosBiz = Activator.CreateInstance(type);
		}

		/// <summary>Copia as rubricas de acordo com os grupos selecionados.</summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void okButton_Click(object sender, EventArgs e)
		{
			// Groups are written first, then one incidence record per table listed in the combo,
			// including tables the user never opened; those are read through the cache here. Only
			// the eight incidence fields are copied; the eSocial codes are not.
			grupoEventosBiz.GravaRubricaConformeTipoGrupo(idEvtoOriginial, evtoCopia.Id, GruposSelecionados);
			foreach (var tabela in tabelaeSocialComboBox.GetTabelas())
			{
				RubricaIncidencia origem = GetRubricaIncidencia(tabela.Id, idEvtoOriginial);

				// Each table gets a new RubricaIncidencia for the target event carrying a single
				// history entry built from the source values.
				RubricaIncidencia rubricaIncidencia = new RubricaIncidencia(evtoCopia, tabela.Id);
				var rubrica = new HistoricoRubricaIncidencia(rubricaIncidencia)
				{
					IncidenciaMensalFGTS = origem.IncidenciaMensalFGTS, IncidenciaMensalINSS = origem.IncidenciaMensalINSS,
					IncidenciaMensalIRRF = origem.IncidenciaMensalIRRF, IncidenciaMensalSIND = origem.IncidenciaMensalSIND,
					IncidenciaFeriasFGTS = origem.IncidenciaFeriasFGTS, IncidenciaFeriasINSS = origem.IncidenciaFeriasINSS,
					IncidenciaFeriasIRRF = origem.IncidenciaFeriasIRRF, IncidenciaFeriasSIND = origem.IncidenciaFeriasSIND
				};
				rubricaIncidencia.AdicionaHistorico(rubrica);
				RubricaIncidenciaBiz.Grava(ref rubricaIncidencia);
			}
			MessageBox("Cópia realizada com sucesso.", MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
		}

		/// <summary>Ao mudar o valor do combo, armazena as associações realizadas nos grupos em memória.</summary>
		private void ArmazenaValoresTabIncidencias(object sender, EventArgs e)
		{
			if (estaMostrandoRegistro)
			{
				return;
			}

			// Edits go into the cached source object, not the database. okButton_Click later
			// copies these in-memory values to the target event, so changes made on one table
			// survive switching to another.
			RubricaIncidencia rubricaIncidencia = GetRubricaIncidencia(idTabelaeSocial, idEvtoOriginial);
			rubricaIncidencia.IncidenciaMensalFGTS = incidenciaFGTSMensalComboBox.TipoSelecionado;
			rubricaIncidencia.IncidenciaMensalINSS = incidenciaINSSMensalComboBox.TipoSelecionado;
			rubricaIncidencia.IncidenciaMensalIRRF = incidenciaIRRFMensalComboBox.TipoSelecionado;
			rubricaIncidencia.IncidenciaMensalSIND = incidenciaSINDMensalComboBox.TipoSelecionado;

			// Vacation values are stored even when feriasGroupBox is disabled; MostraIncidencias
			// then leaves those combos at their defaults, and those defaults are what get copied.
			rubricaIncidencia.IncidenciaFeriasFGTS = incidenciaFGTSFeriasComboBox.TipoSelecionado;
			rubricaIncidencia.IncidenciaFeriasINSS = incidenciaINSSFeriasComboBox.TipoSelecionado;
			rubricaIncidencia.IncidenciaFeriasIRRF = incidenciaIRRFFeriasComboBox.TipoSelecionado;
			rubricaIncidencia.IncidenciaFeriasSIND = incidenciaSINDFeriasComboBox.TipoSelecionado;	
		}
	}
}
