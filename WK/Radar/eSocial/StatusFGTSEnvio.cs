namespace WK.Radar.eSocial
{
    using System.ComponentModel;

    /// <summary>How far a slip's sending went; from LoteRecebido on, eSocial holds it.</summary>
    public enum StatusFGTSEnvio
    {
        [Description("Não enviado")] NaoEnviar,
        [Description("Lote recebido")] LoteRecebido,
        [Description("Evento processado parcialmente")] EventoProcessadoParcialmente,
        [Description("Evento processado com sucesso")] EventoProcessadoComSucesso,
    }
}
