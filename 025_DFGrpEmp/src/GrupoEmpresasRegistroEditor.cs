/*
 * Keeps the current company's GrupoEmpresas records in an ArrayList served as DataSource. The list
 * is filled from GrupoEmpresasBiz when a company is initialized, or replaced wholesale by
 * SetDataSourceFiltrado. On save, each edited group is stored through the biz layer and the
 * event's pairs are rebuilt from the stored objects, then the list appends new groups and swaps in
 * edited ones. On delete, every record is removed by Id through the biz layer, then its initial
 * object leaves the list.
 */
namespace DFGrpEmp
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using WK;
    using WK.Radar;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Windows;
    using WK.Windows.Forms;

    /// <summary>
    /// Editor for the office's company groups; keeps the listed groups in step with what the biz
    /// layer saves and deletes, and reloads them when a company is opened.
    /// </summary>
    [RegistroType(typeof (GrupoEmpresas))]
    public sealed class GrupoEmpresasRegistroEditor : RadarRegistroEditor
    {
        private readonly ArrayList list = new ArrayList();
        private GrupoEmpresasBiz grupoEmpresasBiz;

        internal GrupoEmpresasBiz GrupoEmpresasBiz
        {
            // Created on first use for the company open at that moment; OnInicializouEmpresa
            // retargets it later.
            get { return grupoEmpresasBiz ?? (grupoEmpresasBiz = new GrupoEmpresasBiz(RadarInstance.EmpresaAtual)); }
        }

        public override object DataSource
        {
            get { return CollectionHelper.GetSynchronizedList(list); }
        }

        public GrupoEmpresasRegistroEditor()
        {
            // Handlers are attached only outside design mode.
            if (DesignModeHelper.Nao)
            {
                RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
                GravaRegistros += OnGravaRegistros;
                ExcluiRegistros += OnExcluiRegistros;
                RegistrosGravados += OnRegistrosGravados;
                RegistrosExcluidos += OnRegistrosExcluidos;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
                GravaRegistros -= OnGravaRegistros;
                ExcluiRegistros -= OnExcluiRegistros;
                RegistrosGravados -= OnRegistrosGravados;
                RegistrosExcluidos -= OnRegistrosExcluidos;

                if (grupoEmpresasBiz != null)
                    grupoEmpresasBiz.Dispose();

                list.Clear();
            }

            base.Dispose(disposing);
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // Without an existing biz object, the GrupoEmpresasBiz property creates one for
            // RadarInstance.EmpresaAtual at the Busca call below.
            if (grupoEmpresasBiz != null)
                grupoEmpresasBiz.Empresa = e.Empresa;

            // Reloads every time, even for the same company, replacing all entries with Busca's
            // result.
            var temp = CollectionHelper.GetSynchronizedList(list);
            temp.Clear();
            temp.AddRange(new List<GrupoEmpresas>(GrupoEmpresasBiz.Busca()));
        }

        public override void SetDataSourceFiltrado(ArrayList lista)
        {
            var temp = CollectionHelper.GetSynchronizedList(list);
            temp.Clear();
            // The items are copied out with ToArray, so later changes to lista do not reach the
            // editor's list.
            temp.AddRange(lista.ToArray());
        }

        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            var registros = new RegistroCollection();
            object[] editados = e.Registros.GetEditados();
            object[] iniciais = e.Registros.GetIniciais();

            for (int i = 0; i < editados.Length; i++)
            {
                var editado = (GrupoEmpresas) editados[i];

                // Grava takes the group by ref and may hand back another object. The pair is built
                // from what it returns, and these pairs replace the event's pairs below.
                GrupoEmpresasBiz.Grava(ref editado);

                registros.Add(new Registro(iniciais[i], editado));
            }

            e.Registros.Clear();
            e.Registros.AddRange(registros);
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            var temp = CollectionHelper.GetSynchronizedList(list);

            foreach (Registro registro in e.Registros)
            {
                var inicial = (GrupoEmpresas) registro.Inicial;

                // A new group (Id 0 before saving) is appended; an edited one replaces its entry.
                if (inicial.Id == 0)
                    temp.Add(registro.Editado);
                else
                {
                    int index = temp.IndexOf(inicial);
                    if (index != -1)
                        temp[index] = registro.Editado;
                }
            }
        }

        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            // Every record in the event is deleted, each by the Id of its initial value.
            foreach (Registro registro in e.Registros)
                GrupoEmpresasBiz.Exclui(((GrupoEmpresas) registro.Inicial).Id);
        }

        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            var temp = CollectionHelper.GetSynchronizedList(list);

            foreach (Registro registro in e.Registros)
            {
                int index = temp.IndexOf(registro.Inicial);
                // Groups not found in the list are skipped.
                if (index != -1)
                    temp.RemoveAt(index);
            }
        }

        public override bool Exclui()
        {
            // Only Yes followed by a true base.Exclui returns true; No returns false and deletes
            // nothing.
            return MessageBox.Show("Tem certeza que deseja excluir este grupo de empresas?", "Grupos de Empresas", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes
                && base.Exclui();
        }
    }
}
