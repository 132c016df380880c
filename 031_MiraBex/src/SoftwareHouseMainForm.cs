/*
 * Sets up a filter form for SoftwareHouse records, giving it a title and using each record's Id as
 * the filter change key.
 */
using System;
using WK.Radar.Windows;
using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace MiraBex
{
    public class SoftwareHouseMainForm : RadarDataFormFiltro<SoftwareHouse>
    {
        protected override string TituloFiltro => "Filtro de Software Houses";

        public override Func<SoftwareHouse, IComparable> ChaveAlteracaoFiltro => x => x.Id;
    }
}
