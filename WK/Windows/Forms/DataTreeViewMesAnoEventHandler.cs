namespace WK.Windows.Forms
{
    public delegate void DataTreeViewMesAnoEventHandler(object sender, MesAnoSelecionadoEventArgs e);
}
