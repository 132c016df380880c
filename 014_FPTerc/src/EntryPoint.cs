/*
 * Starts the third-party register as a Windows app. It sets the module to payroll before running,
 * then opens MainForm.
 */
namespace FPTerc
{
    using System;
    using WK.Radar;
    using WK.Radar.Windows;

    internal static class EntryPoint
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            var app = new RadarWinApp { Titulo = "Terceiros", Nome = "Terceiros" };
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            app.Run(typeof(MainForm));
        }
    }
}
