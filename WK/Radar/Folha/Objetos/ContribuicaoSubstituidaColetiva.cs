namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>A substituted contribution given to a group of employees at once; each employee also gets an entry of its own.</summary>
    public class ContribuicaoSubstituidaColetiva : ContribuicaoSubstituida
    {
        public List<ChaveFuncionario> Funcionarios { get; set; } = new List<ChaveFuncionario>();

        public ChaveFuncionario[] GetFuncionarios() => Funcionarios.ToArray();

        public uint[] GetIdsFuncionarios() => Funcionarios.Select(f => f.IdFuncionario).ToArray();

        public void SetFuncionarios(ChaveFuncionario[] funcionarios) => Funcionarios = funcionarios.ToList();

        /// <summary>The employees ticked on screen: those already in the group keep their entries, the others come in new.</summary>
        public void SetFuncionarios(uint[] idsFuncionarios)
        {
            Funcionarios = idsFuncionarios.Select(id => Funcionarios.FirstOrDefault(f => f.IdFuncionario == id) ?? new ChaveFuncionario(id, 0)).ToList();
        }

        public bool TemFuncionarios() => Funcionarios.Count > 0;

        public bool TemFuncionario(ChaveFuncionario funcionario) => Funcionarios.Any(f => f.IdFuncionario == funcionario.IdFuncionario);

        public void AdicionaFuncionario(ChaveFuncionario funcionario) => Funcionarios.Add(funcionario);

        public void RemoveFuncionario(ChaveFuncionario funcionario) => Funcionarios.Remove(funcionario);

        public void LimpaFuncionarios() => Funcionarios.Clear();
    }
}
