/*
 * Base editor for substituted contributions, holding the rows it shows in one ArrayList. It builds
 * its business objects for the open company the first time they are read, and reads the period
 * limits once a company is open. When another company opens, the handler points any business
 * objects already built at that company and reads the limits again. Subclasses fill the list
 * through the abstract Mostra methods. DataSource and SetDataSource always go through the
 * synchronized wrapper of that same list.
 */
namespace FPContSub
{
    using System.Collections;
    using WK;
    using WK.Radar;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;
    using WK.Radar.Windows;

    public abstract class ContribuicaoRegistroEditor : RadarRegistroEditor
    {
        /// <summary>
        /// The rows the editor shows. Outside Dispose it is read and written only through
        /// CollectionHelper.GetSynchronizedList, so the bound view and the Mostra methods share one
        /// list.
        /// </summary>
        protected readonly ArrayList list = new ArrayList();

        private FuncionarioBiz funcionarioBiz;
        internal FuncionarioBiz FuncionarioBiz
        {
            get
            {
                // This is built on the first read for the company open at that moment. Later
                // company changes reach it through OnInicializouEmpresa instead of a rebuild.
                if (funcionarioBiz == null)
                    funcionarioBiz = new FuncionarioBiz(RadarInstance.EmpresaAtual);
                return funcionarioBiz;
            }
        }

        private ContribuicaoSubstituidaBiz contribuicaoSubstituidaBiz;
        internal ContribuicaoSubstituidaBiz ContribuicaoSubstituidaBiz
        {
            get
            {
                if (contribuicaoSubstituidaBiz == null)
                    contribuicaoSubstituidaBiz = new ContribuicaoSubstituidaBiz(RadarInstance.EmpresaAtual);
                return contribuicaoSubstituidaBiz;
            }
        }

        /// <summary>
        /// This stays null until a company is open, so the five properties below throw
        /// NullReferenceException if they are read before then.
        /// </summary>
        private PeriodoMovimentacaoBloqueio periodoMovimentacao;
        internal MesAno InicioVisualizacao => periodoMovimentacao.InicioVisualizacao;
        internal MesAno TerminoVisualizacao => periodoMovimentacao.TerminoVisualizacao;
        internal MesAno InicioMovimentacao => periodoMovimentacao.InicioMovimentacao;
        internal MesAno TerminoMovimentacao => periodoMovimentacao.TerminoMovimentacao;
        internal MesAno BloquearAte => periodoMovimentacao.BloquearAte;

        protected ContribuicaoRegistroEditor()
        {
            // In the designer nothing is subscribed and no period is read.
            if (DesignMode == false)
            {
                RadarInstance.AbriuEmpresa += OnInicializouEmpresa;

                if (RadarInstance.TemEmpresaAberta)
                    periodoMovimentacao = ContribuicaoSubstituidaBiz.LePeriodoMovimentacaoBloqueio();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribing first keeps later company openings from reaching an editor that
                // has been disposed.
                RadarInstance.AbriuEmpresa -= OnInicializouEmpresa;

                // Only business objects that were actually built get disposed; the
                // null-conditional calls skip the ones never read.
                funcionarioBiz?.Dispose();
                contribuicaoSubstituidaBiz?.Dispose();

                if (list != null)
                {
                    list.Clear();
                    list.TrimToSize();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Retargets existing business objects rather than replacing them, then reads the limits
        /// again through the property, which builds ContribuicaoSubstituidaBiz if it does not exist
        /// yet.
        /// </summary>
        protected virtual void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            if (funcionarioBiz != null)
                funcionarioBiz.Empresa = e.Empresa;

            if (contribuicaoSubstituidaBiz != null)
                contribuicaoSubstituidaBiz.Empresa = e.Empresa;

            if (RadarInstance.TemEmpresaAberta)
                periodoMovimentacao = ContribuicaoSubstituidaBiz.LePeriodoMovimentacaoBloqueio();
        }

        /// <summary>
        /// Bound views get the synchronized wrapper, so they see exactly the rows the Mostra
        /// methods write.
        /// </summary>
        public override object DataSource => CollectionHelper.GetSynchronizedList(list);

        /// <summary>
        /// Replaces the rows with a copy of lista's items; lista itself is not kept, and a null
        /// lista throws.
        /// </summary>
        public void SetDataSource(ArrayList lista)
        {
            ArrayList dataSource = CollectionHelper.GetSynchronizedList(list);
            dataSource.Clear();
            dataSource.AddRange(lista.ToArray());
        }
        public abstract void MostraContribuicoesPeriodo(MesAno mesAno);
        public abstract void MostraContribuicoesPeriodo(MesAno inicial, MesAno final);
        public abstract void MostraContribuicoesFuncionario(uint idFuncionario);
    }
}
