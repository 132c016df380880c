namespace WK.Radar.Ponto.Objetos.REPs
{
    /// <summary>How a time clock's punches are had: over the network, or from files the clock writes.</summary>
    public enum TipoIntegracaoRep
    {
        Rede,
        CSVAfd31,
        Idclass,
        Id01,
        Digicon,
        Clock,
        Control_ID,
        PrismaSuperFacil,
        Major,
        Henry_PA,
        EntradaAFD,
        Rep670,
        Rep670SSLocal,
        Henry,
        Rep670_PA,
        Rep670SSLocal_PA,
        Telematica,
        Digicon_W2
    }
}
