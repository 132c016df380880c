// Stand-in for the REP time clock: starts the Relogio from its settings (App.config, or
// Chave=valor arguments) and runs until stopped.
using System;
using System.Configuration;
using System.Linq;
using System.Threading;

namespace RelogioREP
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Func<string, string> config = chave => args.Select(a => a.Split(new[] { '=' }, 2))
                .Where(p => p.Length == 2 && p[0] == chave).Select(p => p[1]).LastOrDefault() ?? ConfigurationManager.AppSettings[chave];
            Func<string, byte[]> hex = texto => Enumerable.Range(0, texto.Length / 2).Select(i => Convert.ToByte(texto.Substring(i * 2, 2), 16)).ToArray();

            Relogio relogio = new Relogio
            {
                Produto = byte.Parse(config("Produto")),
                RepPlus = bool.Parse(config("RepPlus")),
                ChaveAES = hex(config("ChaveAES")),
                IV = hex(config("IV")),
                SemAck = bool.Parse(config("SemAck")),
                Nacks = int.Parse(config("Nacks")),
                VerificacaoErrada = bool.Parse(config("VerificacaoErrada")),
            };
            int chamarEm = int.Parse(config("ChamarEm"));
            if (chamarEm > 0)
            {
                relogio.ChamarEm(chamarEm);
                Console.WriteLine("Relógio chamou 127.0.0.1:" + chamarEm);
            }
            else
            {
                Console.WriteLine("Relógio ouvindo em 127.0.0.1:" + relogio.Iniciar(int.Parse(config("Porta"))));
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
