namespace WK.Radar.Windows
{
    /// <summary>The parameters of a task a ProgressBarForm shows; each task derives its own.</summary>
    public class ParametrosProgressBar
    {
        public string Descricao { get; set; }
    }
}
