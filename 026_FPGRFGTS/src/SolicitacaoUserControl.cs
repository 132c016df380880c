/*
 * Displays a GRFGTSSolicitacao by letting the form binder fill the bound fields, guide number and
 * responsible person, then setting the branch and employee selections directly.
 */
using System.Linq;
using System.Windows.Forms;
using WK.Radar.eSocial;
using WK.Radar.Windows;

namespace FPGRFGTS
{
    public partial class SolicitacaoUserControl : UserControl
    {
        public SolicitacaoUserControl()
        {
            InitializeComponent();
        }

        public void SetGRFGTSSolicitacao(GRFGTSSolicitacao grfgts)
        {
            // A null request changes nothing, so whatever was shown before stays.
            if (grfgts != null)
            {
                this.formDataBinder.Mostra(grfgts);

                // Branch and employee boxes have an empty bind property, so their selections are
                // copied here from the request's lists.
                filiaisTextBox.SetIdsSelecionados(grfgts.GetFiliais().ToList());
                funcionariosTextBox.Selecionados = grfgts.GetFuncionarios().ToArray();
            }
        }
    }
}
