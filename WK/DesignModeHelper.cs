namespace WK
{
    using System.ComponentModel;
    using System.Diagnostics;

    public static class DesignModeHelper
    {
        /// <summary>True while a designer hosts the code.</summary>
        public static bool Sim => LicenseManager.UsageMode == LicenseUsageMode.Designtime || Process.GetCurrentProcess().ProcessName == "devenv";

        /// <summary>True at run time.</summary>
        public static bool Nao => !Sim;
    }
}
