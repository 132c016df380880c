namespace PNOcorrencia
{
    using System;
    using WK.Radar;
    using WK.Radar.Windows;

    internal static class EntryPoint
    {
        /// <summary>
        /// Windows Forms and COM-based controls require the main thread to run in a single-threaded
        /// apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            var app = new RadarWinApp { Titulo = "Ocorrências", Nome = "Ocorrências" };
            RadarInstance.Modulo = Modulo.Ponto;
            app.Run(typeof (MainForm));
        }
    }
}
