/*
 * Keeps the ValorContabil records shown by the form in one ArrayList, always handed out through a
 * synchronized wrapper. The list is refilled from ValorContabilBiz whenever a company is
 * initialized. On saving, each edited value is written through the Biz and the event's records are
 * rebuilt around the saved objects, which RegistrosGravados then merges into the list by replacing
 * or adding.
 */
using System.Collections;

namespace FPVlrCon
{
	[WK.Windows.Forms.RegistroType(typeof(WK.Radar.Folha.Objetos.ValorContabil))]
	internal class ValorContabilRegistroEditor : WK.Radar.Windows.RadarRegistroEditor
	{
		ArrayList list = new ArrayList();
		private WK.Radar.Folha.Biz.ValorContabilBiz valorContabilBiz = null;
		private WK.Radar.Biz.EventoBiz eventoBiz = null;

		public ValorContabilRegistroEditor()
		{
			this.RegistroType = typeof(WK.Radar.Folha.Objetos.ValorContabil);
			WK.Radar.RadarInstance.InicializouEmpresa += new WK.Radar.EmpresaEventHandler(OnInicializouEmpresa);
			this.GravaRegistros += new WK.Windows.Forms.RegistroEventHandler(OnGravaRegistros);
			this.RegistrosGravados += new WK.Windows.Forms.RegistroEventHandler(OnRegistrosGravados);
		}

		internal WK.Radar.Folha.Biz.ValorContabilBiz ValorContabilBiz
		{
			get { return this.valorContabilBiz ?? (this.valorContabilBiz = new WK.Radar.Folha.Biz.ValorContabilBiz(WK.Radar.RadarInstance.EmpresaAtual)); }
		}

		internal WK.Radar.Biz.EventoBiz EventoBiz
		{
			get { return this.eventoBiz ?? (this.eventoBiz = new WK.Radar.Biz.EventoBiz(WK.Radar.RadarInstance.EmpresaAtual)); }
		}

		public override object DataSource
		{
			// The wrapper shares the same underlying list, so changes through it reach list and
			// the grid bound to it.
			get { return WK.CollectionHelper.GetSynchronizedList(this.list); }
		}

		/// <summary>Shows these values (the filter's result) in place of the list's contents.</summary>
		public void SetDataSource(ArrayList lista)
		{
			// Clears and refills the same list object, so a grid already bound to DataSource sees
			// the new contents without a new reference.
			ArrayList dados = WK.CollectionHelper.GetSynchronizedList(this.list);
			dados.Clear();
			dados.AddRange(lista);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				WK.Radar.RadarInstance.InicializouEmpresa -= new WK.Radar.EmpresaEventHandler(OnInicializouEmpresa);
			base.Dispose(disposing);
		}

		/// <summary>Subscribed before MainForm's handler, which reads the list this fills.</summary>
		private void OnInicializouEmpresa(object sender, WK.Radar.EmpresaEventArgs e)
		{
			// The Biz objects are kept across companies and only get the new company; the first
			// access creates them for EmpresaAtual.
			this.ValorContabilBiz.Empresa = e.Empresa;
			this.EventoBiz.Empresa = e.Empresa;
			this.SetDataSource(new ArrayList(this.ValorContabilBiz.Busca()));
		}

		private void OnGravaRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
			WK.Windows.Forms.RegistroCollection novos = new WK.Windows.Forms.RegistroCollection();
			object[] editados = e.Registros.GetEditados();
			object[] iniciais = e.Registros.GetIniciais();
			// Edited and initial arrays are paired by index, so both must come from the same
			// collection in the same order.
			for (int i = 0; i < editados.Length; i++)
			{
				WK.Radar.Folha.Objetos.ValorContabil obj = (WK.Radar.Folha.Objetos.ValorContabil)editados[i];
				// Grava may return another instance by ref; the new Registro pairs the initial
				// value with the saved one.
				this.ValorContabilBiz.Grava(ref obj);
				novos.Add(new WK.Windows.Forms.Registro(iniciais[i], obj));
			}
			// The event's collection is replaced so later RegistrosGravados handlers see the saved
			// objects.
			e.Registros.Clear();
			e.Registros.AddRange(novos);
		}

		private void OnRegistrosGravados(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
			IList lista = WK.CollectionHelper.GetSynchronizedList(this.list);
			foreach (WK.Windows.Forms.Registro registro in e.Registros)
			{
				// IndexOf compares with Equals; a saved value not found is appended as new,
				// otherwise it replaces the matching entry.
				int pos = lista.IndexOf(registro.Editado);
				if (pos == -1)
					lista.Add(registro.Editado);
				else
					lista[pos] = registro.Editado;
			}
		}
	}
}
