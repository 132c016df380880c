/*
 * Program entry: names a RadarWinApp, sets the shared RadarInstance module to Programação, then
 * runs it with MainForm's type.
 */
using System;
using WK.Radar;
using WK.Radar.Windows;
using WK.Radar.Objetos;

namespace DFProg
{
	public class EntryPoint
	{
		[STAThread]
		public static void Main()
		{

			RadarWinApp winApp = new RadarWinApp();
			winApp.Titulo = "Programações";
			winApp.Nome = "Programações";
			RadarInstance.Modulo = Modulo.Programação;
			
			winApp.Run (typeof(MainForm));
		}
	}
}
