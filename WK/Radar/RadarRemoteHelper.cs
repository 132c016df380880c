namespace WK.Radar
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Data;
    using WK.Radar.Objetos;

    /// <summary>What the background jobs ask of the database they run against.</summary>
    public static class RadarRemoteHelper
    {
        /// <summary>The names of the companies that the filter lets in.</summary>
        public static IEnumerable<string> BuscaEmpresas(FiltroEmpresas filtro)
        {
            return RadarInstance.GetEmpresas()
                .Where(e => !filtro.FiltrarVersaoDaBase || PropriedadesRHDataService.Instance.LeVersaoRH(e) != 0)
                .Select(e => e.Nome)
                .ToList();
        }

        /// <summary>Whether this machine is the one holding the data service's database.</summary>
        public static bool EstaExecutandoNoServidor(RadarDataService dataService)
        {
            string servidor = dataService.Servidor;
            return string.Equals(servidor, Environment.MachineName, StringComparison.OrdinalIgnoreCase) || servidor == "localhost" || servidor == "127.0.0.1";
        }
    }
}
