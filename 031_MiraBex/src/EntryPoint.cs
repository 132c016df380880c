/*
 * Configures a RadarWinApp with a display name and the global SoftwareHouse module, then runs it
 * with MainForm as its main form.
 */
using System;
using System.Windows.Forms;

namespace MiraBex
{
    static class EntryPoint
    {

        [STAThread]
        public static void Main()
        {
            var app = new WK.Radar.Windows.RadarWinApp();
            app.Nome = "Software Houses";
            WK.Radar.RadarInstance.Modulo = WK.Radar.Modulo.SoftwareHouse;
            app.Run(typeof(MainForm));
        }

    }

}
