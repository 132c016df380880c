namespace WK.Radar.Folha.Objetos
{
    using System.ComponentModel;

    /// <summary>How the transport voucher is handed over.</summary>
    public enum FormaProduto
    {
        [Description("Papel")] Papel,
        [Description("Cartão")] Cartao,
    }
}
