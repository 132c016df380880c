/*
 * Starts the desktop application by configuring a RadarWinApp with its title and name, marking the
 * salary-adjustment module as current, and running MainForm as the main window.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using WK.Windows;
using WK.Windows.Forms;
using WK.Radar.Windows;
using WK;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Windows;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;


namespace FPReaSal
{
	public class EntryPoint 
	{
		[STAThread]
		public static void Main() 
		{
			WK.Radar.Windows.RadarWinApp app = new RadarWinApp();
			app.Titulo = "Reajustes Salariais";
            app.Nome = "Reajustes Salariais";

            // Set before Run, so the module is already in place when MainForm is created.
            RadarInstance.Modulo = Modulo.ModuleReaSal;

			app.Run(typeof(MainForm));
		}
	}
}
