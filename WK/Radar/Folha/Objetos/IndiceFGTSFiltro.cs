namespace WK.Radar.Folha.Objetos
{
    /// <summary>The months, first and last, whose FGTS indexes are sought.</summary>
    public class IndiceFGTSFiltro
    {
        public MesAno CompetenciaInicial { get; set; }

        public MesAno CompetenciaFinal { get; set; }
    }
}
