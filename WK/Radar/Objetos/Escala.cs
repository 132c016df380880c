namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A shift rotation: its teams, each with a cycle of schedules, one a day, whose first day falls
    /// on DataInicial and which repeats from then on.
    /// </summary>
    public class Escala
    {
        public int Id { get; set; }

        public ushort CodEscala { get; set; }

        public string Descricao { get; set; }

        public DateTime DataInicial { get; set; }

        public List<TurmaEscala> Turmas { get; set; } = new List<TurmaEscala>();

        public TurmaEscala[] GetTurmasEscala() => Turmas.ToArray();

        /// <summary>Vacation days earned a month (a twelfth): 30 days a year, or 18 in the part-time regime.</summary>
        public decimal DiasAvoFerias(bool regimeParcial) => (regimeParcial ? 18m : 30m) / 12m;

        /// <summary>A team of the rotation and its cycle of schedules.</summary>
        public class TurmaEscala
        {
            public TipoTurma TipoTurma { get; set; }

            public List<HorarioEscala> Horarios { get; set; } = new List<HorarioEscala>();
        }

        /// <summary>A day of a team's cycle: the schedule worked on it.</summary>
        public class HorarioEscala
        {
            public int IdHorario { get; set; }
        }
    }
}
