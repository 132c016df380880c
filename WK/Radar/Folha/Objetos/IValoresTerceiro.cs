namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>A third party with values by date (a provider, a pension fund).</summary>
    public interface IValoresTerceiro
    {
        List<ValorTerceiro> Valores { get; set; }
    }
}
