namespace WK.Windows.Forms
{
    public delegate void ItensEditorEventHandler(object source, ItensEditorEventArgs e);
}
