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
        }

        protected override void MostraExclusao(int excluidos)
        {
            if (excluidos > 0)
                StatusBar?.Mensagem(excluidos == 1 ? "Registro excluído." : excluidos + " registros excluídos.");
        }

        public RadarStatusBar StatusBar { get; set; }

        /// <summary>Counts this session's inclusions and changes.</summary>
        public WK.Radar.Windows.Forms.RadarDataFormRegistroEditor RadarDataFormRegistroEditor { get; } = new WK.Radar.Windows.Forms.RadarDataFormRegistroEditor();

        /// <summary>The texts that describe the record in the audit log, one log entry each.</summary>
        public virtual string[] MontaTextoLog(WKObject obj) => new[] { obj.ToString() };

        public void GeraLogInclusao(WKObject obj, TipoProcessoLog processo)
        {
            foreach (var texto in MontaTextoLog(obj))
                LogInclusao(IdDe(obj), processo, texto);
        }

        public void GeraLogExclusao(WKObject obj, TipoProcessoLog processo)
        {
            foreach (var texto in MontaTextoLog(obj))
                LogExclusao(IdDe(obj), processo, texto);
        }

        /// <summary>Logs the record as it was and as it is.</summary>
        public void GeraLogAlteracao(WKObject de, WKObject para, TipoProcessoLog processo)
        {
            foreach (var texto in MontaTextoLog(de))
                AlteracaoDe(IdDe(de), processo, texto);
            foreach (var texto in MontaTextoLog(para))
                AlteracaoPara(IdDe(para), processo, texto);
        }

        private static int IdDe(object obj) => System.Convert.ToInt32(obj.GetType().GetProperty("Id")?.GetValue(obj) ?? 0);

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
