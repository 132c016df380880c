namespace WK.Radar.Folha.Objetos
{
    /// <summary>The company's payroll properties: whether and how eSocial batches are sent on schedule.</summary>
    public class PropriedadesFolha
    {
        public int Id { get; set; }

        public bool EnvioAutomaticoLote { get; set; }

        /// <summary>A posting's date defaults to the payroll's last day (else the payment day).</summary>
        public bool UtilizarReferencia { get; set; }

        /// <summary>Postings include provisions by default.</summary>
        public bool ContabilizarProvisoes { get; set; }

        public ConfiguracaoEnvioAutomaticoLote ConfiguracaoEnvioAutomaticoLote { get; set; } = new ConfiguracaoEnvioAutomaticoLote();
    }
}
