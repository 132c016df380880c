namespace WK.Windows.Forms
{
    /// <summary>A look-up box (F4): the value of the item chosen in it.</summary>
    public interface IF4TextBox
    {
        object ValorSelecionado { get; }
    }
}
