namespace WK
{
    /// <summary>
    /// Where an eSocial event stands, in the order it goes: pending or generated, validated and
    /// confirmed (up to Confirmado it still waits for a batch), being sent or in a batch, then
    /// answered.
    /// </summary>
    public enum StatusEventoeSocial
    {
        Pendente,
        Gerado,
        Validado,
        Confirmado,
        EfetuandoEnvio,
        EmLote,
        Enviado,
        Processado,
        ProcessadoComErro,
        Rejeitado,
    }
}
