namespace WK.Radar.Folha.Objetos
{
    /// <summary>The months whose benefit calculations are read.</summary>
    public class CalculoBeneficioFiltro
    {
        public MesAno MesAnoInicial { get; set; } = MesAno.MinValue;

        public MesAno MesAnoFinal { get; set; } = MesAno.MaxValue;
    }
}
