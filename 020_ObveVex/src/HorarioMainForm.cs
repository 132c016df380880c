using System;
using WK.Radar.Objetos;

namespace ObveVex
{
    public class HorarioMainForm : WK.Radar.Windows.RadarDataFormFiltro<Horario>
    {
        /// <summary>
        /// Filter changes are matched per schedule by its Id.
        /// </summary>
        public override Func<Horario, IComparable> ChaveAlteracaoFiltro
        {
            get { return x => x.Id; }
        }

        protected override string TituloFiltro { get { return "Filtro de Horários"; } }
    }
}
