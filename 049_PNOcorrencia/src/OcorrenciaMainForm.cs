/*
 * Gives the generic filter form its occurrence record type, a change key taken from each
 * occurrence's Id, and the title shown on the filter screen.
 */
using System;
using WK.Radar.Ponto.Objetos;
using WK.Radar.Windows;

namespace PNOcorrencia
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public class OcorrenciaMainForm : RadarDataFormFiltro<OcorrenciaPonto>
    {
        public override Func<OcorrenciaPonto, IComparable> ChaveAlteracaoFiltro
        {
            get { return x => x.Id; }
        }
             
        protected override string TituloFiltro
        {
            get { return "Filtro de Ocorrências"; }
        }

        public OcorrenciaMainForm()
        {
            
        }
    }
}
