namespace WK.Windows.Forms
{
    public delegate void RowSelectionChangedEventHandler(object sender, RowSelectionChangedEventArgs e);
}
