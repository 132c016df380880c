namespace WK.Radar.Windows
{
    /// <summary>What a MascaraTextBox lets be typed.</summary>
    public enum TipoDigito
    {
        OnlyNumber,
        CPF,
        CNPJ,
        Texto,
        Nenhum,
    }
}
