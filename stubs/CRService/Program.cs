// Starts the stand-in for the "CR" web service: CRService.exe [port] [user file]; runs until killed.
using System;
using System.IO;
using System.Threading;

namespace CRService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int porta = args.Length > 0 ? int.Parse(args[0]) : 8731;
            string arquivo = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usuarios.txt");
            var servidor = new ServidorCR(porta, arquivo);
            Console.WriteLine("CR stand-in: " + servidor.Endereco + " (users: " + arquivo + ")");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
