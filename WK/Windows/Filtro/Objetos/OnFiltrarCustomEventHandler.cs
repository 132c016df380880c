namespace WK.Windows.Filtro.Objetos
{
    using System.Collections.Generic;

    /// <summary>A field's own filter: the records it keeps of those given.</summary>
    public delegate IEnumerable<T> OnFiltrarCustomEventHandler<T>(object sender, OnFiltrarCustomEventArgs<T> args);
}
