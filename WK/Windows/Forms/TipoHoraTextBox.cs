namespace WK.Windows.Forms
{
    /// <summary>What a HoraTextBox holds: a time of day or an amount of hours.</summary>
    public enum TipoHoraTextBox
    {
        Integrada,
        Duracao,
    }
}
