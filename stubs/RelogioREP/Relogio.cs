// Stand-in for the REP time clock that BrimeNo.Framework.Comunicacao talks to: a TCP peer on
// 127.0.0.1 framing with Envelope. It acks each message, answers a request with one of its own
// (the command + 0x64, carrying Identificacao), nacks a frame with a wrong checksum or HMAC, and
// can call in to a client that waits in listen mode.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using BrimeNo.Framework.Comunicacao;

namespace RelogioREP
{
    public class Relogio
    {
        public byte Produto = BrimeNo.Framework.Comunicacao.Produto.REP;
        public ushort Terminal = 1;
        public bool RepPlus;
        public byte[] ChaveAES = new byte[16];
        public byte[] IV = new byte[16];
        public string Identificacao = "RelogioREP";
        /// <summary>Never acks (the client resends and times out).</summary>
        public bool SemAck;
        /// <summary>How many messages are nacked before it acks again.</summary>
        public int Nacks;
        /// <summary>Replies with a wrong checksum or HMAC.</summary>
        public bool VerificacaoErrada;

        /// <summary>What it received, in order: "ack", "nack", "erro" or the message bytes in hex.</summary>
        public readonly List<string> Registro = new List<string>();

        private TcpListener _listener;
        private Socket _socket;
        private byte _nsuTx = 1;
        private byte _nsuSw;

        /// <summary>Listens on 127.0.0.1 (port 0: any free one); returns the port.</summary>
        public int Iniciar(int porta)
        {
            _listener = new TcpListener(IPAddress.Loopback, porta);
            _listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                        Atender(_listener.AcceptSocket());
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)_listener.LocalEndpoint).Port;
        }

        /// <summary>Calls in to a client listening on 127.0.0.1 at the port.</summary>
        public void ChamarEm(int porta)
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            socket.Connect(IPAddress.Loopback, porta);
            Atender(socket);
        }

        public void Parar()
        {
            if (_listener != null) _listener.Stop();
            if (_socket != null) _socket.Close();
        }

        /// <summary>The frame of a message as this clock sends it.</summary>
        public byte[] Quadro(MsgTcpAplicacao msg, byte nsuTx, ushort seqCripto)
        {
            Envelope envelope = new Envelope(_nsuSw, nsuTx, _nsuSw, Terminal, seqCripto, Produto) { MsgAplicacao = msg, ChaveAES = ChaveAES, IV = IV };
            byte[] buffer = envelope.GetArrayBytes(RepPlus);
            return envelope.GetArrayBytesComCheckSum(buffer, ServicoEnvelope.embaralha_buffer(msg.Dados, envelope.SeqCripto), RepPlus);
        }

        public void EnviarBytes(byte[] dados)
        {
            lock (this) _socket.Send(dados);
        }

        private void Atender(Socket socket)
        {
            _socket = socket;
            _nsuTx = 1;
            new Thread(() =>
            {
                try
                {
                    while (Receber(socket)) { }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
        }

        private bool Receber(Socket socket)
        {
            byte[] cabecalho = Ler(socket, EnvelopeConst.PROT_BUFFER_POS_MSG);
            if (cabecalho == null) return false;
            int tamanho = cabecalho[EnvelopeConst.PROT_BUFFER_POS_TAM_MSB] << 8 | cabecalho[EnvelopeConst.PROT_BUFFER_POS_TAM_LSB];
            byte[] resto = Ler(socket, tamanho + (RepPlus ? 20 : 2));
            if (resto == null) return false;
            byte[] quadro = cabecalho.Concat(resto).ToArray();
            byte[] corpo = quadro.Take(cabecalho.Length + tamanho).ToArray();
            byte[] msg = corpo.Skip(cabecalho.Length).ToArray();
            byte[] seqCripto = { cabecalho[EnvelopeConst.PROT_BUFFER_POS_CRIPTO_LSB], cabecalho[EnvelopeConst.PROT_BUFFER_POS_CRIPTO_MSB] };
            _nsuSw = cabecalho[EnvelopeConst.PROT_BUFFER_POS_NSU_SW];

            Envelope verificacao = new Envelope { ChaveAES = ChaveAES, IV = IV };
            if (!verificacao.GetArrayBytesComCheckSum(corpo, null, RepPlus).SequenceEqual(quadro))
            {
                Registrar("erro");
                EnviarBytes(Quadro(new MsgTcpAplicacaoNack(), _nsuTx, 0));
                return true;
            }
            if (msg[0] == 0 && seqCripto[0] == 0 && seqCripto[1] == 0)
            {
                Registrar(msg[1] == 0 ? "ack" : "nack");
                return true;
            }

            msg = ServicoEnvelope.embaralha_buffer(msg, seqCripto);
            if (RepPlus && tamanho == TamanhoMsgConstRepPlus.MSG_AUTENTICACAO)
                Array.Copy(Decifrar(msg.Skip(2).ToArray()), 0, msg, 2, 16);
            Registrar(BitConverter.ToString(msg));

            if (SemAck) return true;
            if (Nacks > 0)
            {
                Nacks--;
                EnviarBytes(Quadro(new MsgTcpAplicacaoNack(), _nsuTx, 0));
                return true;
            }
            EnviarBytes(Quadro(new MsgTcpAplicacaoAck(), _nsuTx, 0));

            byte[] id = Encoding.ASCII.GetBytes(Identificacao);
            MsgTcpAplicacao resposta = new MsgTcpAplicacao(msg[0], (byte)(msg[1] + 0x64), (ushort)(2 + id.Length));
            Array.Copy(id, 0, resposta.Dados, 2, id.Length);
            byte[] quadroResposta = Quadro(resposta, _nsuTx, 0x0101);
            _nsuTx = (byte)(_nsuTx == 255 ? 1 : _nsuTx + 1);
            if (VerificacaoErrada) quadroResposta[quadroResposta.Length - 1] ^= 0xFF;
            EnviarBytes(quadroResposta);
            return true;
        }

        private byte[] Decifrar(byte[] dados)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.None;
                return aes.CreateDecryptor(ChaveAES, IV).TransformFinalBlock(dados, 0, 16);
            }
        }

        private void Registrar(string texto)
        {
            lock (Registro) Registro.Add(texto);
            Console.WriteLine("Relógio recebeu: " + texto);
        }

        private static byte[] Ler(Socket socket, int tamanho)
        {
            byte[] dados = new byte[tamanho];
            for (int lidos = 0; lidos < tamanho;)
            {
                int n = socket.Receive(dados, lidos, tamanho - lidos, SocketFlags.None);
                if (n == 0) return null;
                lidos += n;
            }
            return dados;
        }
    }
}
