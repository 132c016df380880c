/*
 * Gives the processors of a module for a company; the public method only forwards to the
 * subclass's own list.
 */
namespace WK.Radar.Objetos.Avisos.Factories
{
    using System.Collections.Generic;
    using WK.Radar.Objetos.Avisos.Processadores;

    /// <summary>A module's processors; the program's own subclass lists them.</summary>
    public abstract class ProcessadorFactoryBase
    {
        /// <summary>
        /// The caller enumerates the result and keeps only the processors whose
        /// ProcessamentoAtivado is true.
        /// </summary>
        public IEnumerable<IProcessadorVencimentos> CriarProcessadoresDisponiveis(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos)
        {
            return CriarProcessadoresDisponiveisEspecificos(empresa, comunicadoVencimentos);
        }

        protected abstract IEnumerable<IProcessadorVencimentos> CriarProcessadoresDisponiveisEspecificos(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos);
    }
}
