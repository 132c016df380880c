/*
 * Starts the application: initializes the process, builds the main form and runs its message loop.
 */
using System.Windows.Forms;
using WK.Radar.Folha;
using WK.Windows;

namespace FPCalcBenef
{
    class Program
    {
        [System.STAThread]
        static void Main(string[] args)
        {
            // Called before the form is constructed.
            ProcessInitializer.Inicializa();

            MainForm f = new MainForm();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(f);
        }
    }
}
