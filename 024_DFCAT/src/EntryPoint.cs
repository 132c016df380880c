/*
 * Starts the CAT desktop application, setting RadarInstance.Modulo before running it with MainForm
 * as main window.
 */
using WK.Radar;
using WK.Radar.Windows;
using WK.Windows;

namespace DFCAT
{
    public class EntryPoint
    {
        [System.STAThread]
        public static void Main()
        {
            var app = new RadarWinApp();
            app.Titulo = "CAT";
            app.Nome = "CAT";
            RadarInstance.Modulo = Modulo.CAT;
            app.Run(typeof(MainForm));
        }
    }
}
