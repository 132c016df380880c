namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>The scheduled sending of eSocial batches, per group of events.</summary>
    public class ConfiguracaoEnvioAutomaticoLote
    {
        public List<EnvioAutomaticoGrupo> EnviosGrupo { get; set; } = new List<EnvioAutomaticoGrupo>();
    }
}
