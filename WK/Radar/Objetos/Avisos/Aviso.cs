namespace WK.Radar.Objetos.Avisos
{
    using WK.Radar.Objetos;

    /// <summary>A notice of a company.</summary>
    public abstract class Aviso
    {
        /// <summary>The name (code) of the company the notice is about.</summary>
        public string Empresa { get; set; }

        public abstract TipoOcorrenciaVencimento GetTipoVencimento();
    }
}
