// Example of BrimeNo.Framework.Comunicacao: connects to a time clock (settings in App.config, or
// Chave=valor arguments), sends a request, prints the ack and the reply.
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace BrimeNo.Framework.Comunicacao.Exemplo
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The last Chave=valor argument wins, split at the first '=' so values may contain
            // '='; otherwise App.config is read. Example: "Porta=3000 Porta=3001" → "3001". A
            // missing key gives null, which the later Parse calls reject.
            Func<string, string> config = chave => args.Select(a => a.Split(new[] { '=' }, 2))
                .Where(p => p.Length == 2 && p[0] == chave).Select(p => p[1]).LastOrDefault() ?? ConfigurationManager.AppSettings[chave];
            // Reads pairs of hex digits; an odd last character is ignored. Example: "0aFF" →
            // {0x0A, 0xFF}.
            Func<string, byte[]> hex = texto => Enumerable.Range(0, texto.Length / 2).Select(i => Convert.ToByte(texto.Substring(i * 2, 2), 16)).ToArray();
            int porta = int.Parse(config("Porta"));
            ushort terminal = ushort.Parse(config("Terminal"));
            byte produto = byte.Parse(config("Produto"));
            int tipoConexao = int.Parse(config("TipoConexao"));
            int pingInativo = int.Parse(config("PingInativo"));
            bool repPlus = bool.Parse(config("RepPlus"));
            int portaEscuta = int.Parse(config("PortaEscuta"));

            // Type 2 passes the address as text, with the connection type. Any other type parses
            // it as an IP address, which throws on a host name.
            ClienteAssincrono cliente = tipoConexao == 2
                ? ClienteAssincrono.getInstance(porta, config("Endereco"), terminal, produto, tipoConexao, pingInativo)
                : ClienteAssincrono.getInstance(porta, IPAddress.Parse(config("Endereco")), terminal, produto, pingInativo);
            cliente.RepPlus = repPlus;

            // Only a successful ping sets conectou. A failed ping, a reply, a missing ack or a
            // socket error all set fim.
            ManualResetEvent conectou = new ManualResetEvent(false);
            ManualResetEvent fim = new ManualResetEvent(false);
            cliente.OnNotificarEnvioPing += (s, e) =>
            {
                Console.WriteLine("Conexão: {0} {1}", e.Estado, e.Mensagem);
                (e.Estado == EnumEstadoEnvioPing.comSucesso ? conectou : fim).Set();
            };
            cliente.OnChegouAck += (s, e) => Console.WriteLine("Ack do relógio");
            cliente.OnChegouEnvelope += (s, e) =>
            {
                byte[] msg = e.Envelope.MsgAplicacaoEmBytes;
                // The text is decoded as ASCII from the third byte of the message.
                Console.WriteLine("Resposta: grupo {0:X2} comando {1:X2} \"{2}\"", e.Envelope.Grp, e.Envelope.Cmd, Encoding.ASCII.GetString(msg, 2, msg.Length - 2));
                fim.Set();
            };
            cliente.OnTimeoutEnvioAck += (s, e) => { Console.WriteLine("Sem ack: " + e.Mensagem); fim.Set(); };
            cliente.OnSocketExceptionEvento += (s, e) => { Console.WriteLine("Erro de socket {0}: {1}", e.Codigo, e.Erro); fim.Set(); };

            Console.WriteLine(portaEscuta > 0 ? "Aguardando o relógio na porta " + portaEscuta : "Conectando a " + config("Endereco") + ":" + porta);
            // A positive listening port makes the client wait for the clock instead of dialing.
            // TimeoutEscuta is parsed in both cases.
            cliente.Conectar(portaEscuta > 0, portaEscuta, int.Parse(config("TimeoutEscuta")));
            // Waits without a time limit; index 0 means connected, anything else ends with 1.
            if (WaitHandle.WaitAny(new WaitHandle[] { conectou, fim }) != 0)
                return 1;

            // the client ends setting up the connection (NSUs, key) after notifying it
            Thread.Sleep(200);
            // Encryption is switched on only after the connection is up, using keys given as hex.
            if (repPlus)
            {
                cliente.EnviaCriptografado = true;
                cliente.ChaveAES = hex(config("ChaveAES"));
                cliente.IV = hex(config("IV"));
            }
            MsgTcpAplicacao pedido = new MsgTcpAplicacao(GrupoCMDConstRepPlus.GRP_AUTENTICACAO, CMDConstRepPlus.CMD_SOLICITA_INFORMACOES, TamanhoMsgConstRepPlus.MSG_AUTENTICACAO);
            // The text goes from offset 2 of the data, leaving the first two bytes untouched.
            Encoding.ASCII.GetBytes("123456").CopyTo(pedido.Dados, 2);
            // Uses the client's current sequence numbers. Random.Next excludes its upper bound, so
            // the id is 1 to 0xFFFF and fits a ushort.
            cliente.Enviar(new Envelope(cliente.NsuSw, 0, cliente.NsuRx, terminal, (ushort)new Random().Next(1, 0x10000), produto) { MsgAplicacao = pedido }, true);
            Console.WriteLine("Pedido enviado: " + BitConverter.ToString(pedido.Dados));

            // Gives the reply 30 seconds; the exit code tells whether one of the end events came
            // in time.
            bool respondeu = fim.WaitOne(30000);
            Thread.Sleep(200);
            cliente.Desconectar();
            return respondeu ? 0 : 1;
        }
    }
}
