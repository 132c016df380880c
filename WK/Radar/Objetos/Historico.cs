namespace WK.Radar.Objetos
{
    /// <summary>A reason (histórico), by its code within its group.</summary>
    public class Historico
    {
        public int Id { get; set; }

        public string Codigo { get; set; }

        public string Descricao { get; set; }

        public int IdGrupo { get; set; }
    }
}
