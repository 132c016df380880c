/*
 * Sets the app title, name and payroll module, then runs the main form on an STA thread.
 */
using WK.Radar;
using WK.Radar.Windows;

namespace FPRem
{
	static class EntryPoint
	{
		[System.STAThread]
		static void Main()
		{
            var app = new RadarWinApp();
            app.Titulo = "Remuneração";
            app.Nome = "Remuneração";
            RadarInstance.Modulo = Modulo.FolhaPagamento;

            app.Run(typeof(MainForm));
		}
	}
}
