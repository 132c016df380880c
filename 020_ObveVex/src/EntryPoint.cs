/*
 * Sets up a RadarWinApp with a display name and the Horario module, then runs MainForm through it.
 */
using System;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Windows;
using WK.Windows;

namespace ObveVex
{
	public sealed class EntryPoint
	{
		[STAThread]
		public static void Main()
		{
			RadarWinApp app = new RadarWinApp();
			app.Nome = "Horários";
			RadarInstance.Modulo = WK.Radar.Modulo.Horario;
			app.Run(typeof(MainForm));
		}
	}
}
