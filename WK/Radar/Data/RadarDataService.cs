namespace WK.Radar.Data
{
    using System;
    using System.IO;
    using WK.Dados;

    /// <summary>Base of the data services: the machine that holds their database.</summary>
    public abstract class RadarDataService
    {
        /// <summary>The server of a UNC path (//server/share/radar.db), else this machine.</summary>
        public string Servidor
        {
            get
            {
                string arquivo = Repositorio.Arquivo.Replace('\\', '/');
                return arquivo.StartsWith("//") ? arquivo.Substring(2).Split('/')[0] : Environment.MachineName;
            }
        }
    }
}
