/*
 * Starts the desktop application by setting the app's title and name and the shared Radar module
 * to profit distribution, then running MainForm.
 */
using System;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Windows;
using WK.Windows.Forms;
using WK.Radar.Windows;
using WK.Radar.Objetos;
using WK.Radar.Folha.Biz;

namespace FPDistLucros
{
	public class EntryPoint
	{
		[STAThread]
		public static void Main()
		{
      RadarWinApp app = new RadarWinApp();
      app.Titulo = "Distribuição de Lucros";
      app.Nome = "Distribuição de Lucros";
      RadarInstance.Modulo = Modulo.DistribuicaoLucros;
      app.Run(typeof(MainForm));
    }
	}
}
