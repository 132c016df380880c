namespace WK.Windows.Forms
{
    public delegate void LoadCellStyleEventHandler(object sender, LoadCellStyleEventArgs e);
}
