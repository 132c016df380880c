using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BrimeNo.Framework.Comunicacao;
using RelogioREP;
using Xunit;

namespace BrimeNo.Framework.Comunicacao.Testes
{
    // Drives ClienteAssincrono as the example does, against its own RelogioREP stand-in.
    public class ClienteAssincronoTests : IDisposable
    {
        private readonly Relogio relogio = new Relogio();
        /// <summary>
        /// Events are raised on the client's own threads; the blocking queue lets the test thread
        /// wait for them one by one, in arrival order.
        /// </summary>
        private readonly BlockingCollection<string> eventos = new BlockingCollection<string>();
        private ClienteAssincrono cliente;

        private void Ouvir(ClienteAssincrono c)
        {
            cliente = c;
            // Mensagem is empty on success, which is why the expected text "ping comSucesso " ends
            // with a space.
            c.OnNotificarEnvioPing += (s, e) => eventos.Add("ping " + e.Estado + " " + e.Mensagem);
            c.OnChegouAck += (s, e) => eventos.Add("ack");
            // Group and command are shown as two hex digits each, so a reply with group 1 and
            // command 0x64 reads "envelope 01 64".
            c.OnChegouEnvelope += (s, e) => eventos.Add(string.Format("envelope {0:X2} {1:X2}", e.Envelope.Grp, e.Envelope.Cmd));
            c.OnTimeoutEnvioAck += (s, e) => eventos.Add("timeout");
            c.OnSocketExceptionEvento += (s, e) => eventos.Add("socket " + e.Codigo + " " + e.Erro);
        }

        /// <summary>
        /// "nada" marks that no event came within the wait; tests assert it to prove a frame was
        /// dropped or refused.
        /// </summary>
        private string Proximo(int ms = 5000) => eventos.TryTake(out string e, ms) ? e : "nada";

        private void Conectar(int tipoConexao = 0, int pingInativo = 0)
        {
            int porta = relogio.Iniciar(0);
            // Connection type 2 takes the host-name overload with its extra argument; any other
            // value connects to the loopback IP.
            Ouvir(tipoConexao == 2
                ? ClienteAssincrono.getInstance(porta, "localhost", 1, Produto.REP, 2, pingInativo)
                : ClienteAssincrono.getInstance(porta, IPAddress.Loopback, 1, Produto.REP, pingInativo));
            cliente.Conectar(false, 0, 0);
            // Waiting for the successful ping makes sure the link is up before the test sends
            // anything.
            Assert.Equal("ping comSucesso ", Proximo());
            Thread.Sleep(200);
        }

        private void Pedir()
        {
            MsgTcpAplicacao pedido = new MsgTcpAplicacao(1, 0, TamanhoMsgConstRepPlus.MSG_AUTENTICACAO);
            // The request carries "123456" in ASCII from offset 2 of its data.
            Encoding.ASCII.GetBytes("123456").CopyTo(pedido.Dados, 2);
            // The envelope is numbered from the client's current NsuSw and NsuRx, so repeated
            // calls follow the client's own sequence.
            cliente.Enviar(new Envelope(cliente.NsuSw, 0, cliente.NsuRx, 1, 0x1234, Produto.REP) { MsgAplicacao = pedido }, true);
        }

        /// <summary>
        /// What the clock should record for that request: 18 bytes, group 01 and command 00, the
        /// ASCII bytes of 123456, then zeros.
        /// </summary>
        private const string PedidoHex = "01-00-31-32-33-34-35-36-00-00-00-00-00-00-00-00-00-00";

        private string[] Registro(int quantos)
        {
            // Polls up to 50 × 100 ms = 5 s until enough entries exist. If time runs out, the
            // shorter array makes the caller's assertion fail.
            for (int i = 0; i < 50 && relogio.Registro.Count < quantos; i++) Thread.Sleep(100);
            // The copy is taken while holding the list's lock, so the caller gets a fixed
            // snapshot.
            lock (relogio.Registro) return relogio.Registro.ToArray();
        }

        private static int PortaLivre()
        {
            // Same trick as elsewhere: bind port 0, read the chosen port, then release it.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return porta;
        }

        /// <summary>
        /// A frame the clock would send: group 1, command 0x64, data length tamanho, sequence
        /// number nsu. The default of 12 is the ordinary reply.
        /// </summary>
        private byte[] Resposta(byte nsu, int tamanho = 12) => relogio.Quadro(new MsgTcpAplicacao(1, 0x64, (ushort)tamanho), nsu, 0);

        public void Dispose()
        {
            if (cliente != null) cliente.Desconectar();
            relogio.Parar();
        }

        [Theory]
        [InlineData(0, 0)]
        [InlineData(0, 1)]
        [InlineData(2, 0)]
        public void Conecta_por_ip_com_e_sem_ping_e_por_nome(int tipoConexao, int pingInativo)
        {
            // The cases are by IP without the inactivity ping, by IP with pingInativo 1, and by
            // host name.
            Conectar(tipoConexao, pingInativo);
            Assert.True(cliente.Conectado);
        }

        [Fact]
        public void Pedido_recebe_ack_e_resposta_que_e_confirmada()
        {
            Conectar();
            Pedir();
            Assert.Equal("ack", Proximo());
            Assert.Equal("envelope 01 64", Proximo());
            // The clock's record shows the request and then the client's ack of the clock's reply.
            Assert.Equal(new[] { PedidoHex, "ack" }, Registro(2));
        }

        [Fact]
        public void Sem_ack_reenvia_e_apos_a_terceira_tentativa_avisa_timeout()
        {
            relogio.SemAck = true;
            Conectar();
            Pedir();
            // The 12 s wait leaves room for three sends and their waits before the timeout event.
            Assert.Equal("timeout", Proximo(12000));
            // Three identical copies show that the client resent the same bytes before giving up.
            Assert.Equal(new[] { PedidoHex, PedidoHex, PedidoHex }, Registro(3));
        }

        [Fact]
        public void Nack_reenvia_o_pedido()
        {
            // The clock answers the first send with one nack. The resent copy is accepted, and the
            // client then acks the reply.
            relogio.Nacks = 1;
            Conectar();
            Pedir();
            Assert.Equal("ack", Proximo());
            Assert.Equal(new[] { PedidoHex, PedidoHex, "ack" }, Registro(3));
        }

        [Fact]
        public void RepPlus_cifra_o_pedido_confere_hmac_e_recusa_hmac_errado()
        {
            // Key bytes 1 to 16 and IV bytes 101 to 116, set the same on clock and client so each
            // side can read the other.
            byte[] chave = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray(), iv = Enumerable.Range(101, 16).Select(i => (byte)i).ToArray();
            relogio.RepPlus = true;
            relogio.ChaveAES = chave;
            relogio.IV = iv;
            Conectar();
            cliente.RepPlus = cliente.EnviaCriptografado = true;
            cliente.ChaveAES = chave;
            cliente.IV = iv;

            Pedir();
            Assert.Equal("ack", Proximo());
            Assert.Equal("envelope 01 64", Proximo());
            // the clock deciphers the 16 bytes after group and command back to the request
            Assert.Equal(new[] { PedidoHex, "ack" }, Registro(2));

            // The clock now sends a bad verification value. The request is still acked, but the
            // client answers the reply with nack, the fourth record entry, and raises no envelope
            // event.
            relogio.VerificacaoErrada = true;
            Pedir();
            Assert.Equal("ack", Proximo());
            Assert.Equal("nack", Registro(4)[3]);
            Assert.Equal("nada", Proximo(500));
        }

        [Fact]
        public void Modo_escuta_aceita_o_relogio_ou_avisa_apos_o_timeout()
        {
            int porta = PortaLivre();
            // Port 0 here: in listening mode the port comes from Conectar instead.
            Ouvir(ClienteAssincrono.getInstance(0, IPAddress.Loopback, 1, Produto.REP, 0));
            cliente.Conectar(true, porta, 0);
            // The client listens on porta and the clock dials in. From then on, the exchange
            // matches an outgoing connection.
            relogio.ChamarEm(porta);
            Assert.Equal("ping comSucesso ", Proximo());
            Thread.Sleep(200);
            Pedir();
            Assert.Equal("ack", Proximo());
            Assert.Equal("envelope 01 64", Proximo());
            cliente.Desconectar();

            // Listening again with no clock dialing in: within 8 s the client must raise a socket
            // event with code 10061 and that error name.
            cliente.Conectar(true, porta, 0);
            Assert.Equal("socket 10061 erroConexaoResetada", Proximo(8000));
        }

        [Fact]
        public void Sem_relogio_termina_as_tentativas_em_falha_de_comunicacao()
        {
            // A freed port with no listener, so every attempt fails and the ping event ends with
            // the failure text.
            Ouvir(ClienteAssincrono.getInstance(PortaLivre(), IPAddress.Loopback, 1, Produto.REP, 1));
            cliente.Conectar(false, 0, 0);
            Assert.Equal("ping semSucesso Falha de comunicação", Proximo());
        }

        [Fact]
        public void Checksum_e_a_soma_mod_65536_em_big_endian()
        {
            Conectar();
            byte[] quadro = Resposta(1, 300);
            // With hundreds of bytes set to 0xFF, the byte sum runs far past 65,535, so the mod
            // 65536 wrap is really exercised.
            for (int i = 15; i < quadro.Length - 2; i++) quadro[i] = 0xFF;
            // The sum covers every byte except the last two, which hold the checksum.
            int soma = quadro.Take(quadro.Length - 2).Sum(b => b) % 65536;
            // High byte first: a sum of 0x1234 would be written as 0x12 then 0x34.
            quadro[quadro.Length - 2] = (byte)(soma >> 8);
            quadro[quadro.Length - 1] = (byte)soma;
            relogio.EnviarBytes(quadro);
            Assert.Equal("envelope 01 64", Proximo());

            // Sequence 2 is the next one the client expects, so only the checksum can cause a
            // refusal.
            quadro[EnvelopeConst.PROT_BUFFER_POS_NSU_TX] = 2;
            // soma + 2, stored low byte first, matches neither the real sum nor its byte order, so
            // the client must reply nack and raise no event.
            quadro[quadro.Length - 2] = (byte)(soma + 2);
            quadro[quadro.Length - 1] = (byte)((soma + 2) >> 8);
            relogio.EnviarBytes(quadro);
            Assert.Equal(new[] { "ack", "nack" }, Registro(2));
            Assert.Equal("nada", Proximo(300));
        }

        [Fact]
        public void Envelope_fora_da_ordem_de_nsu_e_descartado()
        {
            Conectar();
            relogio.EnviarBytes(Resposta(1));
            Assert.Equal("envelope 01 64", Proximo());
            // Sequence 5 skips ahead of the expected 2 and is dropped without any answer; Registro
            // holds only the acks for 1 and 2.
            relogio.EnviarBytes(Resposta(5));
            Assert.Equal("nada", Proximo(500));
            relogio.EnviarBytes(Resposta(2));
            Assert.Equal("envelope 01 64", Proximo());
            Assert.Equal(new[] { "ack", "ack" }, Registro(2));
        }

        [Fact]
        public void Quadro_partido_em_duas_leituras_e_juntado()
        {
            Conectar();
            byte[] quadro = Resposta(1, 20);
            relogio.EnviarBytes(quadro.Take(16).ToArray());
            // The pause makes the first 16 bytes arrive as a read of their own; the client must
            // keep them until the rest arrives.
            Thread.Sleep(300);
            relogio.EnviarBytes(quadro.Skip(16).ToArray());
            Assert.Equal("envelope 01 64", Proximo());
        }

        [Fact]
        public void Quadro_maior_que_o_buffer_de_recepcao_e_juntado()
        {
            Conectar();
            // A 1500-byte body has to be gathered over several reads. The frame after it then
            // shows that no leftover bytes stayed behind.
            relogio.EnviarBytes(Resposta(1, 1500));
            Assert.Equal("envelope 01 64", Proximo());
            relogio.EnviarBytes(Resposta(2));
            Assert.Equal("envelope 01 64", Proximo());
        }

        [Theory]
        [InlineData(10)]
        [InlineData(1)]
        public void RepPlus_quadro_partido_dentro_do_hmac_e_juntado(int faltando)
        {
            relogio.RepPlus = true;
            Conectar();
            cliente.RepPlus = true;
            byte[] quadro = Resposta(1);
            // Holding back the last 10 bytes, or just the last one, splits the frame in its tail.
            // The client must wait for the rest, then accept the frame and ack it once.
            relogio.EnviarBytes(quadro.Take(quadro.Length - faltando).ToArray());
            Thread.Sleep(300);
            relogio.EnviarBytes(quadro.Skip(quadro.Length - faltando).ToArray());
            Assert.Equal("envelope 01 64", Proximo());
            Assert.Equal(new[] { "ack" }, Registro(1));
        }

        [Fact]
        public void Decifra_o_que_cifra_byte_a_byte()
        {
            Conectar();
            cliente.EnviaCriptografado = true;
            cliente.ChaveAES = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();
            cliente.IV = Enumerable.Range(101, 16).Select(i => (byte)i).ToArray();
            byte[] dados = Enumerable.Range(0, 16).Select(i => (byte)(0xF0 + i)).ToArray();
            // The first 15 bytes of a real frame act as the header, followed by 16 data bytes
            // (0xF0 to 0xFF) enciphered by the client itself.
            byte[] quadro = Resposta(1, 18).Take(15).Concat(cliente.CriptografaMenssagemAES(dados, true)).ToArray();
            // The flag marks the body as enciphered, so DesCriptografaMenssagemAES must give back
            // the header followed by the plain data.
            quadro[EnvelopeConst.PROT_BUFFER_POS_CRIPTO_LSB] = 1;
            Assert.Equal(quadro.Take(15).Concat(dados), cliente.DesCriptografaMenssagemAES(quadro));
        }
    }
}
