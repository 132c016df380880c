namespace WK.Windows.Filtro.Objetos
{
    using System;
    using System.Collections.Generic;
    using WK.Windows.Filtro.Campos;

    /// <summary>The field whose own filter runs, and the records the fields before it kept.</summary>
    public class OnFiltrarCustomEventArgs<T> : EventArgs
    {
        public OnFiltrarCustomEventArgs(CampoFiltro<T> campoFiltro, IEnumerable<T> listaFiltrada)
        {
            CampoFiltro = campoFiltro;
            ListaFiltrada = listaFiltrada;
        }

        public CampoFiltro<T> CampoFiltro { get; }

        public IEnumerable<T> ListaFiltrada { get; }
    }
}
