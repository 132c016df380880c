/*
 * Starts the certificate module: names the RadarWinApp, sets the module to ASO, then runs MainForm
 * on an STA thread.
 */
using System;
using WK;
using WK.Radar;
using WK.Radar.Windows;
using WK.Windows;


namespace FPASO
{
    public sealed class EntryPoint
    {
		[STAThread]
		public static void Main()
		{
			RadarWinApp app = new RadarWinApp();
			app.Nome = "Atestados/Exames - ASO";
            RadarInstance.Modulo = Modulo.ASO;
            app.Run(typeof(MainForm));
		}
    }
}
