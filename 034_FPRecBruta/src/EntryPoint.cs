/*
 * Names the app, sets RadarInstance.Modulo to FolhaPagamento, then runs it with MainForm as the
 * starting form.
 */
using System;
using WK.Radar;
using WK.Radar.Windows;

namespace FPRecBruta {
    public sealed class EntryPoint {
        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main() {
            RadarWinApp app = new RadarWinApp { Nome = "Simples Nacional - Receita Bruta Atividades Anexo IV" };
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            app.Run(typeof(MainForm));
        }
    }  // class EntryPoint
}  // namespace FPRecBruta
