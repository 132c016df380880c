namespace WK.Radar.Objetos
{
    /// <summary>A situation that time keeping computes for a day (late arrival, absence, ...).</summary>
    public class Situacao
    {
        public int Id { get; set; }

        public string Descricao { get; set; }

        public TipoSituacao Tipo { get; set; }

        /// <summary>The code the user types: the id.</summary>
        public int Codigo => Id;
    }
}
