namespace WK.Radar.Objetos
{
    using System;

    /// <summary>An employee's data in force from Inicio on.</summary>
    public class HistoricoFuncionario
    {
        public DateTime Inicio { get; set; }

        public ushort IdCargo { get; set; }

        public int IdHorario { get; set; }
    }
}
