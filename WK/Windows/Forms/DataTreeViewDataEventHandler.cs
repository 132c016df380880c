namespace WK.Windows.Forms
{
    public delegate void DataTreeViewDataEventHandler(object sender, DataSelecionadaEventArgs e);
}
