namespace WK
{
    /// <summary>Decides which records an export writes.</summary>
    public interface IFiltro
    {
        bool EhValido(object obj);
    }
}
