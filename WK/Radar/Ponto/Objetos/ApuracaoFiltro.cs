namespace WK.Radar.Ponto.Objetos
{
    using System.Collections.Generic;
    using WK.Objetos;

    /// <summary>The months (of the days) and the employees (none: all) whose computed days are read.</summary>
    public class ApuracaoFiltro
    {
        public Competencia CompetenciaInicial { get; set; }

        public Competencia CompetenciaFinal { get; set; }

        public List<int> Funcionarios { get; } = new List<int>();
    }
}
