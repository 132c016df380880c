// Stand-in for the tax office's NF-e status web service: serves ServidorConsultaProtocolo until killed.
using System;
using System.Threading;

namespace SefazNFe
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("uso: SefazNFe <porta> <arquivo de notas>");
                return 2;
            }
            var servidor = new ServidorConsultaProtocolo(int.Parse(args[0]), args[1]);
            Console.WriteLine("NFeConsultaProtocolo4 em " + servidor.Url);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
