namespace WK.Radar.Objetos.Avisos
{
    using WK.Radar.Objetos;

    /// <summary>A notice of a company.</summary>
    public abstract class Aviso
    {
        public Empresa Empresa { get; set; }

        public abstract TipoOcorrenciaVencimento GetTipoVencimento();
    }
}
