/*
 * Keeps an in-memory list of Horario records for the current company and saves edits through
 * HorarioBiz. The list is reloaded, without system schedules, each time RadarInstance raises
 * InicializouEmpresa, and is read and changed through CollectionHelper's synchronized wrapper. On
 * save, each edited schedule is written, indirect employee pendencies are generated from its
 * history, and the event's records are replaced with pairs that hold the saved instances. On the
 * saved and deleted events, the list is updated in place and inclusions, exclusions or de/para
 * changes are logged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Threading.Tasks;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Biz.Comparers;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;

namespace ObveVex
{
	[RegistroType(typeof(Horario))]
	internal sealed class HorarioRegistroEditor : RadarRegistroEditor
	{
		/// <summary>
		/// Both business objects are created lazily by the properties below, and Dispose disposes
		/// only those that were created.
		/// </summary>
		private HorarioBiz horarioBiz;
		private FuncionarioBiz funcionarioBiz;
		/// <summary>
		/// Filled by a separate task in CarregaEmpregados. It stays null until that task finishes,
		/// and while it is null GeraPendenciaIndireta does nothing.
		/// </summary>
		private List<Funcionario> funcionarios;

		internal HorarioBiz HorarioBiz
		{ get { return this.horarioBiz ?? (this.horarioBiz = new HorarioBiz(RadarInstance.EmpresaAtual)); } }

		internal FuncionarioBiz FuncionarioBiz
		{ get { return this.funcionarioBiz ?? (this.funcionarioBiz = new FuncionarioBiz(RadarInstance.EmpresaAtual)); } }

		/// <summary>
		/// Backing list for DataSource. It is cleared and refilled, or edited entry by entry, but
		/// the field itself is only replaced in Dispose.
		/// </summary>
		ArrayList list = new ArrayList();

		public HorarioRegistroEditor()
		{
			// Each handler subscribed here is unsubscribed in Dispose with an equal delegate, so
			// the two lists must be kept in step.
			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(this.OnInicializouEmpresa);
			this.GravaRegistros += new RegistroEventHandler(this.OnGravaRegistros);
			this.RegistrosGravados += new RegistroEventHandler(this.OnRegistrosGravados);
			this.ExcluiRegistros += new RegistroEventHandler(this.OnExcluiRegistros);
			this.RegistrosExcluidos += new RegistroEventHandler(this.OnRegistrosExcluidos);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(this.OnInicializouEmpresa);
				this.GravaRegistros -= new RegistroEventHandler(this.OnGravaRegistros);
				this.RegistrosGravados -= new RegistroEventHandler(this.OnRegistrosGravados);
				this.ExcluiRegistros -= new RegistroEventHandler(this.OnExcluiRegistros);
				this.RegistrosExcluidos -= new RegistroEventHandler(this.OnRegistrosExcluidos);
				this.horarioBiz?.Dispose();
				this.funcionarioBiz?.Dispose();
				this.funcionarios = null;
				this.list = null;
			}
			base.Dispose(disposing);
		}

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			// An existing HorarioBiz is pointed at the new company. If none exists yet, the getter
			// creates one for RadarInstance.EmpresaAtual.
			if (this.horarioBiz != null)
			{
				this.horarioBiz.Empresa = e.Empresa;
			}

			// The local variable shadows the field. It clears the shared list and refills it with
			// every schedule the filter returns, system schedules excluded.
			ArrayList list = CollectionHelper.GetSynchronizedList(this.list);
			list.Clear();
			var filtro = new HorarioFiltro();
			filtro.TrazerHorarioSistema = false;
			list.AddRange(this.HorarioBiz.Busca(filtro));
		}

		public override object DataSource
		{ get { return CollectionHelper.GetSynchronizedList(this.list); } }

		public void CarregaEmpregados()
		{
			// Returns at once. funcionarios is assigned only when the query completes, so saves
			// made before then skip indirect pendencies.
			Task.Factory.StartNew(() => this.funcionarios = this.FuncionarioBiz.Busca(false).ToList());
		}

		private void GeraPendenciaIndireta(Horario horario)
		{
			if (this.funcionarios == null) { return; }

			// Only history entries with a nonzero eSocial operation are compared with the entry in
			// force before their start date.
			foreach (var historico in horario.GetHistoricos().Where(x => x.OperacaoeSocial != 0))
			{
				if (HorarioComparer.GeraPendenciaIndireta(historico, horario.GetHistoricoAnterior(historico.Inicio)))
				{
					// Employees are matched when any history entry's IdHorario equals this schedule's
					// Id, which each of its history entries carries.
					this.FuncionarioBiz.GeraPendenciasIndiretas(
						this.funcionarios
						.Where(x => x.GetHistoricos().Any(y => y.IdHorario == historico.Id))
						.ToArray(),
						historico
					);
				}
			}
		}

		private void OnGravaRegistros(object sender, RegistroEventArgs e)
		{
			// Each saved record is paired with the initial record at the same index, so
			// GetEditados and GetIniciais must return arrays of matching order and length.
			var backupRegistro = new RegistroCollection();
			var registrosEditados = e.Registros.GetEditados();
			var registrosIniciais = e.Registros.GetIniciais();

			for (int i = 0; i < registrosEditados.Length; i++)
			{
				var registro = (Horario)registrosEditados[i];
				// Grava takes the record by ref. The instance it leaves in the variable is the one
				// used for pendencies and pairing.
				this.HorarioBiz.Grava(ref registro);
				this.GeraPendenciaIndireta(registro);
				backupRegistro.Add(new Registro(registrosIniciais[i], registro));
			}

			// Swapping in the rebuilt pairs means later handlers of these records see the saved
			// instances, not the edited copies.
			e.Registros.Clear();
			e.Registros.AddRange(backupRegistro);
		}

		private void OnExcluiRegistros(object sender, RegistroEventArgs e)
		{

		}

		private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
		{
			ArrayList list = CollectionHelper.GetSynchronizedList(this.list);

			foreach (Registro registro in e.Registros)
			{
				Horario horarioInicial = (Horario)registro.Inicial;
				Horario horarioEditado = (Horario)registro.Editado;

				// A record is found by the list's equality check. If it is not in the list, it is
				// neither removed nor logged.
				int index = list.IndexOf(horarioInicial);

				if (index != -1)
				{
					list.RemoveAt(index);

					// The log key is the initial record's hash code, and the message carries the
					// edited record's Id.
					base.LogExclusao(
						horarioInicial.GetHashCode(),
						TipoProcessoLog.Horario,
						LogDFBiz.CriaMensagem(horarioInicial, $"({horarioEditado.Id}), ", Modulo.Nenhum)
					);
				}
			}
		}

		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			ArrayList list = CollectionHelper.GetSynchronizedList(this.list);

			foreach (Registro registro in e.Registros)
			{
				Horario horarioInicial = (Horario)registro.Inicial;
				Horario horarioEditado = (Horario)registro.Editado;

				// An initial Id of 0 is treated as a new schedule, which is appended and logged as
				// an inclusion. Any other Id replaces the matching list entry in place.
				if (horarioInicial.Id == 0)
				{
					list.Add(registro.Editado);

					base.LogInclusao(horarioEditado.GetHashCode(), TipoProcessoLog.Horario,
						LogDFBiz.CriaMensagem(horarioEditado, $"({horarioEditado.Id}), ", Modulo.Nenhum));
				}
				else
				{
					int index = list.IndexOf(registro.Inicial);

					if (index != -1)
					{
						list[index] = registro.Editado;
						MessageDePara depara = LogDFBiz.CriaMensagemDePara(horarioInicial, horarioEditado, $"({horarioEditado.Id}), ", Modulo.Nenhum);
						// A de/para pair is logged only when the builder reports a real change, so
						// saving an unchanged record logs nothing.
						if (depara.RegistroFoiAlterado()) { this.AlteracaoDePara(horarioInicial, depara.De, horarioEditado, depara.Para); }
					}
				}
			}
		}

		/// <summary>
		/// Writes the before text keyed by the initial record's hash code and the after text keyed
		/// by the edited record's hash code.
		/// </summary>
		private void AlteracaoDePara(Horario inicial, string textoDe, Horario editado, string textoPara)
		{
			base.AlteracaoDe(inicial.GetHashCode(), TipoProcessoLog.Horario, textoDe);
			base.AlteracaoPara(editado.GetHashCode(), TipoProcessoLog.Horario, textoPara);
		}

		public override void SetDataSourceFiltrado(ArrayList lista)
		{
			// Only the contents change, so the list behind DataSource stays the same object.
			ArrayList list = CollectionHelper.GetSynchronizedList(this.list);

			list.Clear();
			list.AddRange(lista.ToArray());
		}
	}
}
