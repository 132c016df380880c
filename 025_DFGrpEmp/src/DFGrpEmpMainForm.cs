/*
 * Filter form for GrupoEmpresas records, built on the Radar generic filter form, which supplies
 * only its title and a per-record key.
 */
using System;
using System.Windows.Forms;
using WK.Radar.Objetos;

namespace DFGrpEmp
{
    public class DFGrpEmpMainForm : WK.Radar.Windows.RadarDataFormFiltro<GrupoEmpresas>
    {
        public override Func<GrupoEmpresas, IComparable> ChaveAlteracaoFiltro
        {
            // Each record's Id is returned as the comparable key for the base form.
            get { return (x => x.Id); }
        }

        protected override string TituloFiltro { get { return "Filtro de Grupos de Empresas"; } }
    }
}
