/*
 * Hands out one shared executor per kind of eSocial group, created on first request. The table
 * group gets the Tabelas executor, the non-periodic and SST groups share the PENP executor, and
 * any other group gets null.
 */
namespace FPService.Factories
{
    using FPService.Interfaces;
    using FPService.Servicos.Processadores.LoteProgramado;
    using WK;

    public static class ExecutorProcessadoreLoteFactory
    {
        /// <summary>
        /// Filled lazily and reused on later calls, so callers asking for the same kind get the
        /// same instance.
        /// </summary>
        static ExecutorProcessadoresTabelas executorProcessadoresTabelas;
        static ExecutorProcessadoresPENP executorProcessadoresPENP;

        public static ExecutorProcessadores GetExecutorProcessadoresLote(TipoGrupoRegistroeSocial grupo)
        {
            if (grupo == TipoGrupoRegistroeSocial.Eventos_Periodicos_Tabelas)
                return executorProcessadoresTabelas ?? (executorProcessadoresTabelas = new ExecutorProcessadoresTabelas());
            if ((grupo == TipoGrupoRegistroeSocial.Eventos_Nao_Periodicos_PENP) || (grupo == TipoGrupoRegistroeSocial.Registro_Eventos_SST_EPI))
                return executorProcessadoresPENP ?? (executorProcessadoresPENP = new ExecutorProcessadoresPENP());
            return null;
        }
    }
}
