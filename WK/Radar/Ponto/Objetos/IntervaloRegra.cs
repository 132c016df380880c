namespace WK.Radar.Ponto.Objetos
{
    using System;

    /// <summary>
    /// A band of an overtime rule: the hours from HoraInicio up to HoraFim (the next band's start;
    /// TimeSpan.MaxValue for the last, open band) go to the situation IdSituacao; after
    /// LimiteSegundaSituacao of the day, to IdSegundaSituacao.
    /// </summary>
    public class IntervaloRegra
    {
        /// <summary>Tells the bands apart while one is edited; a copy keeps it.</summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        public TimeSpan HoraInicio { get; set; }

        public TimeSpan HoraFim { get; set; } = TimeSpan.MaxValue;

        public ushort IdSituacao { get; set; }

        /// <summary>Applies the overtime percentage to the hours that go to the hour bank.</summary>
        public bool EhHoraDiferenciada { get; set; }

        public TimeSpan LimiteSegundaSituacao { get; set; }

        public ushort IdSegundaSituacao { get; set; }

        public bool TemSegundaSituacao => IdSegundaSituacao != 0;

        public void SetHoraInicioProximoIntervalo(TimeSpan horaInicioProximo)
        {
            HoraFim = horaInicioProximo;
        }

        public override string ToString()
        {
            return HoraFim == TimeSpan.MaxValue
                ? string.Format("A partir de {0}", new Hora(HoraInicio).ToStringHorasMinutos())
                : string.Format("De {0} até {1}", new Hora(HoraInicio).ToStringHorasMinutos(), new Hora(HoraFim).ToStringHorasMinutos());
        }
    }
}
