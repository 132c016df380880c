namespace WK.Radar
{
    using System;
    using System.Configuration;
    using System.IO;
    using WK.Radar.Objetos;

    /// <summary>
    /// The installation's folders. Each program folder is a setting named "RadarDiretorio" and the
    /// folder's name (an environment variable, or else the program's appSettings); a relative path is
    /// taken from the program's folder, and an unset one is the program's folder. The data folder is
    /// named by WK_RADAR_DADOS (or the program's "RadarDados" setting), by default the user's
    /// "WK/Dados" folder. Paths end with a separator.
    /// </summary>
    public static class RadarInstalacao
    {
        /// <summary>The folder of the files the programs and the service share (RadarDiretorioMensagem).</summary>
        public static string DiretorioMensagem => Diretorio("Mensagem");

        /// <summary>The folder of the help files (RadarDiretorioAjuda).</summary>
        public static string DiretorioAjuda => Diretorio("Ajuda");

        /// <summary>The folder of a module's programs (RadarDiretorioWinthor_FarmaciaPopular, ...).</summary>
        public static string GetDiretorioModulo(Modulo modulo) => Diretorio(modulo.ToString());

        private static string Diretorio(string nome)
        {
            string valor = Environment.GetEnvironmentVariable("RadarDiretorio" + nome) ?? ConfigurationManager.AppSettings["RadarDiretorio" + nome] ?? ".";
            string caminho = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, valor));
            return caminho.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        }

        /// <summary>Whether the module is installed: every module of the suite is, here.</summary>
        public static bool ModuloEstaInstalado(Modulo modulo) => true;

        public static string DiretorioDados =>
            Environment.GetEnvironmentVariable("WK_RADAR_DADOS")
            ?? ConfigurationManager.AppSettings["RadarDados"]
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WK", "Dados");

        /// <summary>The module's folder for the company's data, ending with a separator.</summary>
        public static string GetDiretorioDados(Modulo modulo, Empresa empresa) => GetDiretorioDados(modulo, empresa.Codigo.ToString());

        /// <summary>The module's folder for the data of the company of that code, ending with a separator.</summary>
        public static string GetDiretorioDados(Modulo modulo, string empresa)
        {
            string caminho = Path.Combine(DiretorioDados, modulo.ToString(), empresa) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(caminho);
            return caminho;
        }
    }
}
