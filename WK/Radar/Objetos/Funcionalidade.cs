namespace WK.Radar.Objetos
{
    /// <summary>A feature switch of the installation (company 0), by name.</summary>
    public class Funcionalidade
    {
        public int Id { get; set; }

        public string Nome { get; set; }

        public bool Habilitada { get; set; }
    }
}
