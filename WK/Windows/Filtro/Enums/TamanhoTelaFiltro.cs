namespace WK.Windows.Filtro.Enums
{
    /// <summary>The width of the filter window.</summary>
    public enum TamanhoTelaFiltro
    {
        Normal,
        Grande,
    }
}
