namespace WK.Radar.Objetos
{
    /// <summary>
    /// A shift of a schedule: it starts at HoraInicio, the employee may come in up to AposInicio
    /// (flexible hours) and must stay until AntesFim (mandatory hours).
    /// </summary>
    public class TurnoHorario
    {
        public Hora HoraInicio { get; set; }

        public Hora AposInicio { get; set; }

        public Hora AntesFim { get; set; }
    }
}
