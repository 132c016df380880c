namespace WK.Radar.Objetos
{
    using System;

    /// <summary>The dates up to which an employee's calculations are closed; none set closes nothing.</summary>
    public class LimitesCalculosFuncionario
    {
        public DateTime UltimoCalculo { get; set; }
    }
}
