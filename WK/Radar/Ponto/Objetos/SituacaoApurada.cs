namespace WK.Radar.Ponto.Objetos
{
    /// <summary>A situation computed for a day.</summary>
    public class SituacaoApurada
    {
        public int IdSituacao { get; set; }
    }
}
