/*
 * Reads the configured time for a TipoConfiguracao through the ConfiguracoesAvisoVencimento
 * singleton; constructing an instance first initializes remoting, so that lookups made after
 * construction can reach the data service.
 */
using System;
using WK.RadarRemotoService;

namespace RadarRemotoService
{
    public class ConfiguracoesAvisoVencimentosBiz
    {
        #region CONSTRUTOR

        public ConfiguracoesAvisoVencimentosBiz()
        {
            RadarRemotingConfiguration.InitRemoting();
        }

        #endregion

        #region PROPRIEDADES

        private ConfiguracoesAvisoVencimento DataService
        {
            get { return ConfiguracoesAvisoVencimento.Instance; }
        }

        #endregion

        #region MÉTODOS
        public DateTime BuscaConfiguracao(TipoConfiguracao tipo)
        { return DataService.BuscaConfiguracao(tipo); }

        #endregion
    }
}
