namespace WK.Radar.Ponto.Objetos
{
    using System;
    using WK.Radar.Objetos;

    /// <summary>The schedule by which a day is computed.</summary>
    public class HorarioApuracao
    {
        public Horario Horario { get; set; }

        /// <summary>The moments between which the day's punches are looked for.</summary>
        public DateTime InicioPeriodoMarcacoes { get; set; }

        public DateTime FimPeriodoMarcacoes { get; set; }
    }
}
