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

        /// <summary>The fields that were filled in (and so filtered).</summary>
        public IEnumerable<Campos.CampoFiltro<T>> CamposFiltrados { get; set; } = new Campos.CampoFiltro<T>[0];
    }
}
