namespace WK.Radar.Objetos
{
    using System;

    /// <summary>A range of the bank's balance, from HoraInicio up to HoraFim, and its situation.</summary>
    public class IntervaloSaldo
    {
        public Guid Guid { get; set; } = Guid.NewGuid();

        public TimeSpan HoraInicio { get; set; }

        /// <summary>TimeSpan.MaxValue for the last, open-ended range.</summary>
        public TimeSpan HoraFim { get; set; } = TimeSpan.MaxValue;

        public ushort IdSituacao { get; set; }

        public void SetHoraInicioProximoIntervalo(TimeSpan horaInicio)
        {
            HoraFim = horaInicio;
        }

        public override string ToString()
        {
            string inicio = new Hora(HoraInicio).ToStringHorasMinutos();
            return HoraFim == TimeSpan.MaxValue ? inicio + " em diante" : inicio + " a " + new Hora(HoraFim).ToStringHorasMinutos();
        }
    }
}
