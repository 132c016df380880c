/*
 * Starts the payments-to-third-parties application in the payroll module and runs MainForm as its
 * main window.
 */
namespace FPPag
{
    using System;
    using WK.Radar;
    using WK.Radar.Windows;

    internal static class EntryPoint
    {
        [STAThread]
        private static void Main()
        {
            var app = new RadarWinApp { Titulo = "Pagamentos a Terceiros", Nome = "Pagamentos a Terceiros" };
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            app.Run(typeof(MainForm));
        }
    }
}
