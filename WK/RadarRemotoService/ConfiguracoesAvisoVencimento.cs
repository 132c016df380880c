namespace WK.RadarRemotoService
{
    using System;
    using WK.Dados;

    /// <summary>
    /// Served by the Radar remoting server: the jobs' daily times, from the suite's data. Callers
    /// reach it through Instance, a proxy to the server that InitRemoting found.
    /// </summary>
    public class ConfiguracoesAvisoVencimento : MarshalByRefObject
    {
        public const string Uri = "ConfiguracoesAvisoVencimento.rem";

        public static ConfiguracoesAvisoVencimento Instance =>
            (ConfiguracoesAvisoVencimento) Activator.GetObject(typeof(ConfiguracoesAvisoVencimento), RadarRemotingConfiguration.Servidor + Uri);

        /// <summary>The time set for the job, or MinValue when none is set.</summary>
        public DateTime BuscaConfiguracao(TipoConfiguracao tipo)
        {
            var configuracao = Repositorio.Le<ConfiguracaoAvisoVencimento>(0, (int) tipo);
            return configuracao?.Hora ?? DateTime.MinValue;
        }
    }
}
