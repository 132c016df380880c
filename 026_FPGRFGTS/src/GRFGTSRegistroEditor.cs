/*
 * Loads, saves and deletes GRFGTS guides for an editor whose rows live in a private ArrayList.
 * Every read and write of that list goes through CollectionHelper.GetSynchronizedList, and the
 * wrapper is also exposed as DataSource. When records are saved, OnGravaRegistros stores them
 * through GRFGTSBiz and replaces the event's records with what was stored. On an insert, a single
 * guide can become several. OnRegistrosGravados then merges those records into the list. Dispose
 * detaches the handlers that the constructor attached.
 */
using System;
using System.Collections;
using WK;
using WK.Radar;
using WK.Radar.Windows;
using WK.Windows.Forms;
using WK.Radar.eSocial;
using WK.Radar.eSocial.Biz;
using WK.Radar.Biz;

namespace FPGRFGTS
{
    public class GRFGTSRegistroEditor : RadarRegistroEditor
    {
        private GRFGTSBiz grfgtsBiz;
        /// <summary>
        /// The Biz object is created on first use with the company current at that moment.
        /// OnInicializouEmpresa only updates an instance that already exists.
        /// </summary>
        internal GRFGTSBiz GRFGTSBiz
        {
            get
            {
                if (grfgtsBiz == null)
                    grfgtsBiz = new GRFGTSBiz(RadarInstance.EmpresaAtual);
                return grfgtsBiz;
            }
        }

        private ArrayList list = new ArrayList();
        public GRFGTSRegistroEditor()
        {
            // RadarInstance holds this handler, so Dispose must remove it, along with the other
            // handlers.
            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
            GravaRegistros += OnGravaRegistros;
            RegistrosGravados += OnRegistrosGravados;
            RegistrosExcluidos += OnRegistrosExcluidos;
        }

        public void SetAmbiente(TipoIdentificacaoAmbiente ambiente)
        {
            GRFGTSBiz.SetAmbienteeSocial(ambiente);
        }

        private void OnInicializouEmpresa(object sender , EmpresaEventArgs e)
        {
            if (grfgtsBiz != null)
                grfgtsBiz.Empresa = e.Empresa;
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
            RegistroCollection lista = new RegistroCollection();
            object[] editados = e.Registros.GetEditados();
            object[] iniciais = e.Registros.GetIniciais();
            // iniciais and editados are parallel arrays, and index n pairs each original with its
            // edited copy.
            for (int n = 0; n < editados.Length; n++)
            {
                GRFGTS inicial = (GRFGTS)iniciais[n];
                GRFGTS editado = (GRFGTS)editados[n];
                // On an insert of a non-GPS guide with employees, one Rescisoria guide is stored
                // per employee. For example, employees 5 and 9 give two guides holding {5} and
                // {9}. The continue skips storing the combined guide. Events are split the same
                // way only when there are no employees.
                if (EmInclusao && editado.TipoGuia != TipoGRFGTS.GPS)
                {
                    if (editado.TemFuncionarios())
                    {
                        foreach (uint id in editado.GetFuncionarios())
                        {
                            GRFGTS grf = editado.GeraGRFGTS(TipoGuiaFGTS.Rescisoria);
                            grf.SetFuncionarios(new uint[] { id });
                            GRFGTSBiz.Grava(ref grf);
                            // A generated guide has no prior version, so it is both the initial
                            // and the edited record.
                            lista.Add(new Registro(grf, grf));
                        }
                        continue;
                    }
                    if (editado.TemEventos())
                    {
                        foreach (ChaveEventoeSocial chave in editado.GetEventos())
                        {
                            GRFGTS grf = editado.GeraGRFGTS(TipoGuiaFGTS.Rescisoria);
                            grf.SetEventos(new ChaveEventoeSocial[] { chave });
                            GRFGTSBiz.Grava(ref grf);
                            lista.Add(new Registro(grf, grf));
                        }
                        continue;
                    }
                }
                // Grava takes the guide by ref, so the stored instance replaces editado in the
                // pair that goes to later handlers.
                GRFGTSBiz.Grava(ref editado);
                lista.Add(new Registro(inicial, editado));
            }
            
            // The event's collection is replaced so that RegistrosGravados receives the generated
            // guides instead of the combined one.
            e.Registros.Clear();
            e.Registros.AddRange(lista);
        }

        public override bool Exclui()
        {
            // Every selected guide is checked for acceptance.
            string msgErro = String.Empty;

            // All selected guides are scanned. The message is the same text for every match, so
            // one guide received by eSocial is enough to block the deletion.
            foreach (Registro registro in Selecionados)
            {
                GRFGTS selecionado = (GRFGTS)registro.Editado;
                if (selecionado.RecebidoPeloeSocial())
                {
                    msgErro = String.Format("Não é permitido excluir guias enviadas ao eSocial");
                }
            }
            if (msgErro != String.Empty)
            {
                System.Windows.Forms.MessageBox.Show(msgErro, "Radar Folha", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }
            // Because of the short-circuit, base.Exclui runs only after the user answers Yes.
            return (System.Windows.Forms.MessageBox.Show("Tem certeza que deseja excluir esta(s) guia(s) de recolhimento(s)?", "Radar Folha", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes
                && base.Exclui());
        }

        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            ArrayList arrayList = CollectionHelper.GetSynchronizedList(list);
            foreach (Registro registro in e.Registros)
            {
                GRFGTS inicial = (GRFGTS)registro.Inicial;
                GRFGTS editado = (GRFGTS)registro.Editado;
                int i = arrayList.IndexOf(inicial);

                if (editado == null)
                {
                    if (i != -1)
                    {
                        arrayList.RemoveAt(i);
                    }
                }
                else
                {
                    arrayList[i] = editado;
                }
            }
        }

        public void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            ArrayList lista = CollectionHelper.GetSynchronizedList(list);
            foreach (Registro registro in e.Registros)
            {
                GRFGTS inicial = (GRFGTS)registro.Inicial;
                GRFGTS editado = (GRFGTS)registro.Editado;

                if (editado.Id == 0) continue;

                // The guide is looked up by its initial version first, then by its edited one. A
                // guide found neither way is appended to the list. Guides with Id 0 were not
                // stored and are skipped above.
                int i = lista.IndexOf(inicial);
                if (i != -1)
                    lista[i] = editado;
                else
                {
                    i = lista.IndexOf(editado);
                    if (i != -1)
                        lista[i] = editado;
                    else
                        lista.Add(editado);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
                GravaRegistros -= OnGravaRegistros;
                RegistrosGravados -= OnRegistrosGravados;
                RegistrosExcluidos -= OnRegistrosExcluidos;
                if (grfgtsBiz != null) grfgtsBiz.Dispose();
                // The list is cleared only after the handlers are detached, so no handler sees a
                // null list.
                list = null;
            }
            base.Dispose(disposing);
        }

        public void CarregaRegistros(GRFGTSFiltro filtro)
        {
            ArrayList publicList = CollectionHelper.GetSynchronizedList(list);
            // The list is cleared before the search, so it ends up holding exactly the results of
            // Busca for the filter.
            publicList.Clear();

            GRFGTS[] lstgrfgts = GRFGTSBiz.Busca(filtro);
            publicList.AddRange(lstgrfgts);
        }

        public override void SetDataSourceFiltrado(ArrayList lista)
        {
            ArrayList publicList = CollectionHelper.GetSynchronizedList(list);
            publicList.Clear();
            // AddRange copies the elements, so the caller's ArrayList is not kept as the backing
            // list.
            publicList.AddRange(lista.ToArray());
        }
    }
}
