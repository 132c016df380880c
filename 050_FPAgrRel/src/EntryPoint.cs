/*
 * Starts the Windows application for report groupings, setting the module before running MainForm.
 */
using WK.Radar;
using WK.Radar.Windows;

namespace FPAgrRel
{
	public class EntryPoint
	{
		[System.STAThread]
		public static void Main()
		{
			var app = new RadarWinApp {Nome = "Agrupamento de Relatórios"};
			RadarInstance.Modulo = Modulo.AgrupamentoDeRelatórios;
			app.Run(typeof(MainForm));
		}
	}
}
