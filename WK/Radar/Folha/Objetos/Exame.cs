namespace WK.Radar.Folha.Objetos
{
    using WK.Radar.Objetos;

    /// <summary>A medical exam of the company's table.</summary>
    public class Exame
    {
        public int Id { get; set; }

        public string Descricao { get; set; }

        public TipoAtestadoExame TipoAtestado { get; set; }
    }
}
