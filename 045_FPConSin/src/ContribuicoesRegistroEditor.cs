/*
 * Keeps a grid-bound list of ContribuicaoSindical records in step with the business layer for the
 * open company. The constructor subscribes to company initialization and to the base editor's save
 * and delete events. Loading goes through MostraContribuicoes, which replaces the list contents
 * with what ContribuicaoBiz.Busca returns for a filter. On save or delete, OnGravaRegistros and
 * OnExcluiRegistros persist each edited record and rebuild the event's record pairs.
 * OnRegistrosGravados and OnRegistrosExcluidos then patch the list by matching the initial
 * objects.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Windows;
using WK.Windows.Forms;
using WK.Radar.Biz.Helpers;
using WK.Radar.Objetos;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Biz.Helpers;
using WK.Radar.Folha.Objetos;

namespace FPConSin
{
	public class ContribuicoesRegistroEditor : RadarRegistroEditor
	{
		#region Variáveis, construtor e encapsulamento

        private ContribuicaoSindicalBiz contribuicaoBiz;
        private FilialBiz filialBiz;
        private SindicatoBiz sindicatoBiz;
        private FuncionarioBiz funcionarioBiz;
        private FuncionarioFolhaHelper funcionarioHelper;

        /// <summary>
        /// Clears and refills the existing list through its synchronized wrapper instead of
        /// assigning a new ArrayList, so the field that DataSource wraps is kept.
        /// </summary>
        public void SetDataSource(ArrayList lista)
        {
            ArrayList arr = CollectionHelper.GetSynchronizedList(this.list);
            arr.Clear();
            arr.AddRange(lista.ToArray());
        }

        //NÃO MEXER! Essa lista é usada como DataSource do grid!
        private ArrayList list = new ArrayList();

		public ContribuicoesRegistroEditor() : base()
		{
			RegistroType = typeof(ContribuicaoSindical);

			// Subscribing here makes a later company switch retarget the Biz objects and reload
			// the grid.
			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);

			GravaRegistros += OnGravaRegistros;
			RegistrosGravados += OnRegistrosGravados;
			ExcluiRegistros += OnExcluiRegistros;
			RegistrosExcluidos += OnRegistrosExcluidos;
			
			// Loads at once only when a company is already open; otherwise the first
			// OnInicializouEmpresa does the loading.
			if (RadarInstance.TemEmpresaAberta)
			{
				BuscaContribuicoes();
			}
		}

        internal ContribuicaoSindicalBiz ContribuicaoBiz
        {
            // Each Biz object is created on first access for the company current at that moment;
            // OnInicializouEmpresa retargets it afterwards.
            get { return contribuicaoBiz ?? (contribuicaoBiz = new ContribuicaoSindicalBiz(RadarInstance.EmpresaAtual)); }
        }

        internal FilialBiz FilialBiz
        {
            get { return filialBiz ?? (filialBiz = new FilialBiz(RadarInstance.EmpresaAtual)); }
        }

        internal SindicatoBiz SindicatoBiz
        {
            get { return sindicatoBiz ?? (sindicatoBiz = new SindicatoBiz(RadarInstance.EmpresaAtual)); }
        }

        internal FuncionarioBiz FuncionarioBiz
        {
            get { return funcionarioBiz ?? (funcionarioBiz = new FuncionarioBiz(RadarInstance.EmpresaAtual)); }
        }

        internal FuncionarioFolhaHelper FuncionarioHelper
        {
            get { return funcionarioHelper ?? (funcionarioHelper = new FuncionarioFolhaHelper(RadarInstance.EmpresaAtual)); }
        }

        private void BuscaContribuicoes()
        {
            MostraContribuicoes(new ContribuicaoSindicalFiltro());
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			// Only Biz objects already created are retargeted; ones not yet created get the new
			// company when first accessed.
			if (contribuicaoBiz != null) contribuicaoBiz.Empresa = e.Empresa;
			if (filialBiz != null) filialBiz.Empresa = e.Empresa;
			if (sindicatoBiz != null) sindicatoBiz.Empresa = e.Empresa;
			if (funcionarioBiz != null) funcionarioBiz.Empresa = e.Empresa;

            // The helper is dropped rather than retargeted, so the next FuncionarioHelper access
            // builds a new one for the new company.
            funcionarioHelper = null;

			BuscaContribuicoes();
		}

		public override object DataSource
		{
			get { return CollectionHelper.GetSynchronizedList(list); }
		}

        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            // iniciais and editados are parallel arrays: index i pairs a record's state before
            // editing with its edited state.
            var ocorrencias = new RegistroCollection();
            var iniciais = e.Registros.GetIniciais();
            var editados = e.Registros.GetEditados();
            var oco = new OcorrenciaCollection();
           
            for (var i = 0; i < editados.Length; i++)
            {
                var con = (ContribuicaoSindical)editados[i];
                // Grava takes the record by ref, so the pair below stores whatever Grava leaves in
                // con, not the object as edited.
                ContribuicaoBiz.Grava(ref con);
                
                ocorrencias.Add(new Registro(iniciais[i], con));
            }

            // The event's collection is replaced so that the RegistrosGravados handler receives
            // initial/saved pairs.
            e.Registros.Clear();
            e.Registros.AddRange(ocorrencias);
        }

		public override bool Exclui()
		{
			// Only the first selected record is checked against the lock period.
			ContribuicaoSindical conSin = this.Selecionados[0].Editado as ContribuicaoSindical;
            var periodo = ContribuicaoBiz.LePeriodoMovimentacaoBloqueio();

            // Ano 0 skips the check; otherwise, if BloquearAte ends in year N, any contribution
            // with Ano up to N is refused, and N+1 passes.
            if (conSin.Ano != 0 && conSin.Ano <= periodo.BloquearAte.DataFinal.Year)
            {
                MessageBox.Show(string.Format("Não é permitido excluir contribuições com data menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodo.BloquearAte), "Radar Folha", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

			// base.Exclui runs only after both the lock check and a Yes answer.
			if (MessageBox.Show("Deseja efetuar a exclusão desta contribuição?", "Confirmação de exclusão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return false;
			}
			return base.Exclui();
		}

		private void OnExcluiRegistros(object sender, RegistroEventArgs e)
		{
			RegistroCollection registros = new RegistroCollection();

			object[] editados = e.Registros.GetEditados();
			object[] iniciais = e.Registros.GetIniciais();

			int i;
			for (i = 0; i < editados.Length; i++)
			{
                ContribuicaoSindical con = (ContribuicaoSindical)editados[i];
				ContribuicaoBiz.Exclui(ref con);
                
                if (con.Excluido)
				{
					registros.Add(new Registro(iniciais[i], con));					
				}
				else
				{
					// A null edited value marks a record that Exclui deleted.
					// OnRegistrosExcluidos then removes the row, because it treats null as gone.
					registros.Add(new Registro(iniciais[i], null));
				}
			}
			// The rebuilt pairs are what OnRegistrosExcluidos uses to update the list.
			e.Registros.Clear();
			e.Registros.AddRange(registros);
		}

		private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
		{
			ArrayList arr = CollectionHelper.GetSynchronizedList(this.list);

			foreach (Registro reg in e.Registros)
			{
                ContribuicaoSindical inicial = reg.Inicial as ContribuicaoSindical;
                ContribuicaoSindical editado = reg.Editado as ContribuicaoSindical;

				// IndexOf matches the initial object with Equals; records that are not in the list
				// are ignored.
				int i = arr.IndexOf(inicial);
				if (i != -1)
				{
                    if (editado == null)
						arr.RemoveAt(i);
					else
						arr[i] = editado;
				}
			}
		}

		public void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
            ArrayList arr = CollectionHelper.GetSynchronizedList(this.list);
			foreach (Registro reg in e.Registros)
			{
                ContribuicaoSindical inicial = reg.Inicial as ContribuicaoSindical;
                ContribuicaoSindical editado = reg.Editado as ContribuicaoSindical;
 
                // A record is treated as new when its initial Id is 0 or the saved Id differs.
                // Example: inicial.Id 0 and editado.Id 15 appends editado; inicial.Id 7 and
                // editado.Id 7 replaces the row holding inicial. A null editado leaves the list
                // unchanged.
                if (inicial.Id == 0 || (editado != null && inicial.Id != editado.Id))
				{
                    if (editado != null)	
					    arr.Add(editado);
				}
				else
				{
                    if (editado != null)	
                    {
                        int i = arr.IndexOf(inicial);
                        if (i != -1)
                            arr[i] = editado;
                    }
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detaching from RadarInstance stops company changes from reaching this editor
				// after disposal.
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
				GravaRegistros -= OnGravaRegistros;
				RegistrosGravados -= OnRegistrosGravados;
				ExcluiRegistros -= OnExcluiRegistros;
				RegistrosExcluidos -= OnRegistrosExcluidos;

				if (filialBiz != null) filialBiz.Dispose();
				if (contribuicaoBiz != null) contribuicaoBiz.Dispose();
				if (funcionarioBiz != null) funcionarioBiz.Dispose();
				if (funcionarioHelper != null) funcionarioHelper.Dispose();

				list = null;
			}
			base.Dispose(disposing);
		}

        public void MostraContribuicoesPeriodo(MesAno inicial, MesAno final)
        {
            var filtro = new ContribuicaoSindicalFiltro();
            // The filter runs from the start date of inicial to the end date of final.
            filtro.DataInicial = inicial.DataInicial;
            filtro.DataFinal = final.DataFinal;
            MostraContribuicoes(filtro);
        }

        /// <summary>
        /// This overload filters only by the given employee id and sets no date range.
        /// </summary>
        public void MostraContribuicoesPeriodo(uint idFuncionario)
        {
            var filtro = new ContribuicaoSindicalFiltro();
            filtro.AdicionaFuncionario(idFuncionario);
            MostraContribuicoes(filtro);
        }

        private void MostraContribuicoes(ContribuicaoSindicalFiltro filtro)
        {
            // The list is cleared in place before being refilled; BuscaContribuicoes passes a
            // filter with no criteria set.
            ArrayList arr = CollectionHelper.GetSynchronizedList(this.list);
            arr.Clear();
            arr.AddRange(ContribuicaoBiz.Busca(filtro));
        }
		#endregion
	}
}
