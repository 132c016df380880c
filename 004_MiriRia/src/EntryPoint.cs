/*
 * Starts the Médias application, setting its name and CACMedias module before running MainForm.
 */
using System;

using WK.Radar;

namespace MiriRia
{
    public sealed class EntryPoint
    {
        [STAThread]
        public static void Main()
        {
            var app = new WK.Radar.Windows.RadarWinApp();
            app.Nome = "Médias";
            // Assigned before app.Run, so the module is already set when MainForm starts.
            RadarInstance.Modulo = Modulo.CACMedias;
            app.Run(typeof(MainForm));
        }
    }
}
