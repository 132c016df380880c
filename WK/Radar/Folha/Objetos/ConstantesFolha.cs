namespace WK.Radar.Folha.Objetos
{
    /// <summary>The payroll's fixed values.</summary>
    public static class ConstantesFolha
    {
        /// <summary>The CBOs (digits only) of professional drivers, who must take a toxicological exam.</summary>
        public static readonly string[] CBOS_EXAMES_TOXICOLOGICOS = { "782310", "782405", "782410", "782505", "782510", "782515" };
    }
}
