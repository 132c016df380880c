/*
 * Configures and starts the Windows Forms app: sets its title and name, sets the RadarInstance
 * module, then runs MainForm.
 */
using System;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;
using WK.Windows;

namespace FPVlrCon
{
	public class EntryPoint
	{
		/// <summary>
		/// Windows Forms needs the UI thread in a single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			var app = new RadarWinApp();

			app.Titulo = "Valores Contábeis";
			app.Nome   = "Valores Contábeis";

			RadarInstance.Modulo = Modulo.FolhaPagamento;

			app.Run(typeof(MainForm));
		}
	}
}
