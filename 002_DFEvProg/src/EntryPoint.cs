/*
 * Sets up the Windows app's title, name and current module, then runs it with MainForm as the main
 * form.
 */
using System;
using System.Windows.Forms;
using WK.Radar.Windows.Forms;

namespace DFEvProg
{
	public sealed class EntryPoint
	{
		[STAThread]
		public static void Main()
		{
			var app = new WK.Radar.Windows.RadarWinApp();
			app.Titulo = "Rubricas Programadas";
			app.Nome = "Rubricas Programadas";
			WK.Radar.RadarInstance.Modulo = WK.Radar.Modulo.RubricasProgramadas;
			app.Run(typeof(MainForm));
		}
	}
}
