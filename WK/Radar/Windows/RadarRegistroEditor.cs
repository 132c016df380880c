namespace WK.Radar.Windows
{
    using WK.Dados;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>An editor of the suite's records; its status bar tells what was saved or deleted.</summary>
    public class RadarRegistroEditor : RegistroEditor
    {
        public RadarRegistroEditor()
        {
            RegistrosGravados += (s, e) => StatusBar?.Mensagem(e.Registros.Count == 1 ? "Registro gravado." : e.Registros.Count + " registros gravados.");
            RegistrosExcluidos += (s, e) => StatusBar?.Mensagem(e.Registros.Count == 1 ? "Registro excluído." : e.Registros.Count + " registros excluídos.");
        }

        public RadarStatusBar StatusBar { get; set; }

        /// <summary>Logs the inclusion of a record (keyed by the number the caller gives) under the process.</summary>
        public void LogInclusao(int registro, TipoProcessoLog processo, string mensagem) => Log(registro, processo, "Inclusão: " + mensagem);

        /// <summary>Logs a changed record as it was; AlteracaoPara logs it as it is.</summary>
        public void AlteracaoDe(int registro, TipoProcessoLog processo, string mensagem) => Log(registro, processo, "Alteração (de): " + mensagem);

        public void LogExclusao(int registro, TipoProcessoLog processo, string mensagem) => Log(registro, processo, "Exclusão: " + mensagem);

        public void AlteracaoPara(int registro, TipoProcessoLog processo, string mensagem) => Log(registro, processo, "Alteração (para): " + mensagem);

        private static void Log(int registro, TipoProcessoLog processo, string acao)
        {
            Repositorio.Registra(RadarInstance.EmpresaAtual == null ? 0 : RadarInstance.EmpresaAtual.Id, processo.ToString(), registro, acao);
        }
    }
}
