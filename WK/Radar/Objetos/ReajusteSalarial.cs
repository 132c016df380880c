namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;

    /// <summary>A salary adjustment of an employee: his salaries before and after it.</summary>
    public class ReajusteSalarial
    {
        public int Id { get; set; }

        public ChaveComposta Codigo { get; set; }

        public uint IdFuncionario { get; set; }

        public DateTime Data { get; set; }

        public List<Salario> SalariosAnteriores { get; set; } = new List<Salario>();

        public List<Salario> Salarios { get; set; } = new List<Salario>();
    }
}
