/*
 * Starts a RadarWinApp named "Desoneração", sets RadarInstance.Modulo to FolhaPagamento, then runs
 * MainForm.
 */
using WK.Radar;
using WK.Radar.Windows;
using System;

namespace FPDeson
{
	public sealed class EntryPoint 
	{
		[STAThread]
		public static void Main()
		{
			RadarWinApp app = new RadarWinApp();
			app.Nome = "Desoneração";

			RadarInstance.Modulo = Modulo.FolhaPagamento;
			app.Run(typeof(MainForm));
		}
	}
}
