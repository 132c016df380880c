namespace WK
{
    /// <summary>How a progress bar runs (a task in another process only simulates its progress); each task may derive its own.</summary>
    [System.Serializable]
    public class ParametrosProgressBar
    {
        public string Descricao { get; set; }

        public bool ExecucaoRemota { get; set; }
    }
}
