/*
 * Accepts only ValorContabil objects whose Id appears in the given list; null and any other type
 * are rejected.
 */
using System.Collections.Generic;
using WK;
using WK.Radar.Folha.Objetos;

namespace FPVlrCon
{
    public class ExportacaoValorContabilFiltro : IFiltro
    {
        /// <summary>
        /// The caller's list is kept rather than copied, so later edits to it change which objects
        /// pass.
        /// </summary>
        readonly List<ushort> idsFiltrados;

        public ExportacaoValorContabilFiltro(List<ushort> idsFiltrados)
        {
            this.idsFiltrados = idsFiltrados;
        }

        public bool EhValido(object obj)
        {
            var valorContabil = obj as ValorContabil;
            if (valorContabil == null) return false;
            return idsFiltrados.Contains(valorContabil.Id);
        }
    }
}
