namespace WK.Radar.Folha.Configurations
{
    using System;
    using System.Configuration;

    /// <summary>The payroll programs' settings, from the environment or the program's config.</summary>
    public static class RadarFolhaAppSettings
    {
        /// <summary>Whether entries are checked against the company's movement period and lock month.</summary>
        public static bool CriticarPeriodoLancamentos
        {
            get
            {
                bool valor;
                return bool.TryParse(Environment.GetEnvironmentVariable("CriticarPeriodoLancamentos") ?? ConfigurationManager.AppSettings["CriticarPeriodoLancamentos"], out valor) && valor;
            }
        }
    }
}
