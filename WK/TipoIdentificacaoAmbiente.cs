namespace WK
{
    using System.ComponentModel;

    /// <summary>The eSocial environment (the events' tpAmb): 1 production, 2 restricted production.</summary>
    public enum TipoIdentificacaoAmbiente : ushort
    {
        None = 0,
        [Description("Produção")]
        Producao = 1,
        [Description("Produção restrita")]
        ProducaoRestrita = 2,
    }
}
