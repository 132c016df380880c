/*
 * Starts the application only when RadarInstance.HabilitareSocial is true; otherwise Main returns
 * without opening any window.
 */
using System;
using WK.Radar;
using WK.Radar.Windows;
namespace FPGRFGTS
{
    internal static class EntryPoint
    {
        /// <summary>
        /// Main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            if (RadarInstance.HabilitareSocial)
            {
                // Titulo and Nome are both set to the same text.
                var app = new RadarWinApp { Titulo = "Guia de Recolhimento do FGTS", Nome = "Guia de Recolhimento do FGTS" };
                app.Run(typeof (MainForm));
            }
        }
    }
}
