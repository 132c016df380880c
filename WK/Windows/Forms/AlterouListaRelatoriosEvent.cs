namespace WK.Windows.Forms
{
    /// <summary>Tells that a list of reports changed; vazia: whether it is now empty.</summary>
    public delegate void AlterouListaRelatoriosEvent(bool vazia);
}
