namespace WK.Radar.Windows
{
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
    }
}
