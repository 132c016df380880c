/*
 * Edits FolhaFuncionario records and handles their saving. When a save arrives, the event's Tag
 * chooses the path. A GravacaoComposicaoTag sends each edited record through
 * InternalImportaCalculoBiz.ProcessaFolha one at a time, reports progress through a broadcaster,
 * and hands the combined result to ParametroProcessado. Any other Tag is passed as
 * ParametrosComposicaoValores to ComposicaoValoresBiz.Grava. The biz objects are created lazily on
 * the current company, are re-pointed when a company is initialized, and are disposed with the
 * editor. The shared list serves as the DataSource and is cleared on each company change.
 */
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.SqlClient;
using WK.Windows.Forms;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using WK;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Radar.Biz;
using WK.Radar.Biz.Interfaces;
using WK.Radar.Biz.Internal;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Biz.Internal;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using System.Collections.Generic;



namespace FPCompVal
{
	/// <summary>
	/// The attribute ties this editor to FolhaFuncionario records, which is why OnGravaRegistros
	/// can cast every edited object to that type.
	/// </summary>
	[WK.Windows.Forms.RegistroTypeAttribute(typeof(WK.Radar.Folha.Objetos.FolhaFuncionario))]
	internal sealed class ComposicaoValoresRegistroEditor : WK.Radar.Windows.RadarRegistroEditor
	{
        #region Membros Privados
        /// <summary>
        /// These fields stay null until their property is first read. Dispose and
        /// OnInicializouEmpresa test the fields directly, so a biz that was never created is
        /// neither disposed nor given a new company.
        /// </summary>
        private InternalImportaCalculoBiz internalImportaCalculoBiz = null;
        private ComposicaoValoresFolhaBiz compValBiz = null;
        private CalculoFolhaBiz calculoBiz = null;
        private FuncionarioBiz funcBiz = null;
        private FilialFolhaBiz filialFolhaBiz = null;
        private EventoBiz eventoBiz = null;
        private FolhaFuncionarioBiz folhaFuncionarioBiz = null;


        #endregion

        #region Bizs
        /// <summary>
        /// Unlike the other bizs, this one is built without a company and is not updated in
        /// OnInicializouEmpresa.
        /// </summary>
        private InternalImportaCalculoBiz InternalImportaCalculoBiz
        {
            get
            {
                if (internalImportaCalculoBiz == null)
                    internalImportaCalculoBiz = new InternalImportaCalculoBiz();
                return internalImportaCalculoBiz;
            }
        }

        /// <summary>
        /// Binds to RadarInstance.EmpresaAtual as it is at first access. Later company changes
        /// reach the instance only through OnInicializouEmpresa.
        /// </summary>
        internal ComposicaoValoresFolhaBiz ComposicaoValoresBiz
        {
            get 
            {
                if (compValBiz == null)
                    compValBiz = new ComposicaoValoresFolhaBiz(WK.Radar.RadarInstance.EmpresaAtual);
                return compValBiz;
            }
        }

        internal CalculoFolhaBiz CalculoBiz
        {
            get
            {
                if (calculoBiz == null)
                    calculoBiz = new CalculoFolhaBiz(WK.Radar.RadarInstance.EmpresaAtual);
                return calculoBiz;
            }
        }

        internal FuncionarioBiz FuncionarioBiz
        {
            get
            {
                if (funcBiz == null)
                    funcBiz = new FuncionarioBiz(WK.Radar.RadarInstance.EmpresaAtual);
                return funcBiz;
            }
        }

        internal FilialFolhaBiz FilialFolhaBiz
        {
            get
            {
                if (filialFolhaBiz == null)
                    filialFolhaBiz = new FilialFolhaBiz(WK.Radar.RadarInstance.EmpresaAtual);
                return filialFolhaBiz;
            }
        }

        internal EventoBiz EventoBiz
        {
            get
            {
                if (eventoBiz == null)
                    eventoBiz = new EventoBiz(WK.Radar.RadarInstance.EmpresaAtual);
                return eventoBiz;
            }
        }

        internal FolhaFuncionarioBiz FolhaFuncionarioBiz
        {
            get
            {
                if (folhaFuncionarioBiz == null)
                    folhaFuncionarioBiz = new FolhaFuncionarioBiz(WK.Radar.RadarInstance.EmpresaAtual);
                return folhaFuncionarioBiz;
            }
        }
        #endregion

        #region Pedido de ajuste 43723
        /// <summary>
        /// Set after each ProcessaFolha call in the tag path, so once the loop ends it holds the
        /// Calculo returned for the last edited record.
        /// </summary>
        private Calculo calculoEditado;
        public Calculo CalculoEditado
        {
            get { return this.calculoEditado; }
            set { this.calculoEditado = value; }
        }

        /// <summary>
        /// A single delegate rather than an event. It is invoked once per tag-based save, after all
        /// records have been processed.
        /// </summary>
        private ParametroProcessadoEventHandler handler = null;
        public ParametroProcessadoEventHandler ParametroProcessado
        {
            get { return this.handler; }
            set { this.handler = value; }
        }
        #endregion

        /// <summary>
        /// Backing store for DataSource. It is always reached through
        /// CollectionHelper.GetSynchronizedList.
        /// </summary>
        private ArrayList list = new ArrayList();

		public ComposicaoValoresRegistroEditor()
		{
			// Handlers are wired only at runtime. Removing delegates that were never added, as
			// Dispose does in design mode, is a no-op in C#.
			if (!this.DesignMode)
			{
				// The subscription on RadarInstance references this editor until Dispose removes
				// it.
				WK.Radar.RadarInstance.InicializouEmpresa += new WK.Radar.EmpresaEventHandler(OnInicializouEmpresa);
				this.GravaRegistros += new WK.Windows.Forms.RegistroEventHandler(OnGravaRegistros);
				this.RegistrosGravados += new WK.Windows.Forms.RegistroEventHandler(OnRegistrosGravados);
				this.ExcluiRegistros += new WK.Windows.Forms.RegistroEventHandler(OnExcluiRegistros);
				this.RegistrosExcluidos += new WK.Windows.Forms.RegistroEventHandler(OnRegistrosExcluidos);
			}
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                        // A new delegate with the same target and method compares equal to the one
                        // added in the constructor, so -= removes that earlier subscription.
                        WK.Radar.RadarInstance.InicializouEmpresa -= new WK.Radar.EmpresaEventHandler(OnInicializouEmpresa);
                        this.GravaRegistros -= new WK.Windows.Forms.RegistroEventHandler(OnGravaRegistros);
                        this.RegistrosGravados -= new WK.Windows.Forms.RegistroEventHandler(OnRegistrosGravados);
                        this.ExcluiRegistros -= new WK.Windows.Forms.RegistroEventHandler(OnExcluiRegistros);
                        this.RegistrosExcluidos -= new WK.Windows.Forms.RegistroEventHandler(OnRegistrosExcluidos);

                        if (internalImportaCalculoBiz != null)
                            internalImportaCalculoBiz.Dispose();
                        if (compValBiz != null)
                            compValBiz.Dispose();
                        if (calculoBiz != null)
                            calculoBiz.Dispose();
                        if (funcBiz != null)
                            funcBiz.Dispose();
                        if (filialFolhaBiz != null)
                            filialFolhaBiz.Dispose();
                        if (eventoBiz != null)
                            eventoBiz.Dispose();
                        if (folhaFuncionarioBiz != null)
                            folhaFuncionarioBiz.Dispose();
                        list = null;
                }
            base.Dispose (disposing);
        }

		/// <summary>
		/// Moves every biz that already exists to the newly initialized company. Those not yet
		/// created will pick up EmpresaAtual when first accessed.
		/// </summary>
		private void OnInicializouEmpresa(object sender, WK.Radar.EmpresaEventArgs e)
		{
            if (compValBiz != null)
                compValBiz.Empresa = e.Empresa;
            if (calculoBiz != null)
                calculoBiz.Empresa = e.Empresa;
            if (funcBiz != null)
                funcBiz.Empresa = e.Empresa;
            if (filialFolhaBiz != null)
                filialFolhaBiz.Empresa = e.Empresa;
            if (eventoBiz != null)
                eventoBiz.Empresa = e.Empresa;
            if (folhaFuncionarioBiz != null)
                folhaFuncionarioBiz.Empresa = e.Empresa;
            // Drops the records loaded under the previous company.
            CollectionHelper.GetSynchronizedList(list).Clear();
		}

		public override object DataSource
		{
			get
			{
				return CollectionHelper.GetSynchronizedList(list);
			}
		}

		private void OnGravaRegistros ( object sender, WK.Windows.Forms.RegistroEventArgs e )
		{
            GravacaoComposicaoTag tag = null;
            ParametrosComposicaoValores cmpParam = null;
            WK.Remoting.RemoteEventBroadcaster broadcaster = null;
            
            // A null Tag casts to a null cmpParam and goes down the Grava path. A Tag of any other
            // type throws InvalidCastException at the cast.
            if (e.Tag is GravacaoComposicaoTag)
            {
                tag = (GravacaoComposicaoTag) e.Tag;

            }
            else
            {
                cmpParam = (ParametrosComposicaoValores) e.Tag;
            }


            object[] Editados = e.Registros.GetEditados();
            object[] Iniciais = e.Registros.GetIniciais();

			try
			{
                if (tag != null)
                {
                    // Checks whether the biz lives in another AppDomain. That answer decides
                    // between simulated progress and per-record progress events below.
                    InternalImportaCalculoBiz.ExecucaoRemota = System.Runtime.Remoting.RemotingServices.IsObjectOutOfAppDomain(InternalImportaCalculoBiz);
                    WK.Remoting.RemoteEventListener listener = new WK.Remoting.RemoteEventListener();
                    listener.RemoteEvent += tag.RemoteEventHandler;
                    // Built fresh on each tag save, with the listener's local handler forwarding
                    // remote events to tag.RemoteEventHandler.
                    cmpParam = new ParametrosComposicaoValores(WK.Radar.RadarInstance.EmpresaAtual, null, tag.Calculo,
                                                               listener.GetLocalRemoteEventHandler(), null);
                    if (InternalImportaCalculoBiz.ExecucaoRemota)
                    {
                        broadcaster = new WK.Remoting.RemoteEventBroadcaster();
                        broadcaster.RemoteEvent += cmpParam.ProgressBarHandler;
                        // In the remote branch the progress arguments are built here from scratch;
                        // the local branch below builds its own in the same way.
                        cmpParam.ProgressEventArgs = new ProgressBarEventArgs(1);
                        cmpParam.ProgressEventArgs.ParametrosProgressBar = new ParametrosProgressBar();
                        cmpParam.ProgressEventArgs.ParametrosProgressBar.ExecucaoRemota =
                                 InternalImportaCalculoBiz.ExecucaoRemota;
                        cmpParam.ProgressEventArgs.InternalInicializa(RadarInstance.EmpresaAtual.Empresa);
                        cmpParam.ProgressEventArgs.PodeAbortar = false;
                        // For remote execution progress is only simulated. The handler is then
                        // cleared so cmpParam carries none into ProcessaFolha, and the loop's
                        // per-record increments are skipped.
                        broadcaster.SimulateProgress(cmpParam.ProgressEventArgs);
                        cmpParam.ProgressBarHandler = null;
                    }
                    else if (cmpParam.ProgressBarHandler != null)
                    {
                        broadcaster = new WK.Remoting.RemoteEventBroadcaster();
                        broadcaster.RemoteEvent += cmpParam.ProgressBarHandler;
                        cmpParam.ProgressEventArgs = new ProgressBarEventArgs(1);
                        cmpParam.ProgressEventArgs.ParametrosProgressBar = new ParametrosProgressBar();
                        cmpParam.ProgressEventArgs.ParametrosProgressBar.ExecucaoRemota =
                                 InternalImportaCalculoBiz.ExecucaoRemota;
                        cmpParam.ProgressEventArgs.PodeAbortar = true;
                        // The first event is sent before the totals are set. The total is then
                        // Editados.Length; with 3 edited records the loop increments and
                        // broadcasts three times.
                        broadcaster.SafeInvokeRemoteEvent(cmpParam.ProgressEventArgs);
                        cmpParam.ProgressEventArgs.InternalInicializa(cmpParam.Empresa.Empresa);
                        cmpParam.ProgressEventArgs.InternalSetTotalElementos(Editados.Length);
                    }

                    // coll gathers the results. Each record is processed alone in a one-element
                    // collection.
                    FolhaFuncionarioCollection coll = new FolhaFuncionarioCollection();
                    for (int pos = 0; pos < Editados.Length; pos++)
                    {
                        FolhaFuncionarioCollection ffColl = new FolhaFuncionarioCollection();
                        FolhaFuncionario ff = (FolhaFuncionario) Editados[pos];
                        // Clears the record's totals and infos before it is reprocessed.
                        ff.LimpaTotalizadores();
                        ff.LimpaFolhaFuncionarioInfos();
                        ffColl.Add(ff);

                        // ProcessaFolha takes cmpParam by ref and may replace it, so the Calculo
                        // and collection are set again on every pass.
                        cmpParam.Calculo = tag.Calculo;
                        cmpParam.FolhaFuncionarioCollection = ffColl;

                        this.InternalImportaCalculoBiz.ProcessaFolha(ref cmpParam);

                        coll.AddRange(cmpParam.FolhaFuncionarioCollection);

                        if (broadcaster != null && !InternalImportaCalculoBiz.ExecucaoRemota)
                        {
                            cmpParam.ProgressEventArgs.IncrementaElementoAtual();
                            broadcaster.SafeInvokeRemoteEvent(cmpParam.ProgressEventArgs);
                        }
                        // Because CalculoEditado is reassigned on every pass, each record's call
                        // to ProcessaFolha receives tag.Calculo again rather than the previous
                        // record's result.
                        CalculoEditado = cmpParam.Calculo;
                    }
                    // Swaps in the combined results so that ParametroProcessado sees every
                    // processed record, not just the last one.
                    cmpParam.FolhaFuncionarioCollection = coll;

                    if (ParametroProcessado != null)
                    {
                        ParametroProcessado(new ParametroProcessadoEventArgs(cmpParam));
                    }
                }
                else
                {
                    ComposicaoValoresBiz.Grava(ref cmpParam);
                }
			}
			catch (WK.WKConsistenciaException)
			{
				throw;
			}
			finally
			{
                // Runs even when processing throws, so the progress display is always ended. The
                // Grava path never creates a broadcaster and skips this block. Abort is allowed
                // first; then the remote case kills the simulation and the local case sends the
                // final event.
                if (broadcaster != null && cmpParam.ProgressEventArgs != null)
                {
                    cmpParam.ProgressEventArgs.PodeAbortar = true;
                    cmpParam.ProgressEventArgs.Aborta();
                    if (InternalImportaCalculoBiz.ExecucaoRemota)
                        broadcaster.SimulateProgressKill(cmpParam.ProgressEventArgs);
                    else
                        broadcaster.SafeInvokeRemoteEvent(cmpParam.ProgressEventArgs);
                    broadcaster = null;
                }
			}
		}

		/// <summary>
		/// Only writes a trace line; it does not change the deletion.
		/// </summary>
		private void OnExcluiRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
            System.Diagnostics.Trace.WriteLine("RegistroEditor");
        }

		private void OnRegistrosExcluidos(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
		}

		private void OnRegistrosGravados ( object sender, WK.Windows.Forms.RegistroEventArgs e )
		{
		}

	}
}
