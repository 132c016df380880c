/*
 * Edits Programacao records, keeping an in-memory list as its DataSource and syncing that list
 * with ProgramacaoBiz. When a company is initialized, it repoints the business objects, reads the
 * movement period from FilialBiz and reloads the list for the visualization range. Saving and
 * deleting happen in two stages: the save and delete handlers persist each record and rewrite the
 * event's Registro pairs, and the handlers for the finished save and delete then apply those pairs
 * to the list. Every list access goes through CollectionHelper.GetSynchronizedList.
 */
using System;
using System.Collections;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace DFProg
{
	[RegistroType(typeof(Programacao))]
	internal sealed class ProgramacaoRegistroEditor : RadarRegistroEditor
	{
		/// <summary>
		/// Backs DataSource. It is readonly and is only cleared and refilled in place, so the same
		/// instance stays bound.
		/// </summary>
		private readonly ArrayList list = new ArrayList();

		private ProgramacaoBiz programacaoBiz;
		internal ProgramacaoBiz ProgramacaoBiz
		{
            // Created on first use with the current company; OnInicializouEmpresa only updates
            // instances that already exist.
            get { return this.programacaoBiz ?? (this.programacaoBiz = new ProgramacaoBiz(RadarInstance.EmpresaAtual)); }
		}

		private FilialBiz filialBiz;
        internal FilialBiz FilialBiz
        {
            get { return this.filialBiz ?? (this.filialBiz = new FilialBiz(RadarInstance.EmpresaAtual)); }
        }

        public TipoProgramacao TipoProgramacao { get; set; }

        /// <summary>
        /// Null until OnInicializouEmpresa reads it with a company open, and the four MesAno
        /// properties below dereference it.
        /// </summary>
        private PeriodoMovimentacaoBloqueio periodoMovimentacao;

        internal MesAno InicioVisualizacao
        {
            get { return this.periodoMovimentacao.InicioVisualizacao; }
        }

        internal MesAno TerminoVisualizacao
        {
            get { return this.periodoMovimentacao.TerminoVisualizacao; }
        }

        internal MesAno InicioMovimentacao
        {
            get { return this.periodoMovimentacao.InicioMovimentacao; }
        }

        internal MesAno TerminoMovimentacao
        {
            get { return this.periodoMovimentacao.TerminoMovimentacao; }
        }

        public ProgramacaoRegistroEditor()
		{
			if (this.DesignMode)
				return;

			RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
			this.GravaRegistros += OnGravaRegistros;
			this.RegistrosGravados += OnRegistrosGravados;
			this.ExcluiRegistros += OnExcluiRegistros;
			this.RegistrosExcluidos += OnRegistrosExcluidos;
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// RadarInstance.InicializouEmpresa is static, so detaching stops it from holding
				// this editor alive and calling it after disposal.
				RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
				this.GravaRegistros -= OnGravaRegistros;
				this.RegistrosGravados -= OnRegistrosGravados;
				this.ExcluiRegistros -= OnExcluiRegistros;
				this.RegistrosExcluidos -= OnRegistrosExcluidos;
				
				if (this.programacaoBiz != null)
					this.programacaoBiz.Dispose();

                if (this.filialBiz != null)
                    this.filialBiz.Dispose();
                
                if (this.list != null)
				{
					this.list.Clear();
					this.list.TrimToSize();
				}
			}

			base.Dispose(disposing);
		}
		
		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			if (this.programacaoBiz != null)
				this.programacaoBiz.Empresa = e.Empresa;

		    if (this.filialBiz != null)
		        this.filialBiz.Empresa = e.Empresa;

            // Without an open company the previously read period is kept, and the reload below
            // uses it.
            if (RadarInstance.TemEmpresaAberta)
                this.periodoMovimentacao = this.FilialBiz.LePeriodoMovimentacaoBloqueio();

		    this.CarregaProgramacoes(new ProgramacaoFiltro
		    {
		        DataInicial = this.InicioVisualizacao.DataInicial,
		        DataFinal = this.TerminoVisualizacao.DataFinal
		    });
		}

		public void CarregaProgramacoes(ProgramacaoFiltro filtro)
		{
			// Overwrites the caller's filter with this editor's type, so every load is limited to
			// TipoProgramacao.
			filtro.TipoProgramacao = this.TipoProgramacao;

			var list1 = CollectionHelper.GetSynchronizedList(list);
			list1.Clear();
			list1.AddRange(this.ProgramacaoBiz.Busca(filtro));
		}

		public override object DataSource
		{
			get { return CollectionHelper.GetSynchronizedList(list); }
		}

		private void OnGravaRegistros(object sender, RegistroEventArgs e)
		{
			var registrosAlterados = new RegistroCollection();

			object[] editados = e.Registros.GetEditados();
			object[] iniciais = e.Registros.GetIniciais();

			for (int i = 0; i < editados.Length; i++)
			{
				// Grava takes the record by ref and may hand back a different instance; that
				// result is paired with iniciais[i], so iniciais must line up with editados.
				var programacao = (Programacao)editados[i];
				this.ProgramacaoBiz.Grava(ref programacao);
				registrosAlterados.Add(new Registro(iniciais[i], programacao));
			}

			e.Registros.Clear();
			e.Registros.AddRange(registrosAlterados);
		}

		private void OnExcluiRegistros(object sender, RegistroEventArgs e)
		{
			object[] editados = e.Registros.GetEditados();
			object[] iniciais = e.Registros.GetIniciais();

			var registrosRemovidos = new RegistroCollection();

			for (int i = 0; i < editados.Length; i++)
			{
				var programacao = (Programacao)editados[i];
				this.ProgramacaoBiz.Exclui(programacao.Id);
				// A null edited value marks the pair as removed, and OnRegistrosExcluidos then
				// removes the initial object from the list.
				registrosRemovidos.Add(new Registro(iniciais[i], null));
			}

			e.Registros.Clear();
			e.Registros.AddRange(registrosRemovidos);
		}

		private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
		{
			var list1 = CollectionHelper.GetSynchronizedList(list);
			
			foreach (Registro atual in e.Registros)
				list1.Remove(atual.Inicial);
		}

		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			var list1 = CollectionHelper.GetSynchronizedList(list);

			foreach (Registro registro in e.Registros)
			{
				var programacao = registro.Inicial as Programacao;

				if (programacao == null)
					continue;

				// An initial Id of 0 marks a record not yet in the list, so the saved one is
				// appended. Otherwise the saved instance replaces the initial one at its index,
				// and nothing happens if the initial object is no longer listed.
				if (programacao.Id == 0)
				{
					list1.Add(registro.Editado);
				}
				else
				{
					var index = list1.IndexOf(registro.Inicial);
					if (index != -1)
					{
						list1[index] = registro.Editado;
					}
				}
			}
		}

		public override void SetDataSourceFiltrado(ArrayList lista)
		{
			var list1 = CollectionHelper.GetSynchronizedList(list);
			list1.Clear();
			// Copies the filtered items into the existing list instead of adopting lista, which
			// keeps DataSource bound to the same instance.
			list1.AddRange(lista.ToArray());
		}
	}
}
