namespace WK.Radar.eSocial
{
    using System;

    /// <summary>An event the company still has to generate, by its type and deadline.</summary>
    public class PendenciaeSocial
    {
        public int Id { get; set; }

        public TipoRegistroeSocial Tipo { get; set; }

        public DateTime DataPrazo { get; set; }
    }
}
