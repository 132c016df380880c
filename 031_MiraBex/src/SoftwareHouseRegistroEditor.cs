/*
 * Edits SoftwareHouse records held in an in-memory list that is exposed through a synchronized
 * wrapper as DataSource. The list is loaded through a SoftwareHouseBiz that is created on first
 * use for the company open at that moment. The constructor hooks company-start, save and delete
 * events, and Dispose unhooks the same handlers. The save and delete handlers call the biz and
 * refill e.Registros with (initial, result) pairs. The after-save and after-delete handlers then
 * patch the list from those pairs, so they rely on what the first pair of handlers left behind.
 */
using System.Collections;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace MiraBex
{
    [RegistroType(typeof(SoftwareHouse))]
    public class SoftwareHouseRegistroEditor : WK.Radar.Windows.RadarRegistroEditor
    {
        private SoftwareHouseBiz softwareHouseBiz;

        public object RegistroAtual { get; set; }

        /// <summary>
        /// Clears and refills the existing list object rather than assigning a new one, so
        /// DataSource still wraps the same instance.
        /// </summary>
        public override void SetDataSourceFiltrado(ArrayList lista)
        {
            ArrayList arrayList = WK.CollectionHelper.GetSynchronizedList(this.list);
            arrayList.Clear();
            arrayList.AddRange(lista.ToArray());
        }

        public SoftwareHouseRegistroEditor()
        {
            this.RegistroType = typeof(SoftwareHouse);
            WK.Radar.RadarInstance.InicializouEmpresa += new WK.Radar.EmpresaEventHandler(this.OnInicializouEmpresa);
            this.GravaRegistros += new RegistroEventHandler(this.OnGravaRegistros);
            this.RegistrosGravados += new RegistroEventHandler(this.OnRegistrosGravados);
            this.ExcluiRegistros += new RegistroEventHandler(this.OnExcluiRegistros);
            this.RegistrosExcluidos += new RegistroEventHandler(this.OnRegistrosExcluidos);
            // With no company open, nothing is loaded and the list stays empty until a load method
            // runs.
            if (!WK.Radar.RadarInstance.TemEmpresaAberta)
                return;
            this.BuscaSoftwareHouse();
        }

        /// <summary>
        /// The biz is bound to the company that is current on first access; when a company is later
        /// initialized, OnInicializouEmpresa updates its Empresa instead of creating a new one.
        /// </summary>
        internal SoftwareHouseBiz SoftwareHouseBiz => this.softwareHouseBiz ?? (this.softwareHouseBiz = new SoftwareHouseBiz(WK.Radar.RadarInstance.EmpresaAtual));

        private void BuscaSoftwareHouse()
        {
            ArrayList arrayList = WK.CollectionHelper.GetSynchronizedList(this.list);
            arrayList.Clear();
            arrayList.AddRange((ICollection)SoftwareHouseBiz.Busca());
        }

        internal void MostraSoftwareHouses(TipoResponsavelGeracaoEvento tipoResponsavel)
        {
            ArrayList arrayList = WK.CollectionHelper.GetSynchronizedList(this.list);
            arrayList.Clear();
            // Only Tipo is set on the filter, so the results are narrowed by responsible type
            // alone.
            var filtro = new SoftwareHouseFiltro() { Tipo = tipoResponsavel };
            foreach (SoftwareHouse obj in SoftwareHouseBiz.Busca(filtro))
            {
                arrayList.Add(obj);
            }
        }

        private ArrayList list = new ArrayList();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                WK.Radar.RadarInstance.InicializouEmpresa -= new WK.Radar.EmpresaEventHandler(this.OnInicializouEmpresa);
                this.GravaRegistros -= new RegistroEventHandler(this.OnGravaRegistros);
                this.RegistrosGravados -= new RegistroEventHandler(this.OnRegistrosGravados);
                this.ExcluiRegistros -= new RegistroEventHandler(this.OnExcluiRegistros);
                this.RegistrosExcluidos -= new RegistroEventHandler(this.OnRegistrosExcluidos);
                this.softwareHouseBiz?.Dispose();
                this.list = (ArrayList)null;
            }
            base.Dispose(disposing);
        }

        private void OnInicializouEmpresa(object sender, WK.Radar.EmpresaEventArgs e)
        {
            // If the biz has not been created yet, there is nothing to update, because the getter
            // will read the current company when it is first used.
            if (this.softwareHouseBiz == null)
                return;
            this.softwareHouseBiz.Empresa = e.Empresa;
        }

        public override object DataSource => WK.CollectionHelper.GetSynchronizedList(this.list);

        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            // Each edited record is passed by ref to Grava, which may hand back a different
            // instance. The stored pair keeps the initial record with the same index beside the
            // saved result. For example, editados[1] is paired with iniciais[1].
            var registros = new RegistroCollection();
            var editados = e.Registros.GetEditados();
            var iniciais = e.Registros.GetIniciais();
            for (var i = 0; i < editados.Length; ++i)
            {
                var sh = (SoftwareHouse)editados[i];
                this.SoftwareHouseBiz.Grava(ref sh);
                registros.Add(new Registro(iniciais[i], sh));
            }
            e.Registros.Clear();
            e.Registros.AddRange(registros);
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            ArrayList arrayList = WK.CollectionHelper.GetSynchronizedList(this.list);
            foreach (Registro registro in e.Registros)
            {
                // An initial Id of 0 marks a new record, so the saved one is appended. Otherwise
                // the original instance is looked up and replaced by the saved one, and it is
                // skipped if it is no longer in the list.
                if ((registro.Inicial as SoftwareHouse).Id == 0)
                {
                    arrayList.Add(registro.Editado);
                }
                else
                {
                    int index = arrayList.IndexOf(registro.Inicial);
                    if (index != -1)
                        arrayList[index] = registro.Editado;
                }
            }
        }

        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            var registros = new RegistroCollection();
            // Each original is deleted through the biz and stored with a null edited side, so the
            // after-delete handler knows which entries to drop.
            foreach (SoftwareHouse softwareHouse in (object[])e.Registros.GetIniciais())
            {
                this.SoftwareHouseBiz.Exclui(softwareHouse);
                registros.Add(new Registro(softwareHouse, (object)null));
            }
            e.Registros.Clear();
            e.Registros.AddRange(registros);
        }

        private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            ArrayList arrayList = WK.CollectionHelper.GetSynchronizedList(this.list);
            foreach (Registro registro in e.Registros)
            {
                var objeto = registro.Inicial as SoftwareHouse;
                // IndexOf matches through Equals, and records that are not found in the list are
                // ignored.
                var index = arrayList.IndexOf(objeto);
                if (index != -1)
                    arrayList.RemoveAt(index);
            }
        }
    }
}
