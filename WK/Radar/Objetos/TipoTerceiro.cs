namespace WK.Radar.Objetos
{
    /// <summary>The kind of a cost centre that stands for a third party: a building site or a service taker.</summary>
    public enum TipoTerceiro
    {
        Nenhum,
        ObraConstrucao,
        TomadorServico,
    }
}
