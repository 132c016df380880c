namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>A private pension fund, with its values by date.</summary>
    public class PrevidenciaPrivada : Terceiro, IValoresTerceiro
    {
        public List<ValorTerceiro> Valores { get; set; } = new List<ValorTerceiro>();

        public override TipoTerceiro GetTipoTerceiro() => TipoTerceiro.PrevidenciaPrivada;
    }
}
