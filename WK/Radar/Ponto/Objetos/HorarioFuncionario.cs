namespace WK.Radar.Ponto.Objetos
{
    using System;

    /// <summary>The schedule an employee follows from a day on.</summary>
    public class HorarioFuncionario
    {
        public int IdFuncionario { get; set; }

        public int IdHorario { get; set; }

        public DateTime Inicio { get; set; }
    }
}
