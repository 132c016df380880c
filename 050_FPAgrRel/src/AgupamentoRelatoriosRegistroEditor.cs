/*
 * Keeps an in-memory list of report groupings behind a record editor and keeps it in step with
 * storage. The list is filled from the business object when a company is already open or gets
 * opened. SetDataSource and MostraAgrupamentosDoTipo can also replace its contents. Save and
 * delete events first call the business object. The after-events then patch the same list by
 * matching each record's initial object. Each access to the list goes through
 * WK.CollectionHelper.GetSynchronizedList.
 */
using System;
using System.Collections;
using System.Linq;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;

namespace FPAgrRel
{
	public class AgupamentoRelatoriosRegistroEditor : RadarRegistroEditor
	{
		private AgrupamentoRelatoriosBiz agrupamentoRelatoriosBiz = null;
		private ArrayList list = new ArrayList();

		public AgupamentoRelatoriosRegistroEditor()
		{
			RegistroType = typeof(AgrupamentoRelatorios);
			// Subscribed here and removed in Dispose, so each company change reloads the list for
			// the new company.
			WK.Radar.RadarInstance.InicializouEmpresa += new WK.Radar.EmpresaEventHandler(OnInicializouEmpresa);
			GravaRegistros += new WK.Windows.Forms.RegistroEventHandler(OnGravaRegistros);
			RegistrosGravados += new WK.Windows.Forms.RegistroEventHandler(OnRegistrosGravados);
			ExcluiRegistros += new WK.Windows.Forms.RegistroEventHandler(OnExcluiRegistros);
			RegistrosExcluidos += new WK.Windows.Forms.RegistroEventHandler(OnRegistrosExcluidos);
			// Without an open company, the list stays empty until InicializouEmpresa fires.
			if (WK.Radar.RadarInstance.TemEmpresaAberta)
				BuscaAgrupamentosRelatorios();
		}

		/// <summary>
		/// Created on first use with the company that is current at that moment; later company
		/// changes update its Empresa instead of creating a new one.
		/// </summary>
		internal AgrupamentoRelatoriosBiz AgrupamentoRelatoriosBiz => agrupamentoRelatoriosBiz ?? (agrupamentoRelatoriosBiz = new AgrupamentoRelatoriosBiz(WK.Radar.RadarInstance.EmpresaAtual));

		private void BuscaAgrupamentosRelatorios()
		{
			ArrayList list = WK.CollectionHelper.GetSynchronizedList(this.list);
			list.Clear();
			list.AddRange(AgrupamentoRelatoriosBiz.Busca());
		}

		private void OnInicializouEmpresa(object sender, WK.Radar.EmpresaEventArgs e)
		{
			// Only an already created business object needs its company switched; otherwise the
			// getter creates one for e.Empresa during the reload below.
			if (agrupamentoRelatoriosBiz != null)
				AgrupamentoRelatoriosBiz.Empresa = e.Empresa;
			BuscaAgrupamentosRelatorios();
		}

		public void SetDataSource(ArrayList lista)
		{
			ArrayList list = WK.CollectionHelper.GetSynchronizedList(this.list);
			list.Clear();
			// Copies the caller's items, so later changes to lista don't alter the editor's list.
			list.AddRange(lista.ToArray());
		}

		public override object DataSource => WK.CollectionHelper.GetSynchronizedList(list);

		private void OnGravaRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
			var newRegistros = new WK.Windows.Forms.RegistroCollection();
			var editados = e.Registros.GetEditados();
			var iniciais = e.Registros.GetIniciais();
			var ocorrencias = new WK.OcorrenciaCollection();
			// Editados and iniciais are paired by index, so each saved object is wrapped with its
			// own original, which OnRegistrosGravados uses to locate it.
			for (var i = 0; i < editados.Length; i++)
			{
				var agrupamentoRelatorios = (AgrupamentoRelatorios)editados[i];
				// Grava takes the object by ref and may hand back a different instance, so the
				// record is rebuilt from the returned one.
				AgrupamentoRelatoriosBiz.Grava(ref agrupamentoRelatorios);
				newRegistros.Add(new WK.Windows.Forms.Registro(iniciais[i], agrupamentoRelatorios));
			}
			MostraOcorrencias(ocorrencias);
			// The event's records are replaced so that later handlers see the saved objects.
			e.Registros.Clear();
			e.Registros.AddRange(newRegistros);
		}

		private void MostraOcorrencias(WK.OcorrenciaCollection ocorrencias)
		{
			var columns = new WK.Windows.Forms.WKGridColumnCollection(new[]
			{
				new WK.Windows.Forms.WKGridColumn("Descrição", 180, "Message"),
				new WK.Windows.Forms.WKGridColumn(@"Detalhe", 350, "DetalheMessage")
			});

			WK.Radar.Windows.OcorrenciaForm.MostraOcorrencias(ocorrencias, columns, (RadarWinApp.Current).MainForm, "");
		}

		public override bool Exclui()
		{
			var registro = Selecionados[0].Editado as AgrupamentoRelatorios;
			if (System.Windows.Forms.MessageBox.Show("Tem certeza que deseja excluir este agrupamento de relatórios?",
				"Confirmação de exclusão", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				return base.Exclui();
			}
			return false;
		}

		private void OnExcluiRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
			object[] selecionados = e.Registros.GetIniciais();
			// Deletes by Id using the initial objects, the state loaded before any editing.
			foreach (AgrupamentoRelatorios agrupamento in selecionados)
			{
				AgrupamentoRelatoriosBiz.Exclui(agrupamento.Id);
			}
		}

		private void OnRegistrosExcluidos(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
			IList list = WK.CollectionHelper.GetSynchronizedList(this.list);
			foreach (WK.Windows.Forms.Registro registro in e.Registros)
			{
				AgrupamentoRelatorios agrupamentoRelatoriosInicial = registro.Inicial as AgrupamentoRelatorios;
				// Lookup uses the initial object's equality; a record that isn't found (-1) is
				// skipped.
				int i = list.IndexOf(agrupamentoRelatoriosInicial);
				if (i != -1)
					list.RemoveAt(i);
			}
		}

		public void OnRegistrosGravados(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
			IList list = WK.CollectionHelper.GetSynchronizedList(this.list);
			foreach (WK.Windows.Forms.Registro registro in e.Registros)
			{
				AgrupamentoRelatorios agrupamentoRelatoriosInicial = registro.Inicial as AgrupamentoRelatorios;
				// An Id of 0 on the initial object marks a new grouping: Id 0 appends the edited
				// object, while Id 5 replaces the list entry equal to the initial one.
				bool novo = agrupamentoRelatoriosInicial.Id == 0;
				if (novo)
				{
					list.Add(registro.Editado);
				}
				else
				{
					int i = list.IndexOf(registro.Inicial);
					if (i != -1)
						list[i] = registro.Editado;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				WK.Radar.RadarInstance.InicializouEmpresa -= new WK.Radar.EmpresaEventHandler(OnInicializouEmpresa);
				GravaRegistros -= new WK.Windows.Forms.RegistroEventHandler(OnGravaRegistros);
				RegistrosGravados -= new WK.Windows.Forms.RegistroEventHandler(OnRegistrosGravados);
				ExcluiRegistros -= new WK.Windows.Forms.RegistroEventHandler(OnExcluiRegistros);
				RegistrosExcluidos -= new WK.Windows.Forms.RegistroEventHandler(OnRegistrosExcluidos);
				agrupamentoRelatoriosBiz?.Dispose();
				list = null;
			}
			base.Dispose(disposing);
		}

		internal void MostraAgrupamentosDoTipo(TipoAgrupamentoRelatorios tipoAgrupamento)
		{
			IList agrupamentosRelatorios = WK.CollectionHelper.GetSynchronizedList(list);
			agrupamentosRelatorios.Clear();
			var agrupamentos = AgrupamentoRelatoriosBiz.Busca();
			// Nenhum means no type filter: with it every grouping is listed, otherwise only those
			// whose Tipo matches.
			foreach(var agrupamento in agrupamentos.Where(x => x.Tipo == tipoAgrupamento || tipoAgrupamento==TipoAgrupamentoRelatorios.Nenhum))
				agrupamentosRelatorios.Add(agrupamento);
		}
	}
}
