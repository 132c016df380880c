/*
 * Collects the chosen event types without repeats and reports None alone when nothing was chosen.
 */
namespace WK.Radar.eSocial
{
    using System.Collections.Generic;
    using System.Linq;
    using WK;

    /// <summary>Which event types to read.</summary>
    public class RegistroeSocialFiltro
    {
        private readonly List<TipoRegistroeSocial> tipos = new List<TipoRegistroeSocial>();

        /// <summary>
        /// Except drops the types already held as well as repeats in the input; ToList copies the
        /// result before AddRange, because tipos is both the source and the target.
        /// </summary>
        public void AdicionaTipoRegistro(IEnumerable<TipoRegistroeSocial> tiposRegistro) => tipos.AddRange(tiposRegistro.Except(tipos).ToList());

        /// <summary>
        /// An empty choice gives { None }, so callers never receive an empty array.
        /// </summary>
        public TipoRegistroeSocial[] GetTiposRegistros() => tipos.Count == 0 ? new[] { TipoRegistroeSocial.None } : tipos.ToArray();

        /// <summary>The event types whose batches make up the group.</summary>
        public static TipoRegistroeSocial[] GetTiposRegistros(TipoGrupoRegistroeSocial grupo) =>
            RegistroeSocial.RegistrosTabela.Concat(RegistroeSocial.RegistrosPeriodicos).Concat(RegistroeSocial.RegistrosNaoPeriodicos)
                .Where(t => RegistroeSocial.GetTipoGrupo(t) == grupo).ToArray();
    }
}
