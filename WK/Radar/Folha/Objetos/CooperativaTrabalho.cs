/*
 * Represents a work cooperative as a third party that reports its own kind.
 */
namespace WK.Radar.Folha.Objetos
{
    using WK.Radar.Objetos;

    /// <summary>A work cooperative.</summary>
    public class CooperativaTrabalho : Terceiro
    {
        public override TipoTerceiro GetTipoTerceiro() => TipoTerceiro.CooperativaTrabalho;
    }
}
