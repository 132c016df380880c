namespace PNExcedente.Example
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
            var app = new RadarWinApp { Titulo = "Excedente", Nome = "Excedente" };
            RadarInstance.Modulo = Modulo.Ponto;
            app.Run(typeof (MainForm));
        }
    }
}
