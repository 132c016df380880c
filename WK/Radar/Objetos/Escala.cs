namespace WK.Radar.Objetos
{
    /// <summary>A shift rotation.</summary>
    public class Escala
    {
        public int Id { get; set; }

        public string Descricao { get; set; }
    }
}
