namespace WK.Radar.Windows
{
    using System;
    using System.Collections;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Windows.Filtro;
    using WK.Windows.Forms;

    /// <summary>
    /// A main form whose grid shows the editor's records through a filter window (the Filtro command).
    /// SetDataSourceFiltro takes the editor's records as the whole list and shows what the filter
    /// keeps; saves and deletions keep the whole list in step, matched by ChaveAlteracaoFiltro, and so
    /// do the records the editor read again (taken in when the filter window opens). The
    /// filter's fields (AdicionaCamposFiltro) start blank for each company opened.
    /// </summary>
    public class RadarDataFormFiltro<T> : RadarMainForm
    {
        protected FiltroHelper<T> filtroHelper;
        private FiltroForm filtroForm;
        private RegistroEditor editorFiltrado;
        private object[] filtrados = new object[0];

        public virtual Func<T, IComparable> ChaveAlteracaoFiltro => null;

        protected virtual string TituloFiltro => Text;

        public virtual WKGrid WKGrid => null;

        protected virtual WK.Windows.Filtro.Enums.TamanhoTelaFiltro TamanhoTelaFiltro() => WK.Windows.Filtro.Enums.TamanhoTelaFiltro.Pequeno;

        public virtual void AdicionaCamposFiltro()
        {
        }

        public void SetDataSourceFiltro()
        {
            if (filtroHelper == null || filtroHelper.EmpresaAtual != RadarInstance.EmpresaAtual)
            {
                filtroHelper = new FiltroHelper<T>(GetType().Name, RadarInstance.EmpresaAtual);
                filtroForm?.Dispose();
                filtroForm = null;
                AdicionaCamposFiltro();
            }
            if (editorFiltrado != Editor)
            {
                editorFiltrado = Editor;
                Editor.RegistrosGravados += (s, e) =>
                {
                    foreach (Registro registro in e.Registros)
                        filtroHelper.AtualizaRegistros(ChaveAlteracaoFiltro, (T) registro.Editado);
                };
                // A record that the editor still lists was kept (its deletion was not confirmed).
                Editor.RegistrosExcluidos += (s, e) =>
                {
                    foreach (Registro registro in e.Registros)
                        if (!((IEnumerable) Editor.DataSource ?? new object[0]).Cast<object>().Contains(registro.Inicial))
                            filtroHelper.ExcluiRegistro(ChaveAlteracaoFiltro, (T) registro.Inicial);
                };
            }
            filtroHelper.SetDataSource(((IEnumerable) Editor.DataSource).Cast<T>());
            Filtra();
        }

        private void Filtra()
        {
            Editor.SetDataSourceFiltrado(new ArrayList(filtroHelper.FiltrarCampos().ToList()));
            filtrados = ((IEnumerable) Editor.DataSource).Cast<object>().ToArray();
            WKGrid?.Reload();
        }

        public override bool ExibeFiltro()
        {
            if (filtroHelper == null)
                return false;
            // Records the editor lists that it did not list after the last filtering (read again by its Atualiza, as after
            // 042's Sincronizar, or saved) take the place of those of their key in the whole list, or join it.
            filtroHelper.AtualizaRegistros(ChaveAlteracaoFiltro, ((IEnumerable) Editor.DataSource).Cast<T>().Where(r => !filtrados.Any(f => ReferenceEquals(f, r))));
            if (filtroForm == null)
            {
                filtroForm = filtroHelper.MontarForm(TituloFiltro);
                filtroForm.Width += (int) TamanhoTelaFiltro();
            }
            if (filtroForm.ShowDialog(this) == DialogResult.OK)
                Filtra();
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                filtroForm?.Dispose();
            base.Dispose(disposing);
        }
    }
}
