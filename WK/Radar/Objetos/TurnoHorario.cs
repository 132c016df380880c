namespace WK.Radar.Objetos
{
    /// <summary>
    /// A shift of a schedule: it starts at HoraInicio and ends at HoraFim (a time past midnight
    /// counted on from 24:00), the employee may come in up to AposInicio (flexible hours) and must
    /// stay until AntesFim (mandatory hours); a pre-marked start or end needs no punch.
    /// </summary>
    public class TurnoHorario
    {
        public Hora HoraInicio { get; set; }

        public Hora AposInicio { get; set; }

        public Hora AntesFim { get; set; }

        public Hora HoraFim { get; set; }

        public bool PreAssinalarInicio { get; set; }

        public bool PreAssinalarFim { get; set; }
    }
}
