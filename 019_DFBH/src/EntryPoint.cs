/*
 * Starts the desktop application by building a RadarWinApp with its titles, setting
 * RadarInstance.Modulo to BancoHoras, and running MainForm.
 */
using WK.Radar;
using WK.Radar.Windows;

namespace DFBH
{
    public class EntryPoint
    {
        [System.STAThread]
        public static void Main()
        {
            var app = new RadarWinApp { 
                Titulo = "Bancos de Horas", 
                Nome = "Bancos de Horas" 
            };
            RadarInstance.Modulo = Modulo.BancoHoras;
            app.Run(typeof (MainForm));
        }
    }
}
