namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>The kind of a work-accident report (eSocial's tpCat).</summary>
    public enum TipoCAT
    {
        [Description("Inicial")]
        Inicial,
        [Description("Reabertura")]
        Reabertura,
        [Description("Comunicação de óbito")]
        ComunicacaoObito,
    }
}
