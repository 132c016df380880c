// Stand-in for FPPainel.exe (the eSocial panel, not part of this package): shows the arguments it
// was started with, such as the company (/E:<code>) and "/V:E|<type>|<key>|<event id>" for an event to show.
namespace FPPainel
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            MessageBox.Show("Painel eSocial\n\n" + (args.Length == 0 ? "(sem parâmetros)" : string.Join("\n", args)), "Painel eSocial");
        }
    }
}
