namespace WK.Radar.Ponto.Objetos
{
    using WK.Objetos;

    /// <summary>A differentiated-overtime rule, whom it reaches and until when.</summary>
    public class Excedente
    {
        public int Id { get; set; }

        public string Descricao { get; set; }

        public IncidenciasExcedente IncidenciasExcedente { get; set; } = new IncidenciasExcedente();

        public Periodo TerminoVigencia { get; set; } = new Periodo();
    }
}
