namespace WK.Radar.Folha.Objetos
{
    /// <summary>Whether a payment is declared to eSocial (with an indicator).</summary>
    public enum TipoPagtoTerceiro
    {
        Normal,
        eSocial,
    }
}
