// Stand-in for the accounting module's ledger program CNCLAN.EXE (Radar Contábil): it records the
// arguments it is started with, one run a line, in CNCLAN.log beside itself, and prints them.
namespace CNCLAN
{
    using System;
    using System.IO;

    public static class Program
    {
        public static void Main(string[] args)
        {
            var linha = string.Join(" ", args);
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CNCLAN.log"), linha + Environment.NewLine);
            Console.WriteLine("CNCLAN " + linha);
        }
    }
}
