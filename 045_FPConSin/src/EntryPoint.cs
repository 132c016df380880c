/*
 * Starts the Contribuição Sindical application in the payroll module with MainForm as its window.
 */
using System;
using WK.Radar;
using WK.Radar.Windows;

namespace FPConSin
{
	public class EntryPoint
	{
		[STAThread]
		public static void Main()
		{
			RadarWinApp app = new RadarWinApp();
			app.Nome = "Contribuição Sindical";
			RadarInstance.Modulo = Modulo.FolhaPagamento;
			app.Run(typeof(MainForm));
		}
	}
}
