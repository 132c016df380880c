/*
 * Loads the company's BancoDeHoras records into a list when a company opens. Edited records are
 * saved through the biz layer before the save completes. Saved results are then written back into
 * the same list the grid reads.
 */
namespace DFBH
{
    using System.Collections;
    using System.Collections.Generic;
    using WK;
    using WK.Radar;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Windows;
    using WK.Windows.Forms;

    /// <summary>
    /// Editor for BancoDeHoras records; keeps an in-memory list of the company's banks in step with
    /// what the biz layer saves. Banks are not deleted here.
    /// </summary>
    [RegistroType(typeof (BancoDeHoras))]
    public sealed class BancoDeHorasRegistroEditor : RadarRegistroEditor
    {
        /// <summary>
        /// Always reached through CollectionHelper.GetSynchronizedList, both here and from
        /// DataSource, so every reader and writer goes through that wrapper.
        /// </summary>
        private readonly ArrayList list = new ArrayList();
        private BancoDeHorasBiz bancoDeHorasBiz;

        internal BancoDeHorasBiz BancoDeHorasBiz
        {
            // Created on first use with the company open at that moment; OnInicializouEmpresa only
            // retargets an instance that already exists.
            get { return bancoDeHorasBiz ?? (bancoDeHorasBiz = new BancoDeHorasBiz(RadarInstance.EmpresaAtual)); }
        }

        public override object DataSource
        {
            get { return CollectionHelper.GetSynchronizedList(list); }
        }

        public BancoDeHorasRegistroEditor()
        {
            // Handlers are attached only outside design mode, and Dispose detaches the same three.
            if (DesignModeHelper.Nao)
            {
                RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
                GravaRegistros += OnGravaRegistros;
                RegistrosGravados += OnRegistrosGravados;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
                GravaRegistros -= OnGravaRegistros;
                RegistrosGravados -= OnRegistrosGravados;

                if (bancoDeHorasBiz != null)
                    bancoDeHorasBiz.Dispose();

                list.Clear();
            }

            base.Dispose(disposing);
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            if (bancoDeHorasBiz != null)
                bancoDeHorasBiz.Empresa = e.Empresa;

            AtualizaRegistros();
        }

        public void AtualizaRegistros()
        {
            if (RadarInstance.TemEmpresaAberta)
            {
                var list = CollectionHelper.GetSynchronizedList(this.list);
                list.Clear();
                // The results are copied into a List before AddRange; Grid may be null, in which
                // case nothing is reloaded.
                list.AddRange(new List<BancoDeHoras>(BancoDeHorasBiz.Busca()));
                Grid?.Reload();
            }
        }

        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            var registros = new RegistroCollection();
            object[] editados = e.Registros.GetEditados();
            object[] iniciais = e.Registros.GetIniciais();

            // editados and iniciais are paired by index, so both arrays must have the same order
            // and length.
            for (int i = 0; i < editados.Length; i++)
            {
                var editado = (BancoDeHoras) editados[i];
                // Grava takes the record by ref and may hand back a different object; the pair
                // stored below keeps whatever it returns.
                BancoDeHorasBiz.Grava(ref editado);
                registros.Add(new Registro(iniciais[i], editado));
            }

            // The event's records are replaced by the saved pairs, so OnRegistrosGravados sees the
            // objects Grava produced.
            e.Registros.Clear();
            e.Registros.AddRange(registros);
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            var list = CollectionHelper.GetSynchronizedList(this.list);

            foreach (Registro registro in e.Registros)
            {
                var inicial = (BancoDeHoras) registro.Inicial;

                // A new bank (Id 0) is appended; an edited one replaces its old entry.
                if (inicial.Id == 0)
                    list.Add(registro.Editado);
                else
                {
                    // Finds the old entry by the list's equality on the initial object; if none
                    // matches, the saved record is not added.
                    int index = list.IndexOf(inicial);
                    if (index != -1)
                        list[index] = registro.Editado;
                }
            }
        }
    }
}
