/*
 * Starts the WinForms application for the general module, titled "Responsáveis", with MainForm as
 * its window.
 */
namespace DFResp
{
    using System;
    using WK.Radar;
    using WK.Radar.Windows;

    internal static class EntryPoint
    {
        [STAThread]
        private static void Main()
        {
            var app = new RadarWinApp { Titulo = "Responsáveis", Nome = "Responsáveis" };
            RadarInstance.Modulo = Modulo.Geral;
            app.Run(typeof (MainForm));
        }
    }
}
