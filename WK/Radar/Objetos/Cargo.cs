namespace WK.Radar.Objetos
{
    public class Cargo
    {
        public int Id { get; set; }

        public string Descricao { get; set; }
    }
}
