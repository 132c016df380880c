namespace WK.Configurations
{
    using System.Configuration;

    /// <summary>The suite's settings in the program's config.</summary>
    public static class WKAppSettings
    {
        /// <summary>Whether the program runs in the automated test configuration (the setting ConfiguracaoTesteAutomatizado).</summary>
        public static bool ConfiguracaoTesteAutomatizado => ConfigurationManager.AppSettings["ConfiguracaoTesteAutomatizado"] == "true";
    }
}
