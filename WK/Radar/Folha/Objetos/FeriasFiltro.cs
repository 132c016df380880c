namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>Which vacations to read: those of the employees added (none: all).</summary>
    public class FeriasFiltro
    {
        public List<int> Funcionarios { get; } = new List<int>();

        public void AdicionaFuncionario(int idFuncionario) => Funcionarios.Add(idFuncionario);
    }
}
