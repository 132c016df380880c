namespace WK.Radar.Objetos
{
    /// <summary>The months in which entries may move, and the month up to which they are locked.</summary>
    [System.Serializable]
    public struct PeriodoMovimentacaoBloqueio
    {
        public MesAno InicioMovimentacao { get; set; }

        public MesAno TerminoMovimentacao { get; set; }

        public MesAno BloquearAte { get; set; }

        /// <summary>The months that the programs show (their trees and lists).</summary>
        public MesAno InicioVisualizacao { get; set; }

        public MesAno TerminoVisualizacao { get; set; }

        /// <summary>InicioVisualizacao as a payroll month.</summary>
        public Competencia CompetenciaInicioVisualizacao => new Competencia(InicioVisualizacao);

        public Competencia CompetenciaTerminoVisualizacao => new Competencia(TerminoVisualizacao);
    }
}
