/*
 * Starts the desktop application: it names a RadarWinApp, sets RadarInstance.Modulo to
 * FolhaPagamento before running, and runs MainForm.
 */
using System;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Biz.Helpers;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;
using WK.Radar.eSocial.Biz;

namespace FPConvocacao
{
	public class EntryPoint
	{
		/// <summary>
		/// Windows Forms requires a single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			RadarWinApp app = new RadarWinApp();
			app.Nome = "Convocação Intermitente";
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            app.Run(typeof(MainForm));
		}
	}
}
