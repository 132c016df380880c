namespace WK.Radar.eSocial
{
    /// <summary>Where an event stands; up to Confirmado it still waits for a batch.</summary>
    public enum StatusEventoeSocial
    {
        Gerado,
        Validado,
        Confirmado,
        EmLote,
        Enviado,
        Processado,
        ProcessadoComErro,
    }
}
