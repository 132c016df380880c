/*
 * Edits IndiceFGTS records through an in-memory list that serves as the editor's data source. The
 * list is filled from a business object and kept in step with saves and deletes. The business
 * object is created lazily for the current company and moved to a new company when one is
 * initialized. Saving and deleting each run in two steps: the pre-event handler persists every
 * record and rebuilds the event's record collection with the results, then the post-event handler
 * applies those results to the list. Every access to the list goes through its synchronized
 * wrapper.
 */
using System;
using System.Collections;

namespace FPIndiceFGTS
{
	[WK.Windows.Forms.RegistroType(typeof(WK.Radar.Folha.Objetos.IndiceFGTS))]
	public class IndiceFGTSRegistroEditor : WK.Radar.Windows.RadarRegistroEditor
	{
		ArrayList list = new ArrayList();
		private WK.Radar.Folha.Biz.IndiceFGTSBiz indiceFGTSBiz = null;

		/// <summary>
		/// Refills the existing list in place rather than replacing it, so whatever is bound to
		/// DataSource keeps seeing the same list object.
		/// </summary>
		public override void SetDataSourceFiltrado(ArrayList lista)
		{
			ArrayList dados = WK.CollectionHelper.GetSynchronizedList(this.list);
			dados.Clear();
			dados.AddRange(lista.ToArray());
		}

		public IndiceFGTSRegistroEditor()
		{
			this.RegistroType = typeof(WK.Radar.Folha.Objetos.IndiceFGTS);
			// Every handler attached here is detached in Dispose.
			WK.Radar.RadarInstance.InicializouEmpresa += new WK.Radar.EmpresaEventHandler(OnInicializouEmpresa);
			this.GravaRegistros += new WK.Windows.Forms.RegistroEventHandler(OnGravaRegistros);
			this.RegistrosGravados += new WK.Windows.Forms.RegistroEventHandler(OnRegistrosGravados);
			this.ExcluiRegistros += new WK.Windows.Forms.RegistroEventHandler(OnExcluiRegistros);
			this.RegistrosExcluidos += new WK.Windows.Forms.RegistroEventHandler(OnRegistrosExcluidos);
			
			// Without an open company the list stays empty until one of the MostraIndicesFGTS
			// overloads is called.
			if (WK.Radar.RadarInstance.TemEmpresaAberta)
				BuscaIndicesFGTS();
		}

		internal WK.Radar.Folha.Biz.IndiceFGTSBiz IndiceFGTSBiz
		{
			// Built on first use for whichever company is current at that moment; later company
			// changes reach it only through OnInicializouEmpresa.
			get { return this.indiceFGTSBiz ?? (this.indiceFGTSBiz = new WK.Radar.Folha.Biz.IndiceFGTSBiz(WK.Radar.RadarInstance.EmpresaAtual)); }
		}

		private void BuscaIndicesFGTS()
		{
			ArrayList lista = WK.CollectionHelper.GetSynchronizedList(this.list);
			lista.Clear();
			lista.AddRange(this.IndiceFGTSBiz.Busca());
		}

		/// <summary>
		/// Filters on a single month and adds results in the order Busca returns them, unsorted.
		/// </summary>
		public void MostraIndicesFGTS(WK.MesAno competencia)
		{
			ArrayList lista = WK.CollectionHelper.GetSynchronizedList(this.list);
			lista.Clear();

			WK.Radar.Folha.Objetos.IndiceFGTSFiltro filtro = new WK.Radar.Folha.Objetos.IndiceFGTSFiltro();
			filtro.CompetenciaInicial = competencia;
			filtro.CompetenciaFinal = competencia;
			foreach (WK.Radar.Folha.Objetos.IndiceFGTS Item in this.IndiceFGTSBiz.Busca(filtro))
				lista.Add(Item);
		}

		/// <summary>
		/// With ano &gt; 0 the range is January to December of that year, narrowed to the visible
		/// period where it starts or ends inside that year. Example: visible Mar/2020 to Oct/2021
		/// and ano 2021 gives Jan/2021 to Oct/2021. With ano &lt;= 0 the whole visible period is
		/// used.
		/// </summary>
		public void MostraIndicesFGTS(int ano)
		{
			ArrayList lista = WK.CollectionHelper.GetSynchronizedList(this.list);
			lista.Clear();

			if (WK.Radar.RadarInstance.TemEmpresaAberta)
			{
				WK.Radar.Objetos.PeriodoMovimentacaoBloqueio periodo = this.IndiceFGTSBiz.LePeriodoMovimentacaoBloqueio();				
				WK.Radar.Folha.Objetos.IndiceFGTSFiltro filtro = new WK.Radar.Folha.Objetos.IndiceFGTSFiltro();
				filtro.CompetenciaInicial = new WK.MesAno(periodo.InicioVisualizacao);
				filtro.CompetenciaFinal = new WK.MesAno(periodo.TerminoVisualizacao);
				if (ano > 0)
				{
					filtro.CompetenciaInicial = new WK.MesAno(1, (ushort)ano);
					filtro.CompetenciaFinal = new WK.MesAno(12, (ushort)ano);
					if ((periodo.InicioVisualizacao.Ano == ano) && (periodo.InicioVisualizacao > filtro.CompetenciaInicial))
						filtro.CompetenciaInicial = new WK.MesAno(periodo.InicioVisualizacao);
					if ((periodo.TerminoVisualizacao.Ano == ano) && (periodo.TerminoVisualizacao < filtro.CompetenciaFinal))
						filtro.CompetenciaFinal = new WK.MesAno(periodo.TerminoVisualizacao);
				}
				WK.Radar.Folha.Objetos.IndiceFGTS[] dados = IndiceFGTSBiz.Busca(filtro);
				// Ordering comes from the comparison that IndiceFGTS itself provides.
				Array.Sort(dados);
				lista.AddRange(dados);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				WK.Radar.RadarInstance.InicializouEmpresa -= new WK.Radar.EmpresaEventHandler(OnInicializouEmpresa);
				this.GravaRegistros -= new WK.Windows.Forms.RegistroEventHandler(OnGravaRegistros);
				this.RegistrosGravados -= new WK.Windows.Forms.RegistroEventHandler(OnRegistrosGravados);
				this.ExcluiRegistros -= new WK.Windows.Forms.RegistroEventHandler(OnExcluiRegistros);
				this.RegistrosExcluidos -= new WK.Windows.Forms.RegistroEventHandler(OnRegistrosExcluidos);

				if (this.indiceFGTSBiz != null)
					this.indiceFGTSBiz.Dispose();
				this.list = null;
			}

			base.Dispose(disposing);
		}

		private void OnInicializouEmpresa(object sender, WK.Radar.EmpresaEventArgs e)
		{
			// If no business object exists yet, nothing is done here, because the getter will
			// create one for the then-current company.
			if (this.indiceFGTSBiz != null)
				this.indiceFGTSBiz.Empresa = e.Empresa;
		}

		public override object DataSource
		{
			get { return WK.CollectionHelper.GetSynchronizedList(this.list); }
		}

		private void OnGravaRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
			WK.Windows.Forms.RegistroCollection novos = new WK.Windows.Forms.RegistroCollection();
			object[] editados = e.Registros.GetEditados();
			object[] iniciais = e.Registros.GetIniciais();
			// Initial and edited arrays are paired by index, so they must have the same length and
			// order.
			for (int i=0; i < editados.Length; i++)
			{
				WK.Radar.Folha.Objetos.IndiceFGTS obj = (WK.Radar.Folha.Objetos.IndiceFGTS)editados[i];
				// Grava receives obj by ref, so the stored instance may replace the edited one in
				// the pair passed on to OnRegistrosGravados.
				this.IndiceFGTSBiz.Grava(ref obj);
				novos.Add(new WK.Windows.Forms.Registro(iniciais[i], obj));
			}
			e.Registros.Clear();
			e.Registros.AddRange(novos);
		}

		private void OnRegistrosGravados(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
			IList lista = WK.CollectionHelper.GetSynchronizedList(this.list);
			foreach (WK.Windows.Forms.Registro Registro in e.Registros)
			{
				// An initial Id of 0 marks a new record, which is appended; otherwise the initial
				// instance is located and replaced, and it is skipped if it is no longer in the
				// list.
				if ((Registro.Inicial as WK.Radar.Folha.Objetos.IndiceFGTS).Id == 0)
				{
					lista.Add(Registro.Editado);
				}
				else
				{
					int pos = lista.IndexOf(Registro.Inicial);
					if (pos != -1)
						lista[pos] = Registro.Editado;
				}
			}
		}

		private void OnExcluiRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
			WK.Windows.Forms.RegistroCollection novos = new WK.Windows.Forms.RegistroCollection();
			foreach (WK.Radar.Folha.Objetos.IndiceFGTS obj in (object[])e.Registros.GetIniciais())
			{
				this.IndiceFGTSBiz.Exclui(obj);
				// A null edited value is how each pair is marked as a deletion for
				// OnRegistrosExcluidos.
				novos.Add(new WK.Windows.Forms.Registro(obj, null));
			}
			e.Registros.Clear();
			e.Registros.AddRange(novos);
		}

		private void OnRegistrosExcluidos(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
			IList lista = WK.CollectionHelper.GetSynchronizedList(this.list);
			foreach (WK.Windows.Forms.Registro Registro in e.Registros)
			{
				WK.Radar.Folha.Objetos.IndiceFGTS obj = Registro.Inicial as WK.Radar.Folha.Objetos.IndiceFGTS;
				// Records that are not found in the list are ignored.
				int pos = lista.IndexOf(obj);
				if (pos != -1)
					lista.RemoveAt(pos);
			}
		}

	}

}
