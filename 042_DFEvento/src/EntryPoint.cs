namespace DFEvento
{
    using System;
    using WK.Radar;
    using WK.Radar.Windows;

    internal static class EntryPoint
    {
        [STAThread]
        private static void Main()
        {
            var app = new RadarWinApp { Titulo = "Rubricas", Nome = "Rubricas" };
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            app.Run(typeof(MainForm));
        }
    }
}
