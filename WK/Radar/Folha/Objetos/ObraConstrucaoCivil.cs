namespace WK.Radar.Folha.Objetos
{
    using WK.Radar.Objetos;

    /// <summary>A building work the company contracts or owns.</summary>
    public class ObraConstrucaoCivil : Terceiro
    {
        public TipoObraConstrucaoCivil TipoObraConstrucaoCivil { get; set; }

        public override TipoTerceiro GetTipoTerceiro() => TipoTerceiro.ObraConstrucaoCivil;
    }
}
