/*
 * Keeps an in-memory list of Atestado or Exame records in step with storage for a registry editor.
 * Saving and deleting run through handlers on the base editor's events. The pre-events persist or
 * delete each record through the business object and write log entries. The post-events then patch
 * the shared list to match. The business object is built lazily for the current company, and when
 * a company is initialized it is rebound and the list is reloaded.
 */
using System;
using System.Collections;

using WK;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace FPAtestados
{
    public class AtestadoRegistroEditor : RadarRegistroEditor
    {
        /// <summary>
        /// Created on first use by AtestadosBiz and disposed in Dispose when it implements
        /// IDisposable.
        /// </summary>
        private IAtestadosBiz biz;

        /// <summary>
        /// Replaces the list's contents in place rather than swapping the list object, so
        /// DataSource keeps returning a wrapper over the same backing list; a null lista throws.
        /// </summary>
        public void SetDataSource(ArrayList lista)
        {
            ArrayList meuList = CollectionHelper.GetSynchronizedList(list);
            meuList.Clear();
            meuList.AddRange(lista.ToArray());
        }

        private ArrayList list = new ArrayList();

        /// <summary>
        /// Handlers are hooked before the first load, so a company opened later still fills the
        /// list through OnInicializouEmpresa.
        /// </summary>
        public AtestadoRegistroEditor(Type registroType)
        {
            this.RegistroType = registroType;

            RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
            GravaRegistros += new RegistroEventHandler(OnGravaRegistros);
            RegistrosGravados += new RegistroEventHandler(OnRegistrosGravados);
            ExcluiRegistros += new RegistroEventHandler(OnExcluiRegistros);
            RegistrosExcluidos += new RegistroEventHandler(OnRegistrosExcluidos);

            if (RadarInstance.TemEmpresaAberta)
                BuscaAtestados();
        }

        internal IAtestadosBiz AtestadosBiz
        {
            get
            {
                if (biz == null)
                {
                    // Only typeof(Atestado) selects AtestadoBiz; any other RegistroType gets an
                    // ExameBiz.
                    if (RegistroType == typeof(Atestado))
                        biz = new AtestadoBiz(RadarInstance.EmpresaAtual);
                    else
                        biz = new ExameBiz(RadarInstance.EmpresaAtual);
                }
                return biz;
            }
        }

        private void BuscaAtestados()
        {
            ArrayList meuList = CollectionHelper.GetSynchronizedList(list);
            meuList.Clear();
            meuList.AddRange(AtestadosBiz.Busca());
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // Rebinding the existing object keeps it alive across company changes; the cast
            // repeats the getter's type test, so both must stay in agreement.
            if (biz != null)
            {
                if (RegistroType == typeof(Atestado))
                    ((AtestadoBiz)biz).Empresa = e.Empresa;
                else
                    ((ExameBiz)biz).Empresa = e.Empresa;
            }
            // Reloads even when biz was still null, in which case the getter creates it for the
            // new company.
            BuscaAtestados();
        }

        public override object DataSource
        {
            get
            {
                return CollectionHelper.GetSynchronizedList(list);
            }
        }

        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            RegistroCollection novosRegistros = new RegistroCollection();
            // The two arrays are read in parallel by index, so entry i of iniciais must be the
            // original of entry i of editados.
            object[] editados = e.Registros.GetEditados();
            object[] iniciais = e.Registros.GetIniciais();

            for (int i = 0; i < editados.Length; i++)
            {
                IAtestado atestado = (IAtestado)editados[i];
                IAtestado inicial = (IAtestado)iniciais[i];

                // Grava may replace the reference, and the stored version is what gets logged and
                // passed on.
                AtestadosBiz.Grava(ref atestado);
                GeraLog((Atestado)atestado, (Atestado)inicial);

                novosRegistros.Add(new Registro(iniciais[i], atestado));
            }

            // Swapping in the saved records means RegistrosGravados sees what Grava returned
            // rather than the user's unsaved copies.
            e.Registros.Clear();
            e.Registros.AddRange(novosRegistros);
        }

        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            foreach (Atestado registro in e.Registros.GetIniciais())
            {
                AtestadosBiz.Exclui(registro.Id);
                this.LogExclusao(registro.GetHashCode(), registro.GetType() == typeof(Exame) ? TipoProcessoLog.AlteracaoExame : TipoProcessoLog.AlteracaoAtestado, LogFPBiz.CriaMensagem(registro, "", Modulo.Atestados));
            }
        }

        /// <summary>
        /// Finds each original with IndexOf, which compares with Equals; originals that are not in
        /// the list are skipped.
        /// </summary>
        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            ArrayList meuList = CollectionHelper.GetSynchronizedList(list);
            foreach (Registro registro in e.Registros)
            {
                Atestado inicial = registro.Inicial as Atestado;
                int i = meuList.IndexOf(inicial);
                if (i != -1)
                    meuList.RemoveAt(i);
            }
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            ArrayList meuList = CollectionHelper.GetSynchronizedList(list);
            foreach (Registro registro in e.Registros)
            {
                // An original Id of 0 marks a new record, which is appended. Otherwise the
                // original is replaced in place, so an edited record at index 3 stays at index 3.
                if ((registro.Inicial as Atestado).Id == 0)
                {
                    meuList.Add(registro.Editado);
                }
                else
                {
                    int i = meuList.IndexOf(registro.Inicial);
                    if (i != -1)
                        meuList[i] = registro.Editado;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing a new delegate works because delegate equality compares target and
                // method.
                RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
                GravaRegistros -= new RegistroEventHandler(OnGravaRegistros);
                RegistrosGravados -= new RegistroEventHandler(OnRegistrosGravados);
                ExcluiRegistros -= new RegistroEventHandler(OnExcluiRegistros);
                RegistrosExcluidos -= new RegistroEventHandler(OnRegistrosExcluidos);

                if (biz != null && biz is IDisposable) ((IDisposable)biz).Dispose();
                list = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Chooses the log process from the runtime type. A record whose original Id is nonzero
        /// counts as an edit and is logged as before and after messages, only when
        /// CriaMensagemDePara reports a change. Otherwise it is logged as an inclusion. Hash codes
        /// serve as the log keys.
        /// </summary>
        private void GeraLog(Atestado registro, Atestado inicial)
        {
            TipoProcessoLog processo = registro.GetType() == typeof(Exame) ? TipoProcessoLog.AlteracaoExame : TipoProcessoLog.AlteracaoAtestado;
            if (inicial.Id != 0)
            {
                MessageDePara alteracao = LogFPBiz.CriaMensagemDePara(inicial, registro, "", Modulo.Atestados);

                if (alteracao.RegistroFoiAlterado())
                {
                    this.AlteracaoDe(inicial.GetHashCode(), processo, alteracao.De);
                    this.AlteracaoPara(registro.GetHashCode(), processo, alteracao.Para);
                }
            }
            else
            {
                this.LogInclusao(registro.GetHashCode(), processo, LogFPBiz.CriaMensagem(registro, "", Modulo.Atestados));
            }
        }
    }
}
