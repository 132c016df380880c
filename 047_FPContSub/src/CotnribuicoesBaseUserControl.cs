/*
 * A base for contribution-record user controls whose virtual properties return null until a
 * derived control overrides them with its own editor, grid, buttons and label. The generic filter
 * handler pushes a filter result into the editor and grid, then calls Editor.OnInclusao. Derived
 * controls must override Editor and Grid before OnFiltrar runs, since it dereferences both.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Folha.Objetos;
using WK.Windows.Filtro.Objetos;
using WK.Windows.Forms;

namespace FPContSub
{
    public class CotnribuicoesBaseUserControl : DataUserControl
    {
        public virtual ContribuicaoRegistroEditor Editor
        {
            get { return default(ContribuicaoRegistroEditor); }
        }

        public virtual Label AcaoLabel
        {
            get { return default(Label); }
        }

        public virtual Button AcceptButton
        {
            get { return default(Button); }
        }

        public virtual Button CancelButton
        {
            get { return default(Button); }
        }

        public virtual Control DataParentControl
        {
            get { return default(Control); }
        }

        public virtual WKGrid Grid
        {
            get { return default(WKGrid);}
        }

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
        
        /// <summary>
        /// The grid reload is wrapped in BeginUpdate and EndUpdate so it repaints once. The status
        /// bar shows the filter whenever any field was filtered, even if the filtered list is
        /// empty.
        /// </summary>
        public void OnFiltrar<T>(object sender, OnFiltrarEventArgs<T> args) where T : ContribuicaoSubstituida
        {
            Grid.GridControl.BeginUpdate();
            // Materializes the filtered sequence into a new ArrayList before handing it to the
            // editor.
            var listaFiltrada = new ArrayList(args.ListaFiltrada.ToArray());
            Editor.SetDataSource(listaFiltrada);
            Editor.StatusBar.ExibirFiltro = args.CamposFiltrados.Any();
            Grid.Reload();
            Grid.GridControl.EndUpdate();
            Editor.OnInclusao();
        }
    }
}
