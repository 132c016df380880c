namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>A work schedule: its shifts and the tolerances of each way of punching.</summary>
    public class Horario
    {
        public int Id { get; set; }

        public string Descricao { get; set; }

        public TipoMarcacaoHorario TipoMarcacao { get; set; }

        public TimeSpan ToleranciaMaxExtrasFaltasFixo { get; set; }

        public TimeSpan ToleranciaMaxExtrasFaltasFlexivel { get; set; }

        public TimeSpan ToleranciaFaltasEntradaSaidaMov { get; set; }

        public List<TurnoHorario> Turnos { get; set; } = new List<TurnoHorario>();

        public TurnoHorario[] GetTurnosHorario() => Turnos.ToArray();

        /// <summary>The first shift's start, its end, the last shift's start and its end.</summary>
        [JsonIgnore]
        public Hora HoraInicio => Turnos.Count > 0 ? Turnos[0].HoraInicio : Hora.Zero;

        [JsonIgnore]
        public Hora Saida => Turnos.Count > 1 ? Turnos[0].AntesFim : Hora.Zero;

        [JsonIgnore]
        public Hora Retorno => Turnos.Count > 1 ? Turnos[Turnos.Count - 1].HoraInicio : Hora.Zero;

        [JsonIgnore]
        public Hora HoraTermino => Turnos.Count > 0 ? Turnos[Turnos.Count - 1].AntesFim : Hora.Zero;
    }
}
