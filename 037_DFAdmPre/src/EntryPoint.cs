/*
 * Configures the application's title and name, selects the eSocial module, then runs MainForm.
 */
using System;

using WK.Radar;
using WK.Radar.Windows;

namespace DFAdmPre
{
    static class EntryPoint
	{

        [STAThread()]
        public static void Main()
        {
            RadarWinApp app = new RadarWinApp();
            app.Titulo = "Admissões Preliminares";
            app.Nome = "Admissões Preliminares";
			RadarInstance.Modulo = Modulo.eSocial;
			app.Run(typeof(MainForm));
        }
    }
}
