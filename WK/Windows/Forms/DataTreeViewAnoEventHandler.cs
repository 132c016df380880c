namespace WK.Windows.Forms
{
    public delegate void DataTreeViewAnoEventHandler(object sender, AnoSelecionadoEventArgs e);
}
