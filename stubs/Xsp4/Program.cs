// Stand-in for Mono's xsp4 web server (Mono.WebServer.XSP): Debian's mono-xsp4 4.2 fails to start on
// Mono 6.8 (it needs Mono.Security TLS types that are gone, mono/mono#18500). Same switches:
// --address, --port, --root, --nonstop; serves one ASP.NET application at "/" over HTTP only.
namespace Xsp4
{
    using System;
    using System.IO;
    using System.Threading;

    public static class Program
    {
        public static int Main(string[] args)
        {
            string endereco = "0.0.0.0", raiz = Directory.GetCurrentDirectory();
            int porta = 8080;
            bool semParar = false;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--address": endereco = args[++i]; break;
                    case "--port": porta = int.Parse(args[++i]); break;
                    case "--root": raiz = Path.GetFullPath(args[++i]); break;
                    case "--nonstop": semParar = true; break;
                }
            }

            var servidor = Servidor.Cria(raiz);
            servidor.Inicia(string.Format("http://{0}:{1}/", endereco == "0.0.0.0" ? "*" : endereco, porta));
            Console.WriteLine("Listening on address: {0}\nRoot directory: {1}\nListening on port: {2}", endereco, raiz, porta);
            if (semParar)
                Thread.Sleep(Timeout.Infinite);
            Console.WriteLine("Hit Return to stop the server.");
            Console.ReadLine();
            return 0;
        }
    }
}
