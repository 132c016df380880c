/*
 * Starts the payroll posting application: sets title and name, selects the payroll module, runs
 * MainForm.
 */
using System;
using WK.Radar;
using WK.Radar.Windows;

namespace FPContab
{
	public class EntryPoint
	{
		[STAThread]
		public static void Main()
		{
			var app = new RadarWinApp();

			app.Titulo = "Contabilização";
			app.Nome   = "Contabilização";

			RadarInstance.Modulo = Modulo.FolhaPagamento;

			app.Run(typeof(MainForm));
		}
	}
}
