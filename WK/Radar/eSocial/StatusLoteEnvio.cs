/*
 * Sending statuses of a batch with fixed stored numbers 0 to 2, each with display text in its
 * Description.
 */
namespace WK.Radar.eSocial
{
    using System.ComponentModel;

    /// <summary>Where a batch's sending stands.</summary>
    public enum StatusLoteEnvio
    {
        [Description("Não enviado")]
        NaoEnviado = 0,
        [Description("Validado com erro")]
        ValidadoComErro = 1,
        [Description("Enviado")]
        Enviado = 2,
    }
}
