namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>Which vacations to read: those of the employees added (none: all).</summary>
    public class FeriasFiltro
    {
        public List<int> Funcionarios { get; } = new List<int>();

        public void AdicionaFuncionario(int idFuncionario) => Funcionarios.Add(idFuncionario);

        public void AdicionaFuncionario(uint idFuncionario) => Funcionarios.Add((int) idFuncionario);

        /// <summary>How the days from DataInicio to DataRetorno select vacations.</summary>
        public enum TipoPeriodoFerias
        {
            Nenhum,
            Periodo,
        }

        public TipoPeriodoFerias TipoPeriodoFiltro { get; set; }

        public System.DateTime DataInicio { get; set; }

        public System.DateTime DataRetorno { get; set; }

        /// <summary>Whether reading recalculates the vacation periods (it never does here).</summary>
        public bool AtualizarPeriodosFerias { get; set; }
    }
}
