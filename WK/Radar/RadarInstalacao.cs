namespace WK.Radar
{
    using System;
    using System.Configuration;
    using System.IO;
    using WK.Radar.Objetos;

    /// <summary>Where the installation keeps its files. The data folder is named by WK_RADAR_DADOS (or the
    /// program's "RadarDados" setting), by default the user's "WK/Dados" folder.</summary>
    public static class RadarInstalacao
    {
        public static string DiretorioDados =>
            Environment.GetEnvironmentVariable("WK_RADAR_DADOS")
            ?? ConfigurationManager.AppSettings["RadarDados"]
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WK", "Dados");

        /// <summary>The module's folder for the company's data, ending with a separator.</summary>
        public static string GetDiretorioDados(Modulo modulo, Empresa empresa)
        {
            string caminho = Path.Combine(DiretorioDados, modulo.ToString(), empresa.Codigo.ToString()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(caminho);
            return caminho;
        }
    }
}
