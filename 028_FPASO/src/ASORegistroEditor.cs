/*
 * Serves as the abstract base for editors of employee ASO records. It hands out business objects
 * bound to the open company, each created on first use. It also keeps the company's period-lock
 * settings and per-id caches of employees and third parties. When another company opens, an event
 * handler points the existing business objects at it, empties the caches and reloads the period
 * settings. Dispose undoes the event subscription and releases everything that was created.
 */
using System.Collections;
using System.Collections.Generic;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.eSocial.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace FPASO {
    [RegistroType(typeof(WK.Radar.Objetos.ASOEmpregado))]
    abstract class ASORegistroEditor : RadarRegistroEditor {
        /// <summary>
        /// These stay null until their property is first read, so OnInicializouEmpresa and Dispose
        /// only touch the ones that already exist.
        /// </summary>
        private ASOBiz asoBiz;
        private TerceiroBiz terceiroBiz;
        private FuncionarioBiz funcionarioBiz;
        private PeriodoMovimentacaoBloqueio periodoMovimentacao;
        private RegistroeSocialBiz registroeSocialBiz;

        /// <summary>
        /// The object is built on first read with the company open at that moment. Later company
        /// changes reach it through OnInicializouEmpresa, which updates its Empresa rather than
        /// building a new one.
        /// </summary>
        internal ASOBiz ASOBiz {
            get {
                return this.asoBiz ?? (this.asoBiz = new ASOBiz(RadarInstance.EmpresaAtual));
            }
        }

        internal TerceiroBiz TerceiroBiz {
            get {
                return this.terceiroBiz ?? (this.terceiroBiz = new TerceiroBiz(RadarInstance.EmpresaAtual));
            }
        }

        internal FuncionarioBiz FuncionarioBiz {
            get {
                return this.funcionarioBiz ?? (this.funcionarioBiz = new FuncionarioBiz(RadarInstance.EmpresaAtual));
            }
        }

        internal RegistroeSocialBiz RegistroeSocialBiz {
            get {
                return this.registroeSocialBiz ?? (this.registroeSocialBiz = new RegistroeSocialBiz(RadarInstance.EmpresaAtual));
            }
        }

        #region Bloqueios por Período

        /// <summary>
        /// These forward to the period read in the constructor or in OnInicializouEmpresa. They
        /// need one of those reads to have run with a company open, because periodoMovimentacao is
        /// otherwise unset.
        /// </summary>
        internal MesAno InicioVisualizacao {
            get { return periodoMovimentacao.InicioVisualizacao; }
        }

        internal MesAno TerminoVisualizacao {
            get { return periodoMovimentacao.TerminoVisualizacao; }
        }

        internal MesAno InicioMovimentacao {
            get { return periodoMovimentacao.InicioMovimentacao; }
        }

        internal MesAno TerminoMovimentacao {
            get { return periodoMovimentacao.TerminoMovimentacao; }
        }


        internal MesAno BloquearAte {
            get { return periodoMovimentacao.BloquearAte; }
        }

        #endregion

        protected readonly ArrayList list = new ArrayList();
        /// <summary>
        /// These caches hold entries for the current company only and are emptied whenever another
        /// company opens.
        /// </summary>
        private readonly Dictionary<ushort, TerceiroBase> terceiros = new Dictionary<ushort, TerceiroBase>();
        private readonly Dictionary<uint, FuncionarioSimplificado> funcionarios = new Dictionary<uint, FuncionarioSimplificado>();

        /// <summary>
        /// Método utilitário que exibe todos os ASOs de um determinado período
        /// </summary>
        public abstract void MostraASOsPeriodo(MesAno mesAno);
        public abstract void MostraASOsPeriodo(MesAno inicial, MesAno final);

        /// <summary>
        /// Método utilitário que exibe todos os ASOs associados a um empregado
        /// </summary>
        public abstract void MostraASOsFuncionario(uint idFuncionario);

        protected ASORegistroEditor() {
            // In the designer no event is subscribed and nothing is read.
            if (!DesignMode) {
                RadarInstance.AbriuEmpresa += this.OnInicializouEmpresa;

                if (RadarInstance.TemEmpresaAberta)
                    this.periodoMovimentacao = this.ASOBiz.LePeriodoMovimentacaoBloqueio();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                RadarInstance.AbriuEmpresa -= this.OnInicializouEmpresa;

                // The null checks are needed because a business object whose property was never
                // read was never created.
                this.asoBiz?.Dispose();
                this.terceiroBiz?.Dispose();
                this.funcionarioBiz?.Dispose();
                this.registroeSocialBiz?.Dispose();

                if (this.list != null) {
                    this.list.Clear();
                    this.list.TrimToSize();
                }

                terceiros?.Clear();
                funcionarios?.Clear();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Business objects not yet created need nothing here, since they pick up
        /// RadarInstance.EmpresaAtual when first built.
        /// </summary>
        protected virtual void OnInicializouEmpresa(object sender, EmpresaEventArgs e) {
            if (this.asoBiz != null)
                this.asoBiz.Empresa = e.Empresa;

            if (this.terceiroBiz != null)
                this.terceiroBiz.Empresa = e.Empresa;

            if (this.funcionarioBiz != null)
                this.funcionarioBiz.Empresa = e.Empresa;

            if (this.registroeSocialBiz != null)
                this.registroeSocialBiz.Empresa = e.Empresa;

            // Cached entries came from the previous company, so keeping them would return its
            // records for the same ids.
            this.terceiros?.Clear();
            this.funcionarios?.Clear();

            if (RadarInstance.TemEmpresaAberta)
                this.periodoMovimentacao = this.ASOBiz.LePeriodoMovimentacaoBloqueio();
        }

        public void SetDataSource(ArrayList lista) {
            // The same readonly list instance is cleared and refilled through the synchronized
            // wrapper, so code holding list sees the new items. A null lista throws at ToArray.
            ArrayList l = CollectionHelper.GetSynchronizedList(this.list);

            l.Clear();
            l.AddRange(lista.ToArray());
        }

        public FuncionarioSimplificado LeSimplificado(uint idFuncionario) {
            FuncionarioSimplificado r;
            // For example, the first call with id 10 asks FuncionarioBiz and stores the result. A
            // second call with 10 returns the stored value, even a null one, because TryGetValue
            // finds the key.
            if (!this.funcionarios.TryGetValue(idFuncionario, out r)) {
                r = this.FuncionarioBiz.LeSimplificado(idFuncionario);
                this.funcionarios[idFuncionario] = r;
            }

            return r;
        }

        public TerceiroBase LeTerceiro(ushort idTerceiro) {
            TerceiroBase r;
            // This works like LeSimplificado, but for third parties keyed by a ushort id.
            if (!this.terceiros.TryGetValue(idTerceiro, out r)) {
                r = this.TerceiroBiz.Le(idTerceiro);
                this.terceiros[idTerceiro] = r;
            }

            return r;
        }
    }
}
