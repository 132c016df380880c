/*
 * Starts the Windows desktop app for value composition in the payroll module, opening MainForm as
 * its main window.
 */
namespace FPCompVal.Example
{
    using System;
    using WK.Radar;
    using WK.Radar.Windows;

    internal static class EntryPoint
    {
        /// <summary>
        /// Windows Forms needs the main thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            var app = new RadarWinApp { Titulo = "Composição de Valores", Nome = "Composição de Valores" };
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            app.Run(typeof(MainForm));
        }
    }
}
