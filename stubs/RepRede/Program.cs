// Stand-in for a networked time clock (REP): starts ServidorRep on 127.0.0.1.
// Usage: RepRede.exe <port> <file of M;, E; and A; lines (punches, events, AFD records)>
using System;
using System.Threading;

namespace RepRede
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var servidor = new ServidorRep(int.Parse(args[0]), System.IO.File.ReadAllLines(args[1]));
            servidor.Inicia();
            Console.WriteLine("REP em http://127.0.0.1:{0}/", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
