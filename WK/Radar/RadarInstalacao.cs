namespace WK.Radar
{
    using System;
    using System.Configuration;
    using System.IO;
    using WK.Dados;

    /// <summary>Where the suite keeps its files on this machine.</summary>
    public static class RadarInstalacao
    {
        /// <summary>
        /// The data folder: WK_RADAR_DADOS (or the program's "RadarDados" setting), by default "Dados"
        /// beside the database file.
        /// </summary>
        public static string DiretorioDados =>
            Environment.GetEnvironmentVariable("WK_RADAR_DADOS")
            ?? ConfigurationManager.AppSettings["RadarDados"]
            ?? Path.Combine(Path.GetDirectoryName(Path.GetFullPath(Repositorio.Arquivo)), "Dados");

        /// <summary>The company's folder of the module (created when missing), ending in a separator.</summary>
        public static string GetDiretorioDados(Modulo modulo, string empresa)
        {
            string diretorio = Path.Combine(DiretorioDados, empresa, modulo.ToString());
            Directory.CreateDirectory(diretorio);
            return diretorio + Path.DirectorySeparatorChar;
        }
    }
}
