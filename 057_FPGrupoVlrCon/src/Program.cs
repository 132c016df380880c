/*
 * Configures a RadarWinApp with title, name and the accounting-values module, then hands control
 * to Run with the MainForm type.
 */
using System;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Windows;
using WK.Windows;

namespace FPGrupoVlrCon {
    static class Program {

        [STAThread]
        static void Main() {
            RadarWinApp RadarApp = new RadarWinApp();
            RadarApp.Titulo = "Grupo de Valores Contábeis";
            RadarApp.Nome = "Grupo de Valores Contábeis";
            // The module is set on the static RadarInstance, not on RadarApp, and before Run.
            RadarInstance.Modulo = WK.Radar.Modulo.VlrContabeis;
            RadarApp.Run(typeof(MainForm));
        }
    }
}
