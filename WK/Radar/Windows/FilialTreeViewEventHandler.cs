namespace WK.Radar.Windows
{
    /// <summary>
    /// Handler for FilialTreeView selections, receiving arguments built from the chosen Filial.
    /// </summary>
    public delegate void FilialTreeViewEventHandler(object sender, FilialTreeViewEventArgs e);
}
