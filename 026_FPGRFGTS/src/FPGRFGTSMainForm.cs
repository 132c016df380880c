/*
 * Defines a filter form for GRFGTS records that takes its behavior from RadarDataFormFiltro and
 * only supplies the key selector, each record's Id, and the filter title.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using WK.Radar.eSocial;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using E = WK.Radar.eSocial;
namespace FPGRFGTS
{
    public class FPGRFGTSMainForm : RadarDataFormFiltro<GRFGTS>
    {
        public override Func<GRFGTS,IComparable> ChaveAlteracaoFiltro {get {return x => x.Id;}}
        protected override string TituloFiltro {get {return "Filtro de Guias de Recolhimento de FGTS";}}
        
        public FPGRFGTSMainForm()
        {
        }
    }
}
