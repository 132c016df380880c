/*
 * Lets users edit Adicional records: saves and deletes go through AdicionalBiz, each change is
 * logged, and an in-memory list that backs the data source is kept in step. The list is reloaded
 * whenever a company is initialized, and is then patched after saves and deletes, so it does not
 * need a full reload. EntryPoint starts the Adicionais module application.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Windows;
using WK.Radar.Objetos;
using WK.Radar.Biz;
using WK.Windows;
using WK.Windows.Forms;

namespace DFAdicional
{
	[RegistroType(typeof(Adicional))]
	internal sealed class AdicionalRegistroEditor : RadarRegistroEditor
	{
		/// <summary>
		/// Propriedade que te da uma instância do objeto da <seealso cref="AdicionalBiz"/>.
		/// </summary>
		internal AdicionalBiz AdicionalBiz
		{
			// The instance is created on first access from RadarInstance.EmpresaAtual and reused
			// after that.
			get
			{
				if (adicionalBiz == null)
					adicionalBiz = new AdicionalBiz(RadarInstance.EmpresaAtual);

				return adicionalBiz;
			}
		}

		public AdicionalRegistroEditor()
		{
			// Handlers are attached only at run time, so the designer never subscribes to
			// RadarInstance.
			if (!this.DesignMode)
			{
				RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
				this.GravaRegistros += new RegistroEventHandler(OnGravaRegistros);
				this.RegistrosGravados += new RegistroEventHandler(OnRegistrosGravados);
				this.ExcluiRegistros += new RegistroEventHandler(OnExcluiRegistros);
				this.RegistrosExcluidos += new RegistroEventHandler(OnRegistrosExcluidos);
			}
		}

		/// <summary>
		/// Libera os recursos utilizados pelo Editor de Registro de Adicionais.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Detaches the same handlers that the constructor attached, and disposes the biz only
			// if it was ever created.
			if (disposing)
			{
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
				this.GravaRegistros -= new RegistroEventHandler(OnGravaRegistros);
				this.RegistrosGravados -= new RegistroEventHandler(OnRegistrosGravados);
				this.ExcluiRegistros -= new RegistroEventHandler(OnExcluiRegistros);
				this.RegistrosExcluidos -= new RegistroEventHandler(OnRegistrosExcluidos);

				adicionalBiz?.Dispose();
				list = null;
			}

			base.Dispose(disposing);
		}

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			// If no biz exists yet, the AdicionalBiz property below creates one from
			// RadarInstance.EmpresaAtual.
			if (adicionalBiz != null)
				adicionalBiz.Empresa = e.Empresa;

			// Contents are replaced in place, so the list object that DataSource returns stays the
			// same.
			ArrayList eList = CollectionHelper.GetSynchronizedList(list);
			eList.Clear();
			eList.AddRange(AdicionalBiz.Busca());
		}

		/// <summary>
		/// Propriedade de apenas leitura que ira retornar o datasource de Adicionais.
		/// </summary>
		public override object DataSource
		{
			get { return CollectionHelper.GetSynchronizedList(list); }
		}

		/// <summary>
		/// Replaces the contents with the filtered records, keeping the same backing list.
		/// </summary>
		public override void SetDataSourceFiltrado(ArrayList arrayList)
		{
			ArrayList eList = CollectionHelper.GetSynchronizedList(this.list);
			eList.Clear();
			eList.AddRange(arrayList.ToArray());
		}

		private AdicionalBiz adicionalBiz;
		private ArrayList list = new ArrayList();

		private void OnGravaRegistros(object sender, RegistroEventArgs e)
		{
			RegistroCollection newCollection = new RegistroCollection();

			// Edited and initial records are paired by their index.
			object[] editados = e.Registros.GetEditados();
			object[] iniciais = e.Registros.GetIniciais();

			for (int i = 0; i < editados.Length; i++)
			{
				Adicional registro = (Adicional)editados[i];
				Adicional inicial = (Adicional)iniciais[i];

				// Grava takes the record by ref, so the saved instance it hands back is the one
				// that gets logged and stored.
				AdicionalBiz.Grava(ref registro);

				GeraLog(registro, inicial);

				newCollection.Add(new Registro(iniciais[i], registro));
			}
			// Swaps the event's records for pairs that hold the saved instances.
			e.Registros.Clear();
			e.Registros.AddRange(newCollection);
		}

		private void OnExcluiRegistros(object sender, RegistroEventArgs e)
		{
			foreach (Adicional registro in e.Registros.GetIniciais())
			{
				AdicionalBiz.Exclui(registro.Id);
				// The record's hash code serves as the log key, as it does in GeraLog.
				this.LogExclusao(registro.GetHashCode(), TipoProcessoLog.Adicionais, LogDFBiz.CriaMensagem(registro));
			}
		}

		private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
		{
			ArrayList eList = CollectionHelper.GetSynchronizedList(list);

			foreach (Registro registro in e.Registros)
			{
				Adicional reg = (Adicional)registro.Inicial;
				// Records not found in the list are skipped.
				int index = eList.IndexOf(reg);

				if (index != -1)
					eList.RemoveAt(index);
			}
		}

		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			ArrayList eList = CollectionHelper.GetSynchronizedList(list);

			foreach (Registro registro in e.Registros)
			{
				// An initial Id of 0 marks a new record, which is appended. Any other Id replaces
				// the initial record at its position, or does nothing if that record is absent.
				if (((Adicional)registro.Inicial).Id == 0)
				{
					eList.Add(registro.Editado);
				}
				else
				{
					int index = eList.IndexOf(registro.Inicial);
					if (index != -1)
					{
						eList[index] = registro.Editado;
					}
				}
			}
		}

		private void GeraLog(Adicional registro, Adicional inicial)
		{
			// A nonzero initial Id means an update, logged as before/after only when something
			// changed. Id 0 is logged as an inclusion.
			if (inicial.Id != 0)
			{
				var ms = LogDFBiz.CriaMensagemDePara(inicial, registro);
				if (ms.RegistroFoiAlterado())
				{
					this.AlteracaoDe(inicial.GetHashCode(), TipoProcessoLog.Adicionais, ms.De);
					this.AlteracaoPara(registro.GetHashCode(), TipoProcessoLog.Adicionais, ms.Para);
				}
			}
			else
			{
				this.LogInclusao(registro.GetHashCode(), TipoProcessoLog.Adicionais, LogDFBiz.CriaMensagem(registro));
			}
		}
	}

	public sealed class EntryPoint
	{
		/// <summary>
		/// Windows Forms requires a single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			RadarWinApp app = new RadarWinApp();
			app.Nome = "Adicionais";
			RadarInstance.Modulo = Modulo.Adicionais;
			app.Run(typeof(MainForm));
		}
	}
}
