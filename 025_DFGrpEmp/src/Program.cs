/*
 * Starts the Grupos de Empresas application: it sets a RadarWinApp's title and name, sets the
 * shared Radar module, then hands control to app.Run with the MainForm type.
 */
using System;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Windows;

namespace DFGrpEmp
{
    static class EntryPoint
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            RadarWinApp app = new RadarWinApp();
            app.Titulo = "Grupos de Empresas";
            app.Nome = "Grupos de Empresas";
            // This is set before Run, so the module is already in place when the form starts.
            RadarInstance.Modulo = Modulo.GCF_GrupoEmpresa;

            app.Run(typeof(MainForm));
        }
    }
}
