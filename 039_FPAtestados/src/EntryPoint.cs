/*
 * Starts the desktop app for the Atestados module: it names the app, sets the shared module, and
 * runs MainForm.
 */
using System;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Windows;

namespace FPAtestados
{
    public class EntryPoint
    {
        [STAThread]
        public static void Main()
        {
            var app = new RadarWinApp();
            app.Nome = "Atestados e Exames";
            RadarInstance.Modulo = Modulo.Atestados;
            app.Run(typeof(MainForm));
        }
    }
}
