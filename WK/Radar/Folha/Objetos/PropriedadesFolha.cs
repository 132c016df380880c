namespace WK.Radar.Folha.Objetos
{
    /// <summary>The company's payroll properties: whether and how eSocial batches are sent on schedule.</summary>
    public class PropriedadesFolha
    {
        public int Id { get; set; }

        public bool EnvioAutomaticoLote { get; set; }

        public ConfiguracaoEnvioAutomaticoLote ConfiguracaoEnvioAutomaticoLote { get; set; } = new ConfiguracaoEnvioAutomaticoLote();
    }
}
