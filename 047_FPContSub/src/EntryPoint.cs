/*
 * Starts the desktop application: it sets the window title and name, marks the module as payroll,
 * and runs MainForm as the main window.
 */
namespace FPContSub
{
    using System;
    using WK.Radar;
    using WK.Radar.Windows;

    public class EntryPoint
    {
        [STAThread]
        public static void Main()
        {
            RadarWinApp winApp = new RadarWinApp
            {
                Titulo = "Contribuições Substituídas",
                Nome = "Contribuições Substituídas",
            };

            RadarInstance.Modulo = Modulo.FolhaPagamento;

            winApp.Run(typeof(MainForm));
        }
    }
}
