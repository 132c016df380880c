namespace WK.Windows.Forms
{
    /// <summary>How the binder formats a value for a control (set by the designer for each control).</summary>
    public enum DataBindFormat
    {
        None,
        Normal,
        Standard,
        String,
        Text,
        ToDataSource,
        Default,
        UsarSomenteConverter,
        Nenhum,
        Selecionado,
        Nao,
    }
}
