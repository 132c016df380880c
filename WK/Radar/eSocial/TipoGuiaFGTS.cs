namespace WK.Radar.eSocial
{
    using System.ComponentModel;

    /// <summary>What a slip record is: a request, a termination slip split from one, or an issue; Digitaveis finds the requests whose slips can be issued.</summary>
    public enum TipoGuiaFGTS
    {
        [Description("Solicitação")] Solicitacao,
        [Description("Emissão")] Emissao,
        [Description("Rescisória")] Rescisoria,
        [Description("Digitáveis")] Digitaveis,
    }
}
