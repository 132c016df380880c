using System;
using System.Windows.Forms;
using ELDETEC.Radar.Windows.Forms;

namespace DFEvProg
{
	public sealed class EntryPoint
	{
		[STAThread]
		public static void Main()
		{
			// Sets the module identity before the form starts, since Run opens MainForm under it.
			var app = new ELDETEC.Radar.Windows.RadarWinApp();
			app.Titulo = "Rubricas Programadas";
			app.Nome = "Rubricas Programadas";
			ELDETEC.Radar.RadarInstance.Modulo = ELDETEC.Radar.Modulo.RubricasProgramadas;
			app.Run(typeof(MainForm));
		}
	}
}
