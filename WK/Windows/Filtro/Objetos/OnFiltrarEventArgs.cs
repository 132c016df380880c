namespace WK.Windows.Filtro.Objetos
{
    using System;
    using System.Collections.Generic;

    /// <summary>The records a run of the filter kept.</summary>
    public class OnFiltrarEventArgs<T> : EventArgs
    {
        public OnFiltrarEventArgs(IEnumerable<T> listaFiltrada)
        {
            ListaFiltrada = listaFiltrada;
        }

        public OnFiltrarEventArgs(IEnumerable<T> listaFiltrada, IEnumerable<WK.Windows.Filtro.Campos.CampoFiltro<T>> camposFiltrados) : this(listaFiltrada)
        {
            CamposFiltrados = camposFiltrados;
        }

        public IEnumerable<T> ListaFiltrada { get; }

        /// <summary>The fields that took part in the run (those given a value).</summary>
        public IEnumerable<WK.Windows.Filtro.Campos.CampoFiltro<T>> CamposFiltrados { get; } = new WK.Windows.Filtro.Campos.CampoFiltro<T>[0];
    }
}
