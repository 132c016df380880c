namespace WK.Radar.Ponto.Objetos
{
    /// <summary>A punch time of an occurrence.</summary>
    public class MarcacaoOcorrencia
    {
        public Hora Hora { get; set; }

        public override string ToString() => Hora.ToStringHorasMinutos();
    }
}
