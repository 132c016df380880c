/*
 * Starts the program by naming the RadarWinApp, setting the module to Beneficios and running it
 * with MainForm.
 */
using System;
using System.Windows.Forms;

using WK.Windows.Forms;
using WK.Radar;
using WK.Radar.Windows;

namespace FPCalcBenef
{
	public sealed class EntryPoint
	{
		[STAThread]
		public static void Main()
		{
			RadarWinApp app = new RadarWinApp();
			app.Nome = "Efetuar Cálculos de Benefícios";
			RadarInstance.Modulo = Modulo.Beneficios;
			app.Run( typeof( MainForm ) );
		}
	}
}
