// Starts the stand-in for the SOC web services: SOC.exe [port] [event folder] [user] [password]; the event
// folder holds one subfolder per event type (S2220, S2240, ...) of event XMLs. Runs until killed.
using System;
using System.IO;
using System.Threading;

namespace SOC
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int porta = args.Length > 0 ? int.Parse(args[0]) : 8743;
            string pasta = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "eventos");
            var servidor = new ServidorSOC(porta, args.Length > 2 ? args[2] : "DEMO", args.Length > 3 ? args[3] : "demo123");
            foreach (string tipo in Directory.GetDirectories(pasta))
                foreach (string arquivo in Directory.GetFiles(tipo, "*.xml"))
                    servidor.Adiciona(Path.GetFileName(tipo), Path.GetFileName(arquivo), File.ReadAllText(arquivo));
            Console.WriteLine("SOC stand-in: http://127.0.0.1:" + porta + "/ (events: " + pasta + ")");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
