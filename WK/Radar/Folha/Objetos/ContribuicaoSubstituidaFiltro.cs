namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>Which substituted contributions (or groups) a search lists: start month within the range (open ends where MinValue), of these employees (all where none).</summary>
    public class ContribuicaoSubstituidaFiltro
    {
        public MesAno InicioPeriodo { get; set; }

        public MesAno FinalPeriodo { get; set; }

        public List<uint> Funcionarios { get; } = new List<uint>();

        public void AdicionaFuncionario(uint idFuncionario) => Funcionarios.Add(idFuncionario);

        public void AdicionaFuncionario(uint[] idsFuncionarios) => Funcionarios.AddRange(idsFuncionarios);
    }
}
