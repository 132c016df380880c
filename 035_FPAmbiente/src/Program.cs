using System;
using System.Windows.Forms;
using WK.Radar;

namespace FPAmbiente
{
	static class EntryPoint
	{
		/// <summary>
		/// Ponto de entrada principal para o aplicativo.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			// When eSocial reporting is off, the module exits before any window or module state is
			// set.
			if (!RadarInstance.HabilitareSocial)
				return;

			var app = new WK.Radar.Windows.RadarWinApp {Nome = "Ambientes"};
			RadarInstance.Modulo = Modulo.FPAmbiente;
			app.Run(typeof(MainForm));
		}
	}
}
