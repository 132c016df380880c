/*
 * Keeps an ArrayList of the current company's Responsavel records, loaded from ResponsavelBiz and
 * served as DataSource. On save, each edited record is stored through the biz layer and the
 * event's pairs are rebuilt from the stored objects. The list then appends new records or swaps in
 * edited ones. On delete, the biz layer removes the record by Id and the list drops the initial
 * object. A company change retargets the biz object and reloads the list.
 */
namespace DFResp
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
    /// Editor for the company's Responsavel records; keeps an in-memory list in step with what the
    /// biz layer saves and deletes.
    /// </summary>
    [RegistroType(typeof (Responsavel))]
    public sealed class ResponsavelRegistroEditor : RadarRegistroEditor
    {
        private readonly ArrayList list = new ArrayList();
        private ResponsavelBiz responsavelBiz;

        internal ResponsavelBiz ResponsavelBiz
        {
            // Created on first use for the company open at that moment; later company changes
            // retarget it in OnInicializouEmpresa instead of rebuilding it.
            get { return responsavelBiz ?? (responsavelBiz = new ResponsavelBiz(RadarInstance.EmpresaAtual)); }
        }

        public override object DataSource
        {
            get { return CollectionHelper.GetSynchronizedList(list); }
        }

        public ResponsavelRegistroEditor()
        {
            if (DesignModeHelper.Nao)
            {
                RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
                GravaRegistros += OnGravaRegistros;
                ExcluiRegistros += OnExcluiRegistros;
                RegistrosGravados += OnRegistrosGravados;
                RegistrosExcluidos += OnRegistrosExcluidos;
                MostraRegistros += (s, e) => substituidos.Clear();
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

                if (responsavelBiz != null)
                    responsavelBiz.Dispose();
                list.Clear();
            }

            base.Dispose(disposing);
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // If no biz object exists yet, the ResponsavelBiz property creates one for the new
            // company when AtualizaRegistros calls Busca.
            if (responsavelBiz != null)
                responsavelBiz.Empresa = e.Empresa;

            AtualizaRegistros();
        }

        public void AtualizaRegistros()
        {
            if (RadarInstance.TemEmpresaAberta)
            {
                // The local shadows the field. The whole list is replaced by Busca's result, and
                // with no company open it keeps its old contents.
                var list = CollectionHelper.GetSynchronizedList(this.list);
                list.Clear();
                list.AddRange(new List<Responsavel>(ResponsavelBiz.Busca()));
            }
        }

        /// <summary>Copies of records other than the one being edited, changed by Substitui, for the next save to store after that one.</summary>
        private readonly List<Responsavel> substituidos = new List<Responsavel>();

        /// <summary>Changes a copy of a record other than the one being edited; a refused save stores none, another record shown drops them.</summary>
        internal void Substitui(Responsavel responsavel, System.Action<Responsavel> altera)
        {
            // Contains and IndexOf compare against the original through Responsavel's equality, so
            // repeated calls for the same record act on one queued copy when a copy equals its
            // original. The listed object stays unchanged until Atualiza stores the copy.
            if (!substituidos.Contains(responsavel))
                substituidos.Add((Responsavel) Copia(responsavel));
            altera(substituidos[substituidos.IndexOf(responsavel)]);
        }

        /// <summary>Stores a record other than the one being edited, and puts the stored copy in its place in the list.</summary>
        private void Atualiza(Responsavel responsavel)
        {
            var inicial = responsavel;
            // Grava takes the record by ref and may hand back another object; inicial keeps the
            // queued one for the lookup in the list.
            ResponsavelBiz.Grava(ref responsavel);
            var list = CollectionHelper.GetSynchronizedList(this.list);
            int index = list.IndexOf(inicial);
            if (index != -1)
                list[index] = responsavel;
        }

        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            var registros = new RegistroCollection();
            object[] editados = e.Registros.GetEditados();
            object[] iniciais = e.Registros.GetIniciais();

            for (int i = 0; i < editados.Length; i++)
            {
                var editado = (Responsavel) editados[i];
                ResponsavelBiz.Grava(ref editado);
                registros.Add(new Registro(iniciais[i], editado));
            }
            // Queued copies are stored only after every edited record, then the queue is emptied.
            substituidos.ForEach(Atualiza);
            substituidos.Clear();

            e.Registros.Clear();
            e.Registros.AddRange(registros);
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            var list = CollectionHelper.GetSynchronizedList(this.list);

            foreach (Registro registro in e.Registros)
            {
                var inicial = (Responsavel) registro.Inicial;
                // Id 0 before saving marks a new record, which is appended. For an edited one, say
                // Id 5, the initial object is found and replaced by the stored one, and a record
                // not in the list is skipped.
                if (inicial.Id == 0)
                    list.Add(registro.Editado);
                else
                {
                    int index = list.IndexOf(inicial);
                    if (index != -1)
                        list[index] = registro.Editado;
                }
            }
        }

        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            var list = CollectionHelper.GetSynchronizedList(this.list);

            foreach (Registro registro in e.Registros)
                list.Remove(registro.Inicial);
        }

        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            // Only the first record is sent, by the Id of its edited value; the list is trimmed in
            // OnRegistrosExcluidos.
            ResponsavelBiz.Exclui(((Responsavel) e.Registros[0].Editado).Id);
        }

        public override bool Exclui()
        {
            // Any answer other than Yes returns true without deleting; Yes runs base.Exclui and
            // returns its result.
            return !MessageBox.Show("Tem certeza que deseja excluir este responsável?", "Radar", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).Equals(
                DialogResult.Yes) || base.Exclui();
        }
    }
}
