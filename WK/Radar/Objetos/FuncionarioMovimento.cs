namespace WK.Radar.Objetos
{
    using System.Collections.Generic;

    /// <summary>An employee's payroll movement: the salaries the payroll pays (Id 0: not stored yet).</summary>
    public class FuncionarioMovimento
    {
        public uint Id { get; set; }

        public uint IdFuncionario { get; set; }

        public List<Salario> Salarios { get; set; } = new List<Salario>();

        public Salario[] GetSalarios() => Salarios.ToArray();

        public void SetSalarios(Salario[] salarios) => Salarios = new List<Salario>(salarios);
    }
}
