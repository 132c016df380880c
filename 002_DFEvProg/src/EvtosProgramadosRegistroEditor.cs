/*
 * Edits the scheduled-pay-item records (EvtosProgramados) shown in a form, persisting changes
 * through EvtosProgramadosBiz. Busca builds a filter, loads and sorts the matching records and
 * refills the bound list; OnRootSelecionado later reuses that stored filter. Four event handlers
 * wired in the constructor carry out saves and deletions and then sync the displayed list, the log
 * and FiltroHelper. Exclui guards deletion with the lock-period and origin checks plus a
 * confirmation. MontaTextoLog turns one record into log lines no longer than
 * MAX_COMPRIMENTO_DA_STRING_LOG.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WK;
using WK.Windows.Filtro;
using WK.Windows.Forms;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Radar.Windows.Forms;
using WK.Radar.Biz;

namespace DFEvProg
{
	// ----------------------
	// REGISTRO EDITOR
	// ----------------------
	// Define os comportamentos possíveis de um registro editor participante de um formulário.
	[RegistroType(typeof(EvtosProgramados))]
	public class EvtosProgramadosRegistroEditor : RubricasProgramadasRegistroEditorBase
	{
		#region Propriedades

		/// <summary>
		/// Updated after every save and deletion so its entries, keyed by Codigo, match the list;
		/// it is used without a null check, so it must be assigned before records are saved or
		/// deleted.
		/// </summary>
		public FiltroHelper<EvtosProgramados> FiltroHelper { get; set; }

		#endregion Propriedades

		#region Campos

		private const int MAX_COMPRIMENTO_DA_STRING_LOG = 980;

		/// <summary>
		/// Filter from the most recent Busca, kept so OnRootSelecionado can rerun the same query.
		/// </summary>
		private EvtosProgramadosFiltro filtro;

		#endregion Campos

		#region Construtor

		public EvtosProgramadosRegistroEditor()
		{
			// In the designer no handlers are attached, so design-time use never reaches the
			// business layer.
			if (DesignMode)
				return;

            GravaRegistros += OnGravaRegistros;
            RegistrosGravados += OnRegistrosGravados;
            ExcluiRegistros += OnExcluiRegistros;
            RegistrosExcluidos += OnRegistrosExcluidos;
        }

		// Limpa eventos.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                // Detaches the same four handlers the constructor attached before the base class
                // is disposed.
                GravaRegistros -= OnGravaRegistros;
                RegistrosGravados -= OnRegistrosGravados;
                ExcluiRegistros -= OnExcluiRegistros;
                RegistrosExcluidos -= OnRegistrosExcluidos;
            }

			base.Dispose(disposing);

			GC.Collect(GC.MaxGeneration);
		}

		#endregion Construtor

		#region Métodos Públicos

		public void SetDataSource(System.Collections.ArrayList lista)
		{
			// Replaces the whole displayed list with the given items through the synchronized
			// wrapper.
			var eventos = CollectionHelper.GetSynchronizedList(list);
			eventos.Clear();
			eventos.AddRange(lista.ToArray());
		}

		public void Busca()
		{ Busca(0, 0, Competencia.MinValue, Competencia.MinValue); }
		public void Busca(uint idFuncionario)
		{ Busca(idFuncionario, 0, Competencia.MinValue, Competencia.MinValue); }
		public void Busca(ushort idEvento)
		{ Busca(0, idEvento, Competencia.MinValue, Competencia.MinValue); }
		public void Busca(Competencia competencia)
		{ Busca(0, 0, competencia, competencia); }
		public void Busca(Competencia competenciaInicial, Competencia competenciaFinal)
		{ Busca(0, 0, competenciaInicial, competenciaFinal); }

		/// <summary>
		/// Zero ids mean no filter on that field, so Busca(idFuncionario) becomes Busca(id, 0,
		/// MinValue, MinValue) and filters only by employee within the default period.
		/// </summary>
		public void Busca(uint idFuncionario, ushort idEvento, Competencia competenciaInicial, Competencia competenciaFinal)
		{
			this.filtro = new EvtosProgramadosFiltro();

			if (idFuncionario > 0)
				this.filtro.IdFuncionario = idFuncionario;
			if (idEvento > 0)
				this.filtro.IdEvento = idEvento;

            EvtosProgramados[] resultado;

            // MinValue as the initial competence selects the viewing period from the lock
            // settings; the given final competence is then ignored.
            if (competenciaInicial == Competencia.MinValue)
            {
                var periodos = EvtosProgramadosBiz.LePeriodoMovimentacaoBloqueio();
                this.filtro.CompetenciaInicial = new Competencia(periodos.InicioVisualizacao);
                this.filtro.CompetenciaFinal = new Competencia(periodos.TerminoVisualizacao);
            }
            else
            {
                this.filtro.CompetenciaInicial = competenciaInicial;
                this.filtro.CompetenciaFinal = competenciaFinal;
            }

			this.filtro.IncluirComplementares = true;

			resultado = EvtosProgramadosBiz.Busca(this.filtro);
			// Sorted by the type's own ordering, since Array.Sort requires the elements to be
			// comparable.
			Array.Sort(resultado);

			var eventos = CollectionHelper.GetSynchronizedList(list);
			eventos.Clear();
			eventos.AddRange(resultado);
		}

		#endregion Métodos Públicos

		#region Métodos Privados

		private void OnGravaRegistros(object sender, RegistroEventArgs e)
		{
			// Cria o objeto que vai retornar para o controle, com o resultado da gravação
			// para cada registro.
			RegistroCollection registros = new RegistroCollection();

			// Edited and initial arrays are read in parallel, so index i pairs each record with
			// its state before editing.
			object[] objetosEditados = e.Registros.GetEditados();
			object[] objetosIniciais = e.Registros.GetIniciais();

			for (int i = 0; i < objetosEditados.Length; i++)
			{
				EvtosProgramados objetoEditado = (EvtosProgramados)objetosEditados[i];
				EvtosProgramados objetoInicial = (EvtosProgramados)objetosIniciais[i];

                // A stored record whose recording competence changed is deleted and saved again as
                // a new one (Id 0) while keeping its original inclusion date.
                if (objetoInicial.Id != 0 && objetoInicial.CompetenciaGravacao != objetoEditado.CompetenciaGravacao)
                {
                    EvtosProgramadosBiz.Exclui(objetoInicial);
                    objetoEditado.Id = 0;
                    objetoEditado.AtualizarDataInclusao = false;
                }

                // Faz a gravação.
                EvtosProgramadosBiz.Grava(ref objetoEditado);

				// Cria o objeto de gravação e adiciona à coleção a ser retornada.
				registros.Add(new Registro(objetosIniciais[i], objetoEditado));
			}

			// Grava resultado em registro para ser retornado ao control.
			e.Registros.Clear();
			// e.Registros now holds initial/saved pairs, the shape OnRegistrosGravados reads
			// through Inicial and Editado.
			e.Registros.AddRange(registros);
		}

		// SE FOR EXCLUIR, ENTRA AQUI.
		private void OnExcluiRegistros(object sender, RegistroEventArgs e)
		{
			// Only the initial state of each selected record is used to delete it.
			foreach (EvtosProgramados evento in (object[])e.Registros.GetIniciais())
				EvtosProgramadosBiz.Exclui(evento);
		}
		private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
		{
			var lEvtos = CollectionHelper.GetSynchronizedList(list);
			foreach (Registro reg in e.Registros)
			{
				var evtoProg = (EvtosProgramados) reg.Inicial;
				// A record missing from the list is just not removed; it is still logged and
				// removed from FiltroHelper.
				var idx = lEvtos.IndexOf(evtoProg);
				if (idx != -1)
				{
					lEvtos.RemoveAt(idx);
				}

				this.GeraLogExclusao(evtoProg, TipoProcessoLog.EventosProgramados);
				this.FiltroHelper.ExcluiRegistro(x => x.Codigo, evtoProg);
            }
		}

		// SE FOR INCLUIR/ALTERAR, ENTRA AQUI.
		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
		    var eventos = CollectionHelper.GetSynchronizedList(list);
		    foreach (Registro registro in e.Registros)
			{
				// An initial Id of 0 means the record was new before the save, even though Grava
				// gave the edited copy an id.
				EvtosProgramados evento_salvo = (EvtosProgramados)registro.Inicial;
				EvtosProgramados evento_corrigido = (EvtosProgramados)registro.Editado;

				// Verifica se foi uma inclusão.
				if (evento_salvo.Id == 0)
				{
					// FAZ O CONTROLE DE INCLUSÃO/EXCLUSÃO PARA CONSTAR A QUANTIDADE DE REGISTROS
					// INCLUÍDOS E EXCLUÍDOS WEB.
					this.RadarDataFormRegistroEditor.IncrementaQtdInclusoes();

					// New records are appended at the end rather than re-sorted into place.
					eventos.Add(registro.Editado);
					this.GeraLogInclusao(evento_corrigido, TipoProcessoLog.EventosProgramados);
				}
				else
				{
					// FAZ O CONTROLE DE INCLUSÃO/EXCLUSÃO PARA CONSTAR A QUANTIDADE DE REGISTROS
					// ALTERADOS WEB.
					this.RadarDataFormRegistroEditor.IncrementaQtdExclusoes();

					// Swaps the saved object into the old one's slot so the grid shows the stored
					// values.
					int pos = eventos.IndexOf(registro.Inicial);
					if (pos != -1)
						eventos[pos] = registro.Editado;

					this.GeraLogAlteracao(evento_salvo, evento_corrigido, TipoProcessoLog.EventosProgramados);
				}
				// Keeps FiltroHelper in step with the saved record for both inclusions and
				// alterations.
				this.FiltroHelper.AtualizaRegistros(x => x.Codigo, evento_corrigido);
			}
		}

		public void OnRootSelecionado(System.Collections.Generic.IList<EvtosProgramados> listaFiltrada)
		{
			var eventos = CollectionHelper.GetSynchronizedList(list);

			eventos.Clear();
			// A non-empty filtered list is shown as given; otherwise the last Busca query is rerun
			// and sorted again.
			if (listaFiltrada != null && listaFiltrada.Any())
			{
				eventos.AddRange(listaFiltrada.ToArray());
			}
			else
			{
				EvtosProgramados[] result = EvtosProgramadosBiz.Busca(this.filtro);
				Array.Sort(result);
				eventos.AddRange(result);
			}
		}

		public override bool Exclui()
		{
			var periodos = EvtosProgramadosBiz.LePeriodoMovimentacaoBloqueio();
			// A deferred query over the selection, enumerated again by each Any and Count below.
			var eventos = Selecionados.GetEditados().Cast<EvtosProgramados>();

            // If even one selected record starts in or before the lock month, the whole deletion
            // is refused.
            if (eventos.Any(x => x.CompetenciaInicial.ParaMesAno() <= periodos.BloquearAte))
            {
                MessageBox.Show(
                    string.Format(
                        "Não é permitido excluir rubricas programadas com competência inicial menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).",
                        periodos.BloquearAte.ToString()),
                    "Radar Empresarial",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);

                return false;
            }

            // Integration-sourced entries (integration origin) can never be deleted here.
            if (eventos.Any(x => x.TipoOrigemRegistro == TipoOrigemRegistro.EventoProgramadoIntegracao))
            {
                MessageBox.Show(
                    "Não é possível efetuar a exclusão de rubricas programadas geradas por integração.",
                    "Radar Empresarial",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);

                return false;
            }

            // Chooses singular or plural wording for the confirmation from the selection count.
            string textoTipoEvtoProgs = eventos.Count() > 1 ? "estas rubricas programadas" : "esta rubrica programada";

            DialogResult result =
                MessageBox.Show(
                    "Tem certeza que deseja excluir " + textoTipoEvtoProgs + "?",
                    "Radar Empresarial",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1);

            // Only a Yes answer reaches the base deletion, which raises the deletion handlers of
            // this class.
            if(result == DialogResult.Yes)
                return base.Exclui();

			return false;
		}

        public override string[] MontaTextoLog(WKObject obj)
        {
            var evento = (EvtosProgramados)obj;

            var stringBuilder = new StringBuilder();

            var listaDeStringsParaRetorno = new List<string>();

            // When calculation value, reference value and pay item are all set, one line covers
            // every employee, listing their codes separated by '|'.
            if(evento.ValorUnicoCalculo != 0 && evento.ValorUnicoReferencia != 0 && evento.IdUnicoEvento != 0)
            {
                var codigosDosFuncionarios = new List<string>();
                foreach (uint idFuncionario in evento.IdsFuncionarios)
                    codigosDosFuncionarios.Add(GetCodigoFuncionario(idFuncionario));

                stringBuilder.Append("Rub: " + GetCodigoRubrica(evento.IdUnicoEvento));
                stringBuilder.Append(" Funcs: " + StringHelper.Join<string>(codigosDosFuncionarios, '|', true));
                stringBuilder.Append(" " + StringHelper.FormatDecimalToString(evento.ValorUnicoReferencia));
                stringBuilder.Append(" " + StringHelper.FormatDecimalToString(evento.ValorUnicoCalculo));
            }
            else
            {
                // Otherwise a fixed employee or pay item is written once, and each entry repeats
                // only the fields that are not fixed.
                var temFixoRubrica = evento.IdUnicoEvento != 0;
                var temFixoFunc = evento.IdUnicoFuncionario != 0;

                if (temFixoFunc)
                    stringBuilder.Append("Func: " + GetCodigoFuncionario(evento.IdUnicoFuncionario));
                if (temFixoRubrica)
                    stringBuilder.Append("Rub: " + GetCodigoRubrica(evento.IdUnicoEvento));

                foreach (EvtoProgramado eventoProg in evento.GetEventosProgramados())
                {
                    var stringBuilderTemp = new StringBuilder();
                    if (!temFixoRubrica)
                        stringBuilderTemp.Append(" Rub: " + GetCodigoRubrica(eventoProg.IdEvento));
                    if (!temFixoFunc)
                        stringBuilderTemp.Append(" Func: " + GetCodigoFuncionario(eventoProg.IdFuncionario));
                    stringBuilderTemp.Append(" " + StringHelper.FormatDecimalToString(eventoProg.ValorReferencia));
                    stringBuilderTemp.Append(" " + StringHelper.FormatDecimalToString(eventoProg.ValorCalculo));

                    // Starts a new chunk when an entry would exceed the limit: with 970 characters
                    // held and a 20-character entry, 990 > 980, so the 970 are stored and the
                    // entry starts the next chunk.
                    if (stringBuilderTemp.Length + stringBuilder.Length <= MAX_COMPRIMENTO_DA_STRING_LOG)
                        stringBuilder.Append(stringBuilderTemp);
                    else
                    {
                        listaDeStringsParaRetorno.Add(stringBuilder.ToString());
                        stringBuilder.Clear();
                        stringBuilder.Append(stringBuilderTemp);
                    }
                }
            }

            stringBuilder.Append(" Inic: " + evento.CompetenciaInicial);
            stringBuilder.Append(" Fim: " + evento.CompetenciaFinal);

            // The last chunk, with the competence range appended, is split at spaces into pieces
            // of at most the limit.
            listaDeStringsParaRetorno.AddRange(StringHelper.SplitByLength(stringBuilder.ToString(), MAX_COMPRIMENTO_DA_STRING_LOG, ' '));

            return listaDeStringsParaRetorno.ToArray();
        }

        private string GetCodigoFuncionario(uint idFuncionario)
        {
            // An employee or pay item that cannot be read gives an empty code instead of failing
            // the log text.
            var func = LeFuncionario(idFuncionario);
            return func != null ? func.Codigo.ToString() : string.Empty;
        }

        private string GetCodigoRubrica(ushort idRubrica)
        {
            var rub = LeEvento(idRubrica);
            return rub != null ? rub.Codigo.ToString() : string.Empty;
        }

		#endregion Métodos Privados
	}
}
