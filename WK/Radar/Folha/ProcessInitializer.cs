namespace WK.Radar.Folha
{
    using WK.Radar.Windows;
    using WK.Windows;

    /// <summary>The setup a Radar program does before it builds its main form.</summary>
    public static class ProcessInitializer
    {
        /// <summary>Makes the running program a Radar program (WinApp.Current), as RadarWinApp does.</summary>
        public static void Inicializa()
        {
            if (WinApp.Current == null)
                new RadarWinApp();
        }
    }
}
