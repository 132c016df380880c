namespace WK.Windows.Forms
{
    /// <summary>A box where several items are chosen, by their codes separated by commas.</summary>
    public abstract class TextBoxSelecaoMultipla<T> : WKTextBox
    {
        public abstract T[] ObjetosSelecionados { get; }
    }
}
