namespace WK.Radar.Objetos
{
    public class Cargo
    {
        public int Id { get; set; }

        public string Descricao { get; set; }

        /// <summary>The code the user sees and types.</summary>
        public int CodigoUtilizado => Id;
    }
}
