/*
 * Represents a sponsored sports body as a third party, recording the kind of sporting event.
 */
namespace WK.Radar.Folha.Objetos
{
    using WK.Radar.Objetos;

    /// <summary>A sports body the company sponsors.</summary>
    public class RecursosPatrocinio : Terceiro
    {
        public TipoEventoDesportivo TipoEventoDesportivo { get; set; }

        public override TipoTerceiro GetTipoTerceiro() => TipoTerceiro.RecursosPatrocinio;
    }
}
