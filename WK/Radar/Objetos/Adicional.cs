namespace WK.Radar.Objetos
{
    /// <summary>An additional paid on top of the salary (hazard, night work, ...).</summary>
    public class Adicional
    {
        public int Id { get; set; }

        public string Descricao { get; set; }

        public ushort Codigo { get; set; }

        /// <summary>The standard additional this one stands for.</summary>
        public ushort IdPadrao { get; set; }

        public TipoAdicional Tipo { get; set; }
    }
}
