/*
 * Keeps an in-memory list of PisoEstadual records behind a RadarRegistroEditor and writes changes
 * through a PisoEstadualBiz that is created on first use. Outside design mode the constructor
 * hooks the editor's save and delete events and the company-initialized event, and Dispose unhooks
 * them. GravaRegistros saves each edited record and puts the saved copies into the event's
 * collection, so that RegistrosGravados can merge them into the list. ExcluiRegistros deletes by
 * Id, and RegistrosExcluidos then drops the record from the list. DataSource and the handlers
 * reach the list through CollectionHelper.GetSynchronizedList.
 */
namespace DFPiso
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

    [RegistroType(typeof (PisoEstadual))]
    public sealed class PisoEstadualRegistroEditor : RadarRegistroEditor
    {
        private readonly ArrayList list = new ArrayList();
        private PisoEstadualBiz pisoEstadualBiz;

        internal PisoEstadualBiz PisoEstadualBiz
        {
            // The Biz is bound to the company that is current at first use; OnInicializouEmpresa
            // later repoints it only if it already exists.
            get { return pisoEstadualBiz ?? (pisoEstadualBiz = new PisoEstadualBiz(RadarInstance.EmpresaAtual)); }
        }

        public override object DataSource
        {
            get { return CollectionHelper.GetSynchronizedList(list); }
        }

        public PisoEstadualRegistroEditor()
        {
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

                if (pisoEstadualBiz != null)
                    pisoEstadualBiz.Dispose();

                if (list != null)
                {
                    // Clearing and trimming drops the references to the loaded records when the
                    // editor is disposed.
                    list.Clear();
                    list.TrimToSize();
                }
            }

            base.Dispose(disposing);
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            if (pisoEstadualBiz != null)
                pisoEstadualBiz.Empresa = e.Empresa;

            AtualizaRegistros();
        }

        public void AtualizaRegistros()
        {
            // With no company open, the list keeps its current contents instead of being reloaded.
            if (RadarInstance.TemEmpresaAberta)
            {
                var list = CollectionHelper.GetSynchronizedList(this.list);
                list.Clear();
                list.AddRange(GetPisosEstaduais());
            }
        }

        public ICollection GetPisosEstaduais()
        {
            // Copies the records from Busca into a new List, so the caller gets a snapshot.
            return new List<PisoEstadual>(PisoEstadualBiz.Busca());
        }

        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            var registros = new RegistroCollection();
            object[] editados = e.Registros.GetEditados();
            object[] iniciais = e.Registros.GetIniciais();

            // Editado
            for (int i = 0; i < editados.Length; i++)
            {
                var inicial = (PisoEstadual) iniciais[i];
                var editado = (PisoEstadual) editados[i];

                // Grava takes the record by ref, so editado may come back as a different instance;
                // that returned instance is the one paired with the initial record.
                PisoEstadualBiz.Grava(ref editado);

                registros.Add(new Registro(iniciais[i], editado));
            }

            // Replaces the event's records with the saved pairs, so RegistrosGravados sees what
            // Grava returned.
            e.Registros.Clear();
            e.Registros.AddRange(registros);
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            var list = CollectionHelper.GetSynchronizedList(this.list);

            // Editados
            foreach (Registro registro in e.Registros)
            {
                PisoEstadual inicial = (PisoEstadual) registro.Inicial;

                // An initial Id of 0 marks a new record, which is appended. Otherwise the old
                // entry is found through IndexOf, which uses PisoEstadual's equality, and
                // replaced; if it is not found, nothing changes.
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
            {
                var pisoEstadual = (PisoEstadual) registro.Inicial;

                int index = list.IndexOf(pisoEstadual);
                if (index != -1)
                    list.RemoveAt(index);
            }
        }

        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            // Only the first record in the event is passed to Exclui, by its Id.
            var pisoEstadual = (PisoEstadual) e.Registros[0].Editado;

            PisoEstadualBiz.Exclui(pisoEstadual.Id);
        }

        public override bool Exclui()
        {
            // If the user answers anything other than Yes, the negation is true and the || returns
            // true without calling base.Exclui. Only a Yes answer reaches the base deletion, and
            // its result is returned.
            return !MessageBox.Show("Tem certeza que deseja excluir este piso estadual?", "Radar Folha", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).Equals(
                DialogResult.Yes) || base.Exclui();
        }
    }
}
