/*
 * Starts the scale desktop application: names the app, sets the global Radar module, then runs
 * MainForm as the main window.
 */
using System;
using WK.Radar;
using WK.Radar.Windows;

namespace DFEscala
{
    /// <summary>
    /// EntryPoint
    /// </summary>
    public class EntryPoint
    {
        [STAThread]
        public static void Main()
        {
            RadarWinApp app;
            app = new RadarWinApp();
            app.Nome = "Escalas";
            RadarInstance.Modulo = global::WK.Radar.Modulo.DFEscala;
            app.Run(typeof(MainForm));
        }
    }
}
