namespace WK.Radar.Windows
{
    /// <summary>The check digits a MascaraTextBox verifies.</summary>
    public enum TipoDigito
    {
        Nenhum,
        CPF,
        CNPJ,
    }
}
