/*
 * Starts the desktop app: it sets the app name and selects the REP module, then runs MainForm as
 * the main window.
 */
using System;
using System.Windows.Forms;

using WK.Radar.Windows;

namespace PNRepSinc
{
    public sealed class EntryPoint
    {
        [STAThread]
        public static void Main()
        {
            var winApp = new RadarWinApp();
            winApp.Nome = "Sincronização de REPs";

            // Set before Run, so it is already in place when MainForm starts.
            WK.Radar.RadarInstance.Modulo = WK.Radar.Modulo.REP;

            winApp.Run(typeof(MainForm));
        }
    }
}
