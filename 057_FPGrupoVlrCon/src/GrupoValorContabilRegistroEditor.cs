/*
 * Edits the payroll's accounting-value groups through the generic registro editor. The groups live
 * in one ArrayList that is always reached through CollectionHelper's synchronized wrapper, which
 * is also what DataSource hands out; AtualizaRegistros fills it from the business object. Saving
 * and deleting run in two steps: GravaRegistros and ExcluiRegistros write through
 * GrupoValorContabilBiz, then RegistrosGravados and RegistrosExcluidos mirror the outcome into the
 * list. Both business objects follow whichever company RadarInstance opens.
 */
using System.Collections;
using WK;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace FPGrupoVlrCon
{
	[RegistroType(typeof(GrupoValorContabil))]
	public class GrupoValorContabilRegistroEditor : RadarRegistroEditor
	{
		GrupoValorContabilBiz grupoValorContabilBiz;
		ValorContabilBiz valorContabilBiz;
		ArrayList list = new ArrayList();

		/// <summary>Created lazily for the current company; OnInicializouEmpresa moves both to a newly opened one.</summary>
		public GrupoValorContabilBiz GrupoValorContabilBiz
		{
			get { return grupoValorContabilBiz ?? (grupoValorContabilBiz = new GrupoValorContabilBiz(RadarInstance.EmpresaAtual)); }
		}

		public ValorContabilBiz ValorContabilBiz
		{
			get { return valorContabilBiz ?? (valorContabilBiz = new ValorContabilBiz(RadarInstance.EmpresaAtual)); }
		}

		public GrupoValorContabilRegistroEditor()
		{
			this.RegistroType = typeof(GrupoValorContabil);
			// The static event holds a reference to this editor, which is why Dispose
			// unsubscribes.
			RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
			this.GravaRegistros += OnGravaRegistros;
			this.ExcluiRegistros += OnExcluiRegistros;
			this.RegistrosGravados += OnRegistrosGravados;
			this.RegistrosExcluidos += OnRegistrosExcluidos;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
			base.Dispose(disposing);
		}

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			// The fields are replaced rather than nulled, so every later call works on the newly
			// opened company.
			grupoValorContabilBiz = new GrupoValorContabilBiz(e.Empresa);
			valorContabilBiz = new ValorContabilBiz(e.Empresa);
		}

		public override object DataSource
		{
			get { return CollectionHelper.GetSynchronizedList(this.list); }
		}

		/// <summary>Reloads the company's groups.</summary>
		public void AtualizaRegistros()
		{
			var lista = CollectionHelper.GetSynchronizedList(this.list);
			lista.Clear();
			lista.AddRange(GrupoValorContabilBiz.Busca());
		}

		void OnGravaRegistros(object sender, RegistroEventArgs e)
		{
			RegistroCollection novos = new RegistroCollection();
			var editados = e.Registros.GetEditados();
			var iniciais = e.Registros.GetIniciais();
			// Editados and iniciais are read as parallel arrays: the i-th edited record is paired
			// with the i-th initial one.
			for (int i = 0; i < editados.Length; i++)
			{
				var registro = (GrupoValorContabil)editados[i];
				// Grava may hand back a different instance through ref, and that stored copy is
				// what goes into the new Registro.
				GrupoValorContabilBiz.Grava(ref registro);
				novos.Add(new Registro(iniciais[i], registro));
			}
			// Swapping the contents lets the RegistrosGravados handlers see the stored copies
			// instead of the edited ones.
			e.Registros.Clear();
			e.Registros.AddRange(novos);
		}

		void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			ArrayList lista = CollectionHelper.GetSynchronizedList(this.list);
			foreach (Registro item in e.Registros)
			{
				// Groups are found by their Equals: a known group is replaced in place and a new
				// one is appended.
				int index = lista.IndexOf(item.Editado);
				if (index == -1)
					lista.Add(item.Editado);
				else
					lista[index] = item.Editado;
			}
		}

		void OnExcluiRegistros(object sender, RegistroEventArgs e)
		{
			foreach (GrupoValorContabil registro in e.Registros.GetIniciais())
				GrupoValorContabilBiz.Exclui(registro);
		}

		void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
		{
			ArrayList lista = CollectionHelper.GetSynchronizedList(this.list);
			foreach (Registro item in e.Registros)
				lista.Remove(item.Inicial);
		}
	}
}
