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

        public IEnumerable<T> ListaFiltrada { get; }

        /// <summary>The fields that filtered this run (those filled in).</summary>
        public List<WK.Windows.Filtro.Campos.CampoFiltro<T>> CamposFiltrados { get; } = new List<WK.Windows.Filtro.Campos.CampoFiltro<T>>();
    }
}
