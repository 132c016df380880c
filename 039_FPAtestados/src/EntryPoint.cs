using System;
using System.Windows.Forms;
using ELDETEC;
using ELDETEC.Radar;
using ELDETEC.Radar.Windows;

namespace FPAtestados
{
    public class EntryPoint
    {
        [STAThread]
        public static void Main()
        {
            // Sets the module and name before Run so the main form starts in the certificates and
            // exams module.
            var app = new RadarWinApp();
            app.Nome = "Atestados e Exames";
            RadarInstance.Modulo = Modulo.Atestados;
            app.Run(typeof(MainForm));
        }
    }
}
