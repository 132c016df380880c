namespace WK.Radar.Windows
{
    /// <summary>The standard masks of a MascaraTextBox; Nenhuma leaves the box's own Mascara.</summary>
    public enum TipoMascaraPadrao
    {
        Nenhuma,
        CNPJ,
        CPF,
        PIS,
    }
}
