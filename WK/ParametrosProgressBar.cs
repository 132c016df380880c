namespace WK
{
    /// <summary>How a progress bar runs: a task in another process only simulates its progress.</summary>
    [System.Serializable]
    public class ParametrosProgressBar
    {
        public bool ExecucaoRemota { get; set; }
    }
}
