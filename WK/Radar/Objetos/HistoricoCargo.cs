namespace WK.Radar.Objetos
{
    using System.Collections.Generic;

    /// <summary>A job position's entry from a month on: the occupational risks (eSocial harmful agents, by id) of the job.</summary>
    public class HistoricoCargo
    {
        public MesAno Inicio { get; set; }

        public List<int> RiscosOcupacionais { get; set; } = new List<int>();
    }
}
