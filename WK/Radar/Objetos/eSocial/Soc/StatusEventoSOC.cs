namespace WK.Radar.Objetos.eSocial.Soc
{
    /// <summary>Where an event stands with the SOC service.</summary>
    public enum StatusEventoSOC
    {
        BaixadoSOC = 1,
    }
}
