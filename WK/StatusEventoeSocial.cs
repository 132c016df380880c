namespace WK
{
    /// <summary>Where an eSocial event stands, in the order it goes: pending, being sent, then answered.</summary>
    public enum StatusEventoeSocial
    {
        Pendente,
        EfetuandoEnvio,
        Enviado,
        Processado,
        Rejeitado,
    }
}
