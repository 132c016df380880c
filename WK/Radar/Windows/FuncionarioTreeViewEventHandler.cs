namespace WK.Radar.Windows
{
    /// <summary>
    /// Handler for FuncionarioTreeView's SelecionouFuncionario, receiving the chosen employee.
    /// </summary>
    public delegate void FuncionarioTreeViewEventHandler(object sender, FuncionarioTreeViewEventArgs e);
}
