using System;
using System.Windows.Forms;
using ELDETEC.Radar;
using ELDETEC.Radar.Windows;
using ELDETEC.Windows;

namespace ObveVex
{
	public sealed class EntryPoint
	{
		[STAThread]
		public static void Main()
		{
			// Sets the application name and the active module before Run, so the main form starts
			// with both in place.
			RadarWinApp app = new RadarWinApp();
			app.Nome = "Horários";
			RadarInstance.Modulo = ELDETEC.Radar.Modulo.Horario;
			app.Run(typeof(MainForm));
		}
	}
}
