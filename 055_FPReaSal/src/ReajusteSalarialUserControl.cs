/*
 * Base control whose virtual members return null, false or an empty array, or do nothing, so a
 * derived control supplies real behavior only by overriding them.
 */
using System.Windows.Forms;
using WK.Radar.Objetos;
using WK.Windows.Filtro.Objetos;
using WK.Windows.Forms;

namespace FPReaSal
{
    public class ReajusteSalarialUserControl : DataUserControl
    {
        public ReajusteSalarialUserControl()
        {
        }

        /// <summary>
        /// Returns null unless overridden; callers must handle null.
        /// </summary>
        public virtual RegistroEditor Editor { get { return null; } }

        public virtual Label AcaoLabel { get { return null; } }

        public virtual Button AcceptButton { get { return null; } }
        public virtual Button CancelButton { get { return null; } }

        public virtual Control DataParentControl { get { return null; } }

        public virtual WKGrid Grid { get { return null; } }

        public virtual bool PodeExcluir { get { return false; } }

        public virtual void filtroHelper_OnFiltrar(object sender, OnFiltrarEventArgs<ReajusteSalarial> args) {}

        /// <summary>
        /// Returns an empty array rather than null, so callers can loop over the result without a
        /// null check.
        /// </summary>
        public virtual uint[] GetIdsFuncionariosFiltrados()
        {
            return new uint[0];
        }
    }
}
