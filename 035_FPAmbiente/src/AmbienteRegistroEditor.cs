/*
 * Keeps an in-memory list of Ambiente records for a Radar registry editor and saves and deletes
 * them through AmbienteBiz. The constructor hooks company-initialization, save and delete events,
 * and fills the list at once if a company is already open. The Grava/Exclui handlers call the
 * business layer and replace the event's records with initial/result pairs. The Gravados/Excluidos
 * handlers use those pairs to patch the shared list, which loaders and handlers reach through
 * CollectionHelper's synchronized wrapper. Dispose unhooks every handler and releases the business
 * object.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace FPAmbiente
{
    [RegistroType(typeof(Ambiente))]
    public class AmbienteRegistroEditor : RadarRegistroEditor
    {
        private AmbienteBiz ambienteBiz;
        private ArrayList list = new ArrayList();
        private object registroAtual;

        public object RegistroAtual
        {
            get { return registroAtual; }
            set { registroAtual = value; }
        }

        public AmbienteRegistroEditor()
        {
            RegistroType = typeof(Ambiente);

            RadarInstance.InicializouEmpresa +=
                new EmpresaEventHandler(this.OnInicializouEmpresa);

            this.GravaRegistros
                += new RegistroEventHandler(this.OnGravaRegistros);
            this.RegistrosGravados
                += new RegistroEventHandler(this.OnRegistrosGravados);

            this.ExcluiRegistros
                += new RegistroEventHandler(this.OnExcluiRegistros);
            this.RegistrosExcluidos
                += new RegistroEventHandler(this.OnRegistrosExcluidos);

            // With no company open, the list stays empty until a search or filter fills it.
            if (RadarInstance.TemEmpresaAberta)
                this.BuscaAmbiente();
        }

        internal AmbienteBiz AmbienteBiz
        {
            get
            {
                // Created on first use for the company open at that moment; later company changes
                // only swap the Empresa on this instance.
                return ambienteBiz ?? (ambienteBiz =
                    new AmbienteBiz(RadarInstance.EmpresaAtual));
            }
        }

        public override void SetDataSourceFiltrado(ArrayList lista)
        {
            // The local shadows the field; the list is cleared and then refilled with a copy of
            // the given elements, so the caller's list is not kept.
            ArrayList list = CollectionHelper.GetSynchronizedList(this.list);
            list.Clear();
            list.AddRange(lista.ToArray());
        }

        private void BuscaAmbiente()
        {
            ArrayList list = CollectionHelper.GetSynchronizedList(this.list);

            list.Clear();

            list.AddRange(AmbienteBiz.Busca());
        }

        internal void MostraAmbientes(TipoLocal tipoLocal)
        {
            ArrayList list = CollectionHelper.GetSynchronizedList(this.list);

            list.Clear();

            AmbienteFiltro filtro = new AmbienteFiltro();
            filtro.Tipo = tipoLocal;

            foreach (Ambiente ambiente in AmbienteBiz.Busca(filtro))
            {
                list.Add(ambiente);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RadarInstance.InicializouEmpresa -=
                    this.OnInicializouEmpresa;

                this.GravaRegistros -=
                    this.OnGravaRegistros;
                this.RegistrosGravados -=
                    this.OnRegistrosGravados;

                this.ExcluiRegistros -=
                    this.OnExcluiRegistros;
                this.RegistrosExcluidos -=
                    this.OnRegistrosExcluidos;

                // The business object may never have been created, hence the null check.
                ambienteBiz?.Dispose();

                this.list = null;
            }

            base.Dispose(disposing);
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // When nothing has been created yet, the next AmbienteBiz access builds one with the
            // then-current company.
            if (this.ambienteBiz != null)
                this.ambienteBiz.Empresa = e.Empresa;
        }

        public override object DataSource
        {
            get { return CollectionHelper.GetSynchronizedList(this.list); }
        }

        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            RegistroCollection gravados = new RegistroCollection();

            object[] editados = e.Registros.GetEditados();
            object[] iniciais = e.Registros.GetIniciais();

            // Edited and initial arrays are paired by index, so the two are expected to have the
            // same length.
            for (int i = 0; i < editados.Length; i++)
            {
                Ambiente ambiente = (Ambiente)editados[i];
                // Grava takes the object by ref, so the saved instance may differ from the edited
                // one; that saved instance is paired with its initial.
                this.AmbienteBiz.Grava(ref ambiente);
                gravados.Add(new Registro(iniciais[i], ambiente));
            }

            // The event's records are replaced so that later handlers see the saved objects rather
            // than the edited ones.
            e.Registros.Clear();
            e.Registros.AddRange(gravados);
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            ArrayList list = CollectionHelper.GetSynchronizedList(this.list);

            foreach (Registro registro in e.Registros)
            {
                Ambiente inicial = registro.Inicial as Ambiente;

                // An initial Id of 0 marks a new record, which is appended; otherwise the initial
                // object is found by IndexOf and replaced in place, and it is skipped if it is not
                // in the list, e.g. after a filter.
                if (inicial.Id == 0)
                {
                    list.Add(registro.Editado);
                }
                else
                {

                    int i = list.IndexOf(registro.Inicial);
                    if (i != -1)
                    {
                        list[i] = registro.Editado;
                    }
                }
            }
        }

        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            RegistroCollection gravados = new RegistroCollection();

            foreach (Ambiente inicial in e.Registros.GetIniciais())
            {
                this.AmbienteBiz.Exclui(inicial);
                // A null edited value records that this entry was deleted.
                gravados.Add(new Registro(inicial, null));
            }

            e.Registros.Clear();
            e.Registros.AddRange(gravados);
        }

        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            ArrayList list = CollectionHelper.GetSynchronizedList(this.list);

            foreach (Registro registro in e.Registros)
            {
                Ambiente inicial = registro.Inicial as Ambiente;

                int i = list.IndexOf(inicial);
                // Only the first matching entry is removed.
                if (i != -1) list.RemoveAt(i);
            }
        }
    }
}
