using System;
using WK.Radar.Objetos;

namespace DFAdmPre
{
    public class DFAdmPreMainForm : WK.Radar.Windows.RadarDataFormFiltro<AdmissaoPreliminar>
    {
        public override Func<AdmissaoPreliminar, IComparable> ChaveAlteracaoFiltro
        {
            // Entries in the filtered list are matched by Id.
            get { return (x => x.Id); }
        }

        protected override string TituloFiltro { get { return "Filtro de Admissões Preliminares"; } }
    }
}
