/*
 * Starts the application: builds a RadarWinApp with its title and name, sets RadarInstance.Modulo
 * to Modulo.Economico, then runs it with MainForm.
 */
namespace DFPiso
{
    using System;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms;
    using WK.Radar;
    using WK.Radar.Windows;

    internal static class EntryPoint
    {
        [STAThread]
        private static void Main()
        {
            var app = new RadarWinApp { Titulo = "Piso Estadual", Nome = "Piso Estadual" };
            RadarInstance.Modulo = Modulo.Economico;
            app.Run(typeof (MainForm));
        }
    }
}
