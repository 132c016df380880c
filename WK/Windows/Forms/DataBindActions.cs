namespace WK.Windows.Forms
{
    /// <summary>What the binder does with a control (set by the designer for each control).</summary>
    public enum DataBindActions
    {
        None,
        Default,
        Read,
        Load,
        Mostra,
        Recover,
        BindAndRead,
        Cancel,
        All,
        GridRead,
        TwoWay,
        OneWayFromSource,
        FormatEnabled,
        Recupera,
        MostraRecupera,
        Bind,
        Store,
        AfterMostra,
        AfterRecupera,
        AfterInclusao,
    }
}
