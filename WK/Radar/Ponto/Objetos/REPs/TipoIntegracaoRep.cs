namespace WK.Radar.Ponto.Objetos.REPs
{
    /// <summary>How a time clock's punches are had: over the network, or from files the clock writes.</summary>
    public enum TipoIntegracaoRep
    {
        Rede,
        CSVAfd31,
        Idclass,
        Id01
    }
}
