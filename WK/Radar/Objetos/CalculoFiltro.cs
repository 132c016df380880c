namespace WK.Radar.Objetos
{
    using System.Collections.Generic;

    /// <summary>Which calculations a search returns: by kind, by what they generate, by the employees with a sheet in them.</summary>
    public class CalculoFiltro
    {
        public TipoFolha? TipoFolha { get; set; }

        public TipoFolhaGerada? TipoFolhaGerada { get; set; }

        public List<uint> Funcionarios { get; } = new List<uint>();

        public void AdicionaFuncionario(int idFuncionario) => Funcionarios.Add((uint) idFuncionario);
    }
}
