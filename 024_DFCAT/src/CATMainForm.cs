/*
 * Specialises the generic filter form for CAT records, supplying a fixed filter title and a
 * comparable key per record.
 */
using System;
using WK.Radar.Objetos;

namespace DFCAT
{
    public class CATMainForm : WK.Radar.Windows.RadarDataFormFiltro<CAT>
    {
        protected override string TituloFiltro
        {
            get
            {
                return "Filtro de CATs";
            }
        }

        public override Func<CAT, IComparable> ChaveAlteracaoFiltro
        {
            // Records with the same Codigo give equal keys, whatever their other fields hold.
            get { return x => x.Codigo; }
        }
    }
}
