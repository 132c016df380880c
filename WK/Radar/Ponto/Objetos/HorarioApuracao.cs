namespace WK.Radar.Ponto.Objetos
{
    using WK.Radar.Objetos;

    /// <summary>The schedule by which a day is computed.</summary>
    public class HorarioApuracao
    {
        public Horario Horario { get; set; }
    }
}
