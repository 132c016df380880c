using System;
using WK.Radar.Windows;
using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace FPAmbiente
{
    public class AmbienteMainForm : RadarDataFormFiltro<Ambiente>
    {
        protected override string TituloFiltro => "Filtro de Ambientes";

        /// <summary>
        /// Records are matched by Id when the filtered view is refreshed after a change.
        /// </summary>
        public override Func<Ambiente, IComparable> ChaveAlteracaoFiltro => x => x.Id;
    }
}
