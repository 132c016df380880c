/*
 * Grid of simplified employee rows. When a row is opened for editing, it returns the full employee
 * record, loaded by the row's Id through a FuncionarioBiz that is created on first use and
 * disposed with the grid.
 */
using System.Windows.Forms;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;

namespace FPReaSal
{
    public class FuncionarioReaSalGrid : FuncionarioSimplificadoGrid
    {
        #region Business
        private FuncionarioBiz funcBiz;
        private FuncionarioBiz FuncBiz { get { return funcBiz ?? (funcBiz = new FuncionarioBiz()); } }
        #endregion
        protected override object GetRegistroParaEdicao(object registro)
        {
            // Expects a FuncionarioSimplificado row; any other type leaves simplificado null.
            FuncionarioSimplificado simplificado = registro as FuncionarioSimplificado;

            return FuncBiz.Le(simplificado.Id);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposed only if the lazy property ever created it.
                if (funcBiz != null) funcBiz.Dispose();
            }

            base.Dispose( disposing );
        }
    }
}
