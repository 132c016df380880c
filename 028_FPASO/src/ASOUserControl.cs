/*
 * Base control for the certificate screens. Its virtual members default to doing nothing or
 * returning null, so a derived control must supply Grid, Editor and the filter setup.
 * AtualizaGridAtestados and OnFiltrar use Grid and Editor directly and only work on a derived
 * control that returns them. Dispose also disposes the Editor when there is one.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Windows;
using WK.Radar.Objetos;
using WK.Radar.Folha.Objetos;
using WK.Windows.Forms;
using FiltroObjetos = WK.Windows.Filtro.Objetos;

namespace FPASO
{
    public class ASOUserControl : DataUserControl
    {
        public Form FiltroForm { get; set; }

        public virtual void SetDataSourceFiltro()
        {
        }

        public virtual void AdicionaCamposFiltro(AbreEmpresaResult empresa)
        {
        }

        public virtual void SetFocusInPrimeiroControle()
        {
        }

        internal virtual ASORegistroEditor Editor
        {
            get { return null; }
        }

        public virtual Label AcaoLabel { get { return null; } }

        public virtual Button AcceptButton { get { return null; } }

        public virtual Button CancelButton { get { return null; } }

        public virtual Control DataParentControl { get { return null; } }

        public virtual WKGrid Grid { get { return null; } }

        public virtual void VisualizaEventoseSocial() { }

        public virtual void SetFuncionario(UInt32 codigo, TipoAtestadoExame tipoAtestado = default(TipoAtestadoExame)) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The base Editor returns null, so disposal is skipped for controls that supply
                // none.
                Editor?.Dispose();
            }
            base.Dispose(disposing);
        }

        public void AtualizaGridAtestados()
        {
            if (RadarInstance.TemEmpresaAberta)
            {
                Cursor = Cursors.WaitCursor;
                // BeginUpdate and EndUpdate bracket the reload so the grid redraws once. The
                // editor's own bounds are passed, so the whole visualization window is reloaded.
                Grid.GridControl.BeginUpdate();
                Editor.MostraASOsPeriodo(Editor.InicioVisualizacao, Editor.TerminoVisualizacao);
                Grid.Reload();
                Grid.GridControl.EndUpdate();
                Cursor = Cursors.Arrow;
            }
        }

        public void OnFiltrar<T>(Object sender, FiltroObjetos.OnFiltrarEventArgs<T> args) where T : ASO
        {
            Grid.GridControl.BeginUpdate();
            // The filtered items are copied into a new ArrayList and become the editor's data
            // source. The status bar shows the filter mark only when at least one field is
            // filtered, and the editor then returns to insert mode.
            var lista = new System.Collections.ArrayList(args.ListaFiltrada.ToArray());

            Editor.SetDataSource(lista);
            Editor.StatusBar.ExibirFiltro = args.CamposFiltrados.Any();
            Grid.Reload();
            Grid.GridControl.EndUpdate();

            Editor.OnInclusao();
        }

        public void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            // Fields are added for the newly opened company before the filter receives its data.
            AdicionaCamposFiltro(e.Empresa);
            // MainForm's handler ran first and listed the certificates to the previous (or no)
            // filter, so the new filter takes the list now.
            SetDataSourceFiltro();
        }

        public virtual void LimpaCampos()
        {
        }
    }
}
