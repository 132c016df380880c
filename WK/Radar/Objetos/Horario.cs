namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;

    /// <summary>A work schedule: its shifts and the tolerances of each way of punching.</summary>
    public class Horario
    {
        public int Id { get; set; }

        public ushort Codigo { get; set; }

        public string Descricao { get; set; }

        public TipoHorarioSistema TipoHorarioSistema { get; set; }

        public TipoMarcacaoHorario TipoMarcacao { get; set; }

        public TimeSpan ToleranciaMaxExtrasFaltasFixo { get; set; }

        public TimeSpan ToleranciaMaxExtrasFaltasFlexivel { get; set; }

        public TimeSpan ToleranciaFaltasEntradaSaidaMov { get; set; }

        public List<TurnoHorario> Turnos { get; set; } = new List<TurnoHorario>();

        public TurnoHorario[] GetTurnosHorario() => Turnos.ToArray();
    }
}
