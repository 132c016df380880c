namespace WK.Radar.Ponto.Objetos
{
    /// <summary>The time-keeping customisation of the company's database.</summary>
    public class RadarPersonalizacaoPontoInfo
    {
        public int Id { get; set; }

        public int VersaoSistema { get; set; }
    }
}
