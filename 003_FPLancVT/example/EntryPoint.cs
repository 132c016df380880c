using System;
using WK.Radar;
using WK.Radar.Windows;

namespace FPLancVT.Exemplo
{
    // Example start of the filter half ValeTransporteMainForm, as the payroll programs start.
    public sealed class EntryPoint
    {
        [STAThread]
        public static void Main()
        {
            RadarWinApp app = new RadarWinApp();
            app.Nome = "Lançamentos de Vales-Transporte";
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            app.Run(typeof(MainForm));
        }
    }
}
