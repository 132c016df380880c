/*
 * Runs a TCP link to a terminal and exchanges framed, checked envelopes over it. It connects in
 * one of two ways. The outward path runs Conectar, then optionally a ping (EnviarPing or
 * EnviarPingSDK, then ShowPingResults), then Connect and ConnectCallback. In rep mode, Conectar
 * calls IniciarListening and OnClientConnect accepts one inbound connection. Either way the
 * envelope manager and NSU counters are reset and the receive loop starts: EsperandoDados arms a
 * read, OnChegouDados collects it, and AnalisarBuffer acts on the envelopes that VerificarEnvelope
 * splits out recursively. A sent application envelope waits in _managerEnvelope until an ack
 * arrives, while a one-shot ack timer and incoming nacks drive resends through
 * AvaliarEstadoParaReenvio. Results reach the caller only through the five events, raised on
 * socket-callback or timer threads.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Threading;
using System.Timers;
using System.Text;
using System.IO;

namespace BrimeNo.Framework.Comunicacao
{
    /// <summary>
    /// Instance state is touched from socket callbacks, timer threads and the caller's thread. Only
    /// the NSU counters use Interlocked, and only AvaliarEstadoParaReenvio takes a lock on
    /// _syncRoot.
    /// </summary>
    public class ClienteAssincrono
    {
        /// <summary>
        /// When true and a ping is required, Conectar uses the blocking EnviarPingSDK instead of
        /// the asynchronous EnviarPing.
        /// </summary>
        private bool _chamadaSDK;
        /// <summary>
        /// Returned by every getInstance overload when non-null; the overloads themselves only read
        /// it.
        /// </summary>
        public static ClienteAssincrono _clienteAssincrono;
        /// <summary>
        /// Holds the receive started by EsperandoDados; a new read is armed only after the previous
        /// one has been handled.
        /// </summary>
        private IAsyncResult _asynResult;
        /// <summary>
        /// Holds the accept started in IniciarListening, which OnClientConnect passes to
        /// EndAcceptSocket.
        /// </summary>
        private IAsyncResult _asynResultClient;
        /// <summary>
        /// Built once on first use in EsperandoDados and reused for every later BeginReceive.
        /// </summary>
        private AsyncCallback _pfnCallBack;

        /// <summary>
        /// Read by Enviar, where encryption happens only when RepPlus is also true, and by
        /// DesCriptografaMenssagemAES as a gate.
        /// </summary>
        private bool _enviaCriptografado;
        /// <summary>
        /// Set by Conectar to the same value as _repCliente; the reconnect in OnChegouDados reads
        /// _repCliente.
        /// </summary>
        private bool _repClient;

        /// <summary>
        /// Milliseconds. Used as the ping timeout and copied into the connect timer before each
        /// outward attempt; 20000 is 20 seconds.
        /// </summary>
        private int _tempoEsperaConexao = 20000;
        /// <summary>
        /// Seconds, as passed to Conectar, kept so that OnChegouDados can call Conectar again with
        /// the same value after an aborted read.
        /// </summary>
        private int _timeoutConexao;
        /// <summary>
        /// Counts connect retries. It is zeroed before each fresh outward attempt, and
        /// ConnectCallback keeps retrying while it is below 10.
        /// </summary>
        private int _qtdTentativasSocket;

        /// <summary>
        /// Zero makes Conectar ping the peer before connecting; any other value makes it connect
        /// directly.
        /// </summary>
        private int _pingInativo;
        private bool _repCliente;
        /// <summary>
        /// The value 2 (LNet in the code's own comments) connects by host name through _host; any
        /// other value uses _ipAddress.
        /// </summary>
        private int _tipoConexao;
        public int TempoEsperaConexao
        {
            get { return _tempoEsperaConexao; }
            set { _tempoEsperaConexao = value; }
        }
        public bool ChamadaSDK
        {
            get { return _chamadaSDK; }
            set { _chamadaSDK = value; }
        }

        /// <summary>
        /// Selects the envelope trailer: a 20-byte HMAC-SHA1 when true, a 2-byte additive sum when
        /// false. This changes every offset past the payload.
        /// </summary>
        private bool _repPlus;
        /// <summary>
        /// One-shot limit on how long rep mode waits for the inbound connection. It is built at
        /// 600000 ms (10 minutes), and Conectar overrides the interval before listening.
        /// </summary>
        private System.Timers.Timer _timerAguardaConexaoRep;
        /// <summary>
        /// One-shot limit on an outward connect. It starts before BeginConnect and is stopped as
        /// soon as ConnectCallback runs.
        /// </summary>
        private System.Timers.Timer _timerTimeoutConexao;

        public bool RepPlus
        {
            get { return _repPlus; }
            set { _repPlus = value; }
        }

        /// <summary>
        /// Set by AnalisarBuffer when an envelope was cut short. The next VerificarEnvelope call
        /// then prepends _bufferIncompleto and clears the flag.
        /// </summary>
        private bool _deveTratarBufferIncompleto;
        /// <summary>
        /// Copy of the unparsed tail that held a partial envelope. Its last byte is the padding
        /// byte that OnChegouDados appends.
        /// </summary>
        private byte[] _bufferIncompleto;

        public bool EnviaCriptografado
        {
            get
            {
                return _enviaCriptografado;
            }
            set
            {
                _enviaCriptografado = value;
            }
        }

        /// <summary>
        /// ConnectCallback and the rep-mode timeout each replace this with a new 16-byte array, so
        /// a key set before the connection completes does not survive it.
        /// </summary>
        public byte[] ChaveAES
        {
            get
            {
                return _chaveAES;
            }
            set
            {
                _chaveAES = value;
            }
        }

        /// <summary>
        /// Replaced by a new 16-byte array in the same places as ChaveAES, so it must also be set
        /// after the connection is up.
        /// </summary>
        public byte[] IV
        {
            get
            {
                return _IV;
            }
            set
            {
                _IV = value;
            }
        }

        /// <summary>
        /// These handlers run on thread-pool or timer threads, not on the thread that called
        /// Conectar or Enviar.
        /// </summary>
        public event EventHandler<ChegouEnvelopeEventArgs> OnChegouEnvelope;
        public event EventHandler<ChegouAckEventArgs> OnChegouAck;
        public event EventHandler<TimeoutEnvioAckEventArgs> OnTimeoutEnvioAck;
        public event EventHandler<SocketExceptionEventoEventArgs> OnSocketExceptionEvento;
        public event EventHandler<NotificarEnvioPingEventArgs> OnNotificarEnvioPing;

        /// <summary>
        /// Returns the static instance when one is set; otherwise it returns a new, unconfigured
        /// instance built with the parameterless constructor.
        /// </summary>
        public static ClienteAssincrono getInstance()
        {

            if (_clienteAssincrono != null)
            {
                return _clienteAssincrono;
            }
            else
            {
                return new ClienteAssincrono();
            }

        }

        /// <summary>
        /// When the static instance is already set, the arguments are ignored and that instance is
        /// returned unchanged.
        /// </summary>
        public static ClienteAssincrono getInstance(int port, IPAddress ip, ushort numTerminal)
        {

            if (_clienteAssincrono != null)
            {
                return _clienteAssincrono;
            }
            else
            {
                return new ClienteAssincrono(port, ip, numTerminal);
            }

        }
        public static ClienteAssincrono getInstance(int port, IPAddress ip, ushort numTerminal, byte produto, int pingInativo)
        {

            if (_clienteAssincrono != null) 
            {
                return _clienteAssincrono;
            }
            else 
            {
                return new ClienteAssincrono(port, ip, numTerminal, produto, pingInativo);
            }

        }

        /// <summary>
        /// Host-name variant used with tipoConexao 2. Like the other overloads, it ignores its
        /// arguments when the static instance exists.
        /// </summary>
        public static ClienteAssincrono getInstance(int port, string host, ushort numTerminal, byte produto, int tipoConexao, int pingInativo)
        {

            if (_clienteAssincrono != null)
            {
                return _clienteAssincrono;
            }
            else
            {
                return new ClienteAssincrono(port, host, numTerminal, produto, tipoConexao, pingInativo);
            }

        }

        #region Attributes

        /// <summary>
        /// Remote port for outward connects; rep mode listens on _portServidor instead.
        /// </summary>
        private int _port;
        private IPAddress _ipAddress;
        private ushort _numTerminal;
        private Socket _cliente;

        /// <summary>
        /// Current send attempt for the pending envelope, starting at 1. AvaliarEstadoParaReenvio
        /// stops resending when it reaches 3.
        /// </summary>
        private int _tentativa = 1;

        /// <summary>
        /// Local sequence number. It is zeroed on connect, advanced by each incoming ack, and read
        /// through NsuSw, which folds 256 back to 1.
        /// </summary>
        private int _nsuSw;
        /// <summary>
        /// Terminal NSU expected on the next data envelope. Minus one means no expectation yet, so
        /// the first envelope after a connect is never flagged as desynchronized.
        /// </summary>
        private int _nsuEsperado;
        /// <summary>
        /// Last terminal NSU seen, taken from byte 7 of every parsed envelope and echoed back in
        /// acks and nacks.
        /// </summary>
        private int _nsuRx;
        /// <summary>
        /// Chooses the four marker bytes VerificarEnvelope searches for, and is copied into
        /// ServicoEnvelope.Produto before each application send.
        /// </summary>
        private byte _produto;

        /// <summary>
        /// Set to true when the rep wait expires or the accept fails; Conectar clears it.
        /// </summary>
        private bool _timeoutRep;
        /// <summary>
        /// Local port the rep-mode listener binds on all interfaces.
        /// </summary>
        private int _portServidor;

        /// <summary>
        /// Holds at most one application envelope awaiting ack. It is replaced with an empty
        /// manager on every new connection.
        /// </summary>
        private ManagerEnvelope _managerEnvelope = new ManagerEnvelope();
        /// <summary>
        /// Keeps the first unacknowledged envelope across the reconnect that OnChegouDados performs
        /// after an aborted read. Any successful read discards it.
        /// </summary>
        private ManagerEnvelope _managerEnvelopeAux = new ManagerEnvelope();

        /// <summary>
        /// Created anew by each IniciarListening call and stopped once a connection is accepted or
        /// the wait ends.
        /// </summary>
        private TcpListener _listener;
        /// <summary>
        /// Tracks whether the link was set up. Conectado also requires the socket to report
        /// Connected.
        /// </summary>
        private bool _conectado;
        /// <summary>
        /// One-shot 3500 ms ack wait, restarted by every application send and stopped by any ack,
        /// push-ack or nack.
        /// </summary>
        private System.Timers.Timer _timerAck;
        private string _host = "";

        private byte[] _chaveAES = new byte[16];
        private byte[] _IV = new byte[16];

        /// <summary>
        /// Passed as the user state of the asynchronous ping; pingSender_Complete sets it when the
        /// ping is cancelled or fails.
        /// </summary>
        private AutoResetEvent resetEvent = new AutoResetEvent(false);

        /// <summary>
        /// Serializes resends between the ack timer thread and the receive thread, which can both
        /// call AvaliarEstadoParaReenvio.
        /// </summary>
        private object _syncRoot = new object();

        #endregion  Attributes

        #region Constructors

        /// <summary>
        /// Leaves every timer null. Enviar builds _timerAck on demand, but the connect and rep
        /// timers exist only when another constructor has run.
        /// </summary>
        public ClienteAssincrono() { }

        public ClienteAssincrono(int port, IPAddress ip, ushort numTerminal)
        {

            _port = port;
            _ipAddress = ip;
            _numTerminal = numTerminal;
            InicializarTimers();
        }
        public ClienteAssincrono(int port, IPAddress ip, ushort numTerminal, byte produto, int pingInativo)
        {

            _port = port;
            _ipAddress = ip;
            _numTerminal = numTerminal;
            _produto = produto;
            _pingInativo = pingInativo;
            InicializarTimers();

        }

        /// <summary>
        /// Host-based constructor. Here _ipAddress stays null, so this setup relies on tipoConexao
        /// 2 for connecting.
        /// </summary>
        public ClienteAssincrono(int port, string host, ushort numTerminal, byte produto, int tipoConexao, int pingInativo)
        {

            _port = port;
            _host = host;
            _tipoConexao = tipoConexao;
            _numTerminal = numTerminal;
            _produto = produto;
            _pingInativo = pingInativo;
            InicializarTimers();

        }

        // Destructor
        ~ClienteAssincrono()
        {
            // Exceptions are swallowed here because an exception escaping a finalizer ends the
            // process.
            try
            {
                if (_cliente != null)
                    _cliente.Close();
            }
            catch (Exception)
            {
            }
        }

        #endregion Constructors

        #region Public Events
        /// <summary>
        /// All three timers are one-shot (AutoReset false), so each must be started again after it
        /// fires or is stopped.
        /// </summary>
        private void InicializarTimers()
        {
            _timerAck = new System.Timers.Timer();
            // 3.5 seconds without an ack triggers timerAck_Elapsed and so a resend or a timeout.
            _timerAck.Interval = 3500;
            _timerAck.AutoReset = false;
            _timerAck.Elapsed += new ElapsedEventHandler(timerAck_Elapsed);

            // 600000 ms is a 10-minute default; Conectar sets the real interval in rep mode before
            // IniciarListening starts it.
            _timerAguardaConexaoRep = new System.Timers.Timer(600000);
            _timerAguardaConexaoRep.AutoReset = false;
            _timerAguardaConexaoRep.Elapsed += new ElapsedEventHandler(_timerAguardaConexaoRep_Elapsed);

            // 20 seconds by default; ShowPingResults and Conectar copy TempoEsperaConexao into the
            // interval before each outward attempt.
            _timerTimeoutConexao = new System.Timers.Timer(20000);
            _timerTimeoutConexao.AutoReset = false;
            _timerTimeoutConexao.Elapsed += new ElapsedEventHandler(_timerTimeoutConexao_Elapsed);
        }

        /// <summary>
        /// Ends rep mode's wait for the terminal. It discards the key and IV, stops the listener,
        /// closes any connected socket and reports code 10061 as erroConexaoResetada.
        /// </summary>
        private void _timerAguardaConexaoRep_Elapsed(object sender, ElapsedEventArgs e)
        {
            _timeoutRep = true;
            _chaveAES = new byte[16];
            _IV = new byte[16];
            if (_timeoutRep)
            {
                // Stopping the listener makes the pending accept complete in OnClientConnect,
                // where the exception it raises is caught.
                _listener.Stop();
                if (_cliente != null && _cliente.Connected)
                {
                    _cliente.Close();
                }

                // The same code and message are raised when IniciarListening fails, so handlers
                // see both cases alike.
                SocketExceptionEventoEventArgs socketEx = new SocketExceptionEventoEventArgs(10061, EnumMsgErro.erroConexaoResetada);
                if (this.OnSocketExceptionEvento != null)
                {
                    this.OnSocketExceptionEvento(this, socketEx);
                }
            }
        }

        #endregion Public Events

        #region Properties

        public ushort NumTerminal
        {
            get
            {
                return _numTerminal;
            }
            set
            {
                _numTerminal = value;
            }
        }

        public int Port
        {
            get
            {
                return _port;
            }

            set
            {
                _port = value;
            }
        }

        public IPAddress Ip
        {
            get
            {
                return _ipAddress;
            }

            set
            {
                _ipAddress = value;
            }
        }
        public int TipoConexao
        {
            get
            {
                return _tipoConexao;
            }

            set
            {
                _tipoConexao = value;
            }
        }

        public string Host
        {
            get
            {
                return _host;
            }

            set
            {
                _host = value;
            }
        }

        /// <summary>
        /// All three must hold: a socket exists, the socket reports Connected, and a connect or
        /// accept completed.
        /// </summary>
        public bool Conectado
        {
            get
            {
                return (_cliente != null) && (_cliente.Connected) && _conectado;
            }
        }

        /// <summary>
        /// Returns the sequence number as a byte, wrapping after 255.
        /// </summary>
        public byte NsuSw
        {
            get
            {
                // If the counter has reached 256 it becomes 1 before conversion; for example, an
                // ack at 255 raises it to 256 and the next read yields 1. Convert.ToByte throws
                // OverflowException for any other value above 255.
                Interlocked.CompareExchange(ref _nsuSw, 1, 256);
                return System.Convert.ToByte(_nsuSw);
            }

            set
            {
                _nsuSw = value;
            }
        }

        /// <summary>
        /// The cast keeps only the low 8 bits of the stored value.
        /// </summary>
        public byte NsuRx
        {
            get
            {
                return (byte)_nsuRx;
            }

            set
            {
                _nsuRx = value;
            }
        }
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Returns at once. The reply arrives on another thread in pingSender_Complete, which calls
        /// ShowPingResults to start the TCP connect.
        /// </summary>
        public void EnviarPing()
        {
            Ping pingSender = new Ping();
            pingSender.PingCompleted += new PingCompletedEventHandler(pingSender_Complete);

            if (_tipoConexao == 2) //LNet
            {
                // The timeout is _tempoEsperaConexao milliseconds, and resetEvent travels as the
                // user state for pingSender_Complete.
                pingSender.SendAsync(_host, _tempoEsperaConexao, resetEvent);
            }
            else
            {
                pingSender.SendAsync(_ipAddress.ToString(), _tempoEsperaConexao, resetEvent);
            }
        }


        /// <summary>
        /// Blocks the caller for up to _tempoEsperaConexao milliseconds, then hands the reply
        /// straight to ShowPingResults on the same thread.
        /// </summary>
        public void EnviarPingSDK()
        {
            Ping pingSender = new Ping();

            if (_tipoConexao == 2) //LNet
            {

                ShowPingResults(pingSender.Send(_host, _tempoEsperaConexao));
            }
            else
            {
                ShowPingResults(pingSender.Send(_ipAddress.ToString(), _tempoEsperaConexao));
            }
        }
        /// <summary>
        /// Turns a ping reply into a connect attempt. A null reply reports nenhumaResposta, a
        /// non-success status reports semSucesso, and a success opens a fresh socket and begins an
        /// asynchronous connect whose outcome arrives later in ConnectCallback or the connect
        /// timer.
        /// </summary>
        public void ShowPingResults(PingReply pingResponse)
        {
            NotificarEnvioPingEventArgs notificarEstadoEnvioArgs;
            // pingSender_Complete can pass a null Reply when the ping fails.
            if (pingResponse == null)
            {
                notificarEstadoEnvioArgs = new NotificarEnvioPingEventArgs("Falha de comunicação", EnumEstadoEnvioPing.nenhumaResposta);
                if (this.OnNotificarEnvioPing != null) { this.OnNotificarEnvioPing(this, notificarEstadoEnvioArgs); }
            }
            else
            {
                if (pingResponse.Status == IPStatus.Success)
                {
                    // A new socket is created for every attempt, so a socket from an earlier try
                    // is never reused.
                    _cliente = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    _cliente.NoDelay = true;	// nao fica nenhum dado aguardando para ser enviado no buffer

                    _qtdTentativasSocket = 0;
                    _timerTimeoutConexao.Interval = _tempoEsperaConexao;
                    // Delegates compare equal by target and method, so removing before adding
                    // keeps exactly one subscription however many times this runs.
                    _timerTimeoutConexao.Elapsed -= new ElapsedEventHandler(_timerTimeoutConexao_Elapsed);
                    _timerTimeoutConexao.Elapsed += new ElapsedEventHandler(_timerTimeoutConexao_Elapsed);
                    // Started before BeginConnect so that an attempt that never completes is
                    // closed by _timerTimeoutConexao_Elapsed.
                    _timerTimeoutConexao.Start();
                    // Only errors thrown while starting the connect are caught here; errors in the
                    // connect itself surface in ConnectCallback.
                    try
                    {
                        if (_tipoConexao == 2) //LNet
                        {
                            Connect(_host, _port, _cliente);
                        }
                        else
                        {
                            IPEndPoint remoteEP = new IPEndPoint(_ipAddress, _port);
                            Connect(remoteEP, _cliente);
                        }
                    }
                    catch
                    {
                        // The timer is stopped here so that the failure is not reported a second
                        // time when it fires.
                        _timerTimeoutConexao.Stop();
                        notificarEstadoEnvioArgs = new NotificarEnvioPingEventArgs("Falha de comunicação", EnumEstadoEnvioPing.semSucesso);
                        if (this.OnNotificarEnvioPing != null) { this.OnNotificarEnvioPing(this, notificarEstadoEnvioArgs); }
                        return;
                    }


                    // Returns before the connect finishes; success or failure is reported later
                    // through OnNotificarEnvioPing.
                    Thread.Sleep(10);
                }
                else
                {
                    // Any ping status other than Success ends the attempt without opening a
                    // socket.
                    notificarEstadoEnvioArgs = new NotificarEnvioPingEventArgs("Falha de comunicação", EnumEstadoEnvioPing.semSucesso);
                    if (this.OnNotificarEnvioPing != null) { this.OnNotificarEnvioPing(this, notificarEstadoEnvioArgs); }

                }
            }
        }
        /// <summary>
        /// Starts either an outward connection or rep-mode listening. Settings are stored first so
        /// that the reconnect in OnChegouDados can replay them. Only errors raised while starting
        /// are logged and rethrown; later outcomes come through events.
        /// </summary>
        public void Conectar(bool repClient, int portaServidor, int timeoutConexao)
        {

            _portServidor = portaServidor;
            _timeoutRep = false;
            _repClient = repClient;
            _timeoutConexao = timeoutConexao;
            _repCliente = repClient;
            try
            {

                if (!repClient)
                {
                    // Without pingInativo, the connect runs only after a successful ping,
                    // synchronously or through the ping callback.
                    if (_pingInativo == 0)
                    {
                        if (_chamadaSDK)
                        {
                            this.EnviarPingSDK();
                        }
                        else
                        {
                            this.EnviarPing();
                        }
                    }
                    else
                    {
                        // Direct connect without a ping, using the same socket setup and timer
                        // arming as ShowPingResults.
                        _cliente = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        _cliente.NoDelay = true;	// nao fica nenhum dado aguardando para ser enviado no buffer

                        _qtdTentativasSocket = 0;
                        _timerTimeoutConexao.Interval = _tempoEsperaConexao;
                        _timerTimeoutConexao.Elapsed -= new ElapsedEventHandler(_timerTimeoutConexao_Elapsed);
                        _timerTimeoutConexao.Elapsed += new ElapsedEventHandler(_timerTimeoutConexao_Elapsed);
                        _timerTimeoutConexao.Start();
                        if (_tipoConexao == 2) //LNet
                        {
                            Connect(_host, _port, _cliente);
                        }
                        else
                        {
                            IPEndPoint remoteEP = new IPEndPoint(_ipAddress, _port);
                            Connect(remoteEP, _cliente);
                        }

                        Thread.Sleep(10);
                    }
                }
                else
                {
                    // Removing and re-adding keeps a single handler on the rep timer across
                    // repeated Conectar calls.
                    _timerAguardaConexaoRep.Elapsed -= new ElapsedEventHandler(_timerAguardaConexaoRep_Elapsed);
                    _timerAguardaConexaoRep.Elapsed += new ElapsedEventHandler(_timerAguardaConexaoRep_Elapsed);
                    // timeoutConexao is in seconds with a 5-second floor; for example, 3 becomes
                    // 5000 ms and 30 becomes 30000 ms.
                    if (timeoutConexao >= 5)
                    {
                        _timerAguardaConexaoRep.Interval = timeoutConexao * 1000;
                    }
                    else
                    {
                        _timerAguardaConexaoRep.Interval = 5000;
                    }
                    
                    // The timer interval must be set before this call, because IniciarListening
                    // starts the timer.
                    IniciarListening();
                }
            }
            catch (SocketException e)
            {
                // Stops the connect timer so that a failed start does not also produce a timeout
                // notification.
                _timerTimeoutConexao.Stop();
                Console.WriteLine("Erro de conexão {0} ip {1}", e.Message, _ipAddress.ToString());
                _conectado = false;
                // The branches differ only in the log text, where 10060 is logged as a timeout and
                // 10061 as a rejection; all three rethrow the original exception.
                if (e.ErrorCode == 10060)
                {
                    ServicoEnvelope.GravarLog(string.Format("Abertura Conexão no terminal {0} deu timeout", _numTerminal));
                    throw;
                }
                else if (e.ErrorCode == 10061)
                {
                    ServicoEnvelope.GravarLog(string.Format("A Conexão no terminal {0} foi rejeitada", _numTerminal));
                    throw;
                }
                else
                {
                    ServicoEnvelope.GravarLog(string.Format("Abertura Conexão no terminal {0} deu erro de socket inesperado", _numTerminal));
                    throw;
                }
            }
            catch (Exception)
            {
                _timerTimeoutConexao.Stop();
                _conectado = false;
                ServicoEnvelope.GravarLog(string.Format("Abertura Conexão no terminal {0} deu erro  inesperado", _numTerminal));
                throw;
            }

        }

        /// <summary>
        /// Starts the rep timer, binds all interfaces on _portServidor, and begins one asynchronous
        /// accept. A socket error tears everything down and raises OnSocketExceptionEvento instead
        /// of throwing.
        /// </summary>
        public void IniciarListening()
        {
            try
            {
                // Starting the timer first bounds the wait even if the accept never completes.
                _timerAguardaConexaoRep.Start();
                IPEndPoint ip = new IPEndPoint(IPAddress.Any, _portServidor);
                _listener = new TcpListener(ip);
                lock (_listener)
                {
                    // A backlog of 1 allows only one pending inbound connection.
                    _listener.Start(1);
                    _asynResultClient = _listener.BeginAcceptSocket(new AsyncCallback(OnClientConnect), null);
                }
            }
            catch (SocketException)
            {
                // _listener can be null here if the endpoint or listener creation threw.
                if (_listener != null)
                {
                    _listener.Stop();
                }

                if (_cliente != null && _cliente.Connected)
                {
                    _cliente.Close();
                }
                SocketExceptionEventoEventArgs socketEx = new SocketExceptionEventoEventArgs(10061, EnumMsgErro.erroConexaoResetada);
                if (this.OnSocketExceptionEvento != null)
                {
                    this.OnSocketExceptionEvento(this, socketEx);
                }
            }

        }

        /// <summary>
        /// Completes the rep-mode accept. It stops the wait timer, takes the socket, stops the
        /// listener so that no second terminal is accepted, resets envelope and NSU state as
        /// ConnectCallback does, reports comSucesso and starts the receive loop. Unlike
        /// ConnectCallback, it leaves the AES key and IV as they are.
        /// </summary>
        public void OnClientConnect(IAsyncResult asyn)
        {
            // The timer is stopped first so that it cannot close the listener while the accept is
            // being completed.
            _timerAguardaConexaoRep.Stop();
            try
            {
                // Throws ObjectDisposedException when the listener was already stopped, for
                // example by the rep-mode timeout.
                _cliente = _listener.EndAcceptSocket(_asynResultClient);
                _listener.Stop();

                string clientIP = _cliente.RemoteEndPoint.ToString();
                string[] clientIpArray = clientIP.Split(':');

                // Marks the link up before the notification, so handlers reading Conectado see
                // true.
                _conectado = true;

                // zera o gerenciador de envelopes
                _managerEnvelope = new ManagerEnvelope();

                // nsu SW eh zerado na conexao
                Interlocked.Exchange(ref _nsuSw, 0);

                // nsu RX eh zerado na conexao
                Interlocked.Exchange(ref _nsuRx, 0);

                // nsu esperado eh zerado na conexao
                Interlocked.Exchange(ref _nsuEsperado, -1);

                // Rep mode reports its connection through the same ping-notification event as the
                // outward path.
                NotificarEnvioPingEventArgs notificarEstadoEnvioArgs = new NotificarEnvioPingEventArgs("", EnumEstadoEnvioPing.comSucesso);
                if (this.OnNotificarEnvioPing != null) { this.OnNotificarEnvioPing(this, notificarEstadoEnvioArgs); }

                EsperandoDados();
            }
            catch (ObjectDisposedException)
            {
                // Reached when the listener was stopped before a terminal connected; nothing is
                // raised because the timeout handler already reported it.
                System.Diagnostics.Debugger.Log(0, "1", "\n OnClientConnection: Socket has been closed\n");
            }
            catch (SocketException)
            {
                // Marks the rep session as failed, then shuts down and disconnects the socket if
                // one was obtained.
                _timeoutRep = true;
                if (_cliente != null)
                {
                    _cliente.Shutdown(SocketShutdown.Both);
                    _cliente.Disconnect(true);
                    // Spins until the socket no longer reports Connected.
                    while (_cliente.Connected)
                    {
                        Thread.Sleep(1);
                    }
                }

            }
            finally
            {
                // The listener is stopped on every path, so each Conectar in rep mode accepts at
                // most one connection.
                if (_listener != null)
                {
                    _listener.Stop();
                }
            }

        }

        /// <summary>
        /// The socket travels as the callback state, so ConnectCallback ends the attempt on the
        /// socket that started it even if a retry has already replaced _cliente.
        /// </summary>
        public void Connect(EndPoint remoteEP, Socket client)
        {
            client.BeginConnect(remoteEP, new AsyncCallback(ConnectCallback), client);
            
        }
        public void Connect(string host, int porta, Socket client)
        {
            client.BeginConnect(host, porta, new AsyncCallback(ConnectCallback), client);

        }
        /// <summary>
        /// Completes an outward connect. On success it stops the timer, reports comSucesso, resets
        /// the envelope manager, NSU counters, key and IV, then starts reading. A SocketException
        /// triggers a retry, and any other failure reports semSucesso.
        /// </summary>
        private void ConnectCallback(IAsyncResult ar)
        {

            try
            {
                Socket client = (Socket)ar.AsyncState;
                // The timer is stopped before EndConnect so that neither success nor failure is
                // followed by a timeout notification.
                _timerTimeoutConexao.Stop();
                client.EndConnect(ar);

                NotificarEnvioPingEventArgs notificarEstadoEnvioArgs = new NotificarEnvioPingEventArgs("", EnumEstadoEnvioPing.comSucesso);
                if (this.OnNotificarEnvioPing != null) { this.OnNotificarEnvioPing(this, notificarEstadoEnvioArgs); }

                ServicoEnvelope.GravarLog("Aberta Conexão terminal " + _numTerminal);
                _conectado = true;

                // zera o gerenciador de envelopes
                _managerEnvelope = new ManagerEnvelope();

                // nsu SW eh zerado na conexao
                Interlocked.Exchange(ref _nsuSw, 0);

                // nsu RX eh zerado na conexao
                Interlocked.Exchange(ref _nsuRx, 0);

                // nsu esperado eh zerado na conexao
                Interlocked.Exchange(ref _nsuEsperado, -1);

                // Fresh key and IV arrays mean ChaveAES and IV must be assigned after this point
                // for encryption or HMAC to use the intended values.
                _chaveAES = new byte[16];

                _IV = new byte[16];

                EsperandoDados();
            }
            catch (SocketException e)
            {
                Console.WriteLine(e.ToString());

                // The counter starts at 0 and each retry adds 1. Failures at 0 through 9 each
                // retry, and a failure at 10 reports semSucesso, so one connect can make 11
                // attempts.
                if (_qtdTentativasSocket < 10)
                {
                    novaTentativa();
                }
                else
                {
                    // Retries are exhausted; the connect timer is already stopped, so this is the
                    // only notification.
                    NotificarEnvioPingEventArgs notificarEstadoEnvioArgs = new NotificarEnvioPingEventArgs("Falha de comunicação", EnumEstadoEnvioPing.semSucesso);
                    if (this.OnNotificarEnvioPing != null) { this.OnNotificarEnvioPing(this, notificarEstadoEnvioArgs); }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                NotificarEnvioPingEventArgs notificarEstadoEnvioArgs = new NotificarEnvioPingEventArgs("Falha de comunicação", EnumEstadoEnvioPing.semSucesso);
                if (this.OnNotificarEnvioPing != null) { this.OnNotificarEnvioPing(this, notificarEstadoEnvioArgs); }

            }

        }
        /// <summary>
        /// Waits 100 ms, counts the retry and starts a new connect on a new socket, whose result
        /// returns to ConnectCallback. Only errors thrown while starting are reported here.
        /// </summary>
        private void novaTentativa()
        {
            try
            {
                Thread.Sleep(100);

                _qtdTentativasSocket++;
                _cliente = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp); // Mono never ends a second connect on a refused socket
                if (_tipoConexao == 2) //LNet
                {
                    Connect(_host, _port, _cliente);
                }
                else
                {
                    IPEndPoint remoteEP = new IPEndPoint(_ipAddress, _port);
                    Connect(remoteEP, _cliente);
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                NotificarEnvioPingEventArgs notificarEstadoEnvioArgs = new NotificarEnvioPingEventArgs("Falha de comunicação", EnumEstadoEnvioPing.semSucesso);
                if (this.OnNotificarEnvioPing != null) { this.OnNotificarEnvioPing(this, notificarEstadoEnvioArgs); }

            }
            
        }
        /// <summary>
        /// Arms one asynchronous read. If the socket is gone or disconnected, nothing is armed and
        /// the receive loop ends quietly.
        /// </summary>
        private void EsperandoDados()
        {
            if (_pfnCallBack == null)
            {
                _pfnCallBack = new AsyncCallback(OnChegouDados);
            }

            // Each read gets a new packet object, so the callback's data buffer is never
            // overwritten by a later read.
            CSocketPacket theSocPkt = new CSocketPacket();
            theSocPkt.thisSocket = _cliente;
            if (_cliente != null && _cliente.Connected)
            {
                _asynResult = _cliente.BeginReceive(theSocPkt.dataBuffer, 0, theSocPkt.dataBuffer.Length, SocketFlags.None, _pfnCallBack, theSocPkt);
            }
        }

        /// <summary>
        /// Handles one completed read. An aborted read reconnects and resends the pending envelope.
        /// A zero-length read is treated as the peer closing. Any other read is padded, parsed and
        /// followed by a new read. Exceptions end the loop and are raised as
        /// OnSocketExceptionEvento.
        /// </summary>
        private void OnChegouDados(IAsyncResult asyn)
        {
            byte[] aux;
            byte[] byteData = null;

            try
            {
                CSocketPacket theSockId = (CSocketPacket)asyn.AsyncState;
                Socket handle = theSockId.thisSocket;
                int iRx = 0;
                SocketError sockeEx = SocketError.Fault;
                try
                {
                    // The out overload reports OperationAborted through sockeEx instead of
                    // throwing.
                    iRx = handle.EndReceive(asyn, out sockeEx);
                    
                    // After an aborted read, the link is rebuilt with the settings Conectar last
                    // stored.
                    if (sockeEx == SocketError.OperationAborted)
                    {
                        Desconectar();

                        System.Threading.Thread.Sleep(100);

                        // This can throw, for example in rep mode with the socket just cleared;
                        // such errors fall to the outer catches.
                        Conectar(_repCliente, _portServidor, _timeoutConexao);

                        // Restores the manager that still holds the first unacknowledged envelope,
                        // then resends it with the attempt count back at 1.
                        _managerEnvelope = _managerEnvelopeAux;
                        _tentativa = 1;
                        AvaliarEstadoParaReenvio();
                        if (_managerEnvelopeAux.EnvelopeParaEnvioDisponivel)
                        {
                            _managerEnvelopeAux.EliminarEnvelope();
                        }

                        return;
                    }
                }
                catch (ObjectDisposedException)
                {
                    // A socket closed by Desconectar completes its pending read here; the loop
                    // ends without any event.
                    return;
                }

                // Any successful read discards the copy kept for reconnects.
                if (_managerEnvelopeAux.EnvelopeParaEnvioDisponivel)
                {
                    _managerEnvelopeAux.EliminarEnvelope();
                }

              
                byteData = theSockId.dataBuffer;

                // The copy is one byte longer than what was read, so the data always ends with an
                // extra zero byte. For example, 20 bytes read give a 21-byte array, and 0 bytes
                // read give a single zero byte.
                aux = new byte[iRx + 1];
                Array.Copy(byteData, 0, aux, 0, iRx);
                byteData = aux;

                // Only a zero-length read produces a one-byte array holding zero, so this is the
                // peer-closed case.
                if (byteData[0] == 0 && byteData.Length == 1)
                {
                    if (socketIsConnected(handle))
                    {
                        handle.Disconnect(false);
                    }

                    // Reported with code 1006 as erroConexaoResetada; the loop is not re-armed.
                    SocketExceptionEventoEventArgs socketEx = new SocketExceptionEventoEventArgs(1006, EnumMsgErro.erroConexaoResetada);
                    if (this.OnSocketExceptionEvento != null)
                    {
                        this.OnSocketExceptionEvento(this, socketEx);
                    }
                    return;
                }

                // Parsing finishes before the next read is armed, so envelopes are handled in
                // arrival order and reads never overlap. If parsing throws, no new read is armed.
                AnalisarBuffer(byteData);
                EsperandoDados();

            }
            catch (ObjectDisposedException ex)
            {
                // Log writes are serialized on the ServicoEnvelope type object throughout this
                // class.
                lock (typeof(ServicoEnvelope))
                {
                    ServicoEnvelope.GravarLog(string.Format("metodo OnChegouDados1 erro " + ex.Message));
                }
                SocketExceptionEventoEventArgs socketEx = new SocketExceptionEventoEventArgs(1006, EnumMsgErro.erroConexaoResetada);
                if (this.OnSocketExceptionEvento != null)
                {
                    this.OnSocketExceptionEvento(this, socketEx);
                }
            }
            catch (SocketException ex)
            {
                if (ex.ErrorCode == 10054)  // Ocorreu uma desconexão abrupta do cliente remoto.
                {
                    lock (typeof(ServicoEnvelope))
                    {
                        ServicoEnvelope.GravarLog(string.Format("metodo OnChegouDados2 erro " + ex.Message));
                    }
                    SocketExceptionEventoEventArgs socketEx = new SocketExceptionEventoEventArgs(ex.ErrorCode, EnumMsgErro.erroConexaoResetada);
                    if (this.OnSocketExceptionEvento != null)
                    {
                        this.OnSocketExceptionEvento(this, socketEx);
                    }
                }
                else
                {
                    lock (typeof(ServicoEnvelope))
                    {
                        ServicoEnvelope.GravarLog(string.Format("metodo OnChegouDados3 erro " + ex.Message));
                    }
                    SocketExceptionEventoEventArgs socketEx = new SocketExceptionEventoEventArgs(ex.ErrorCode, EnumMsgErro.erroComunicacaoNoRecebimento);
                    if (this.OnSocketExceptionEvento != null)
                    {
                        this.OnSocketExceptionEvento(this, socketEx);
                    }
                }
            }
            catch (Exception ex)
            {
                lock (typeof(ServicoEnvelope))
                {
                    ServicoEnvelope.GravarLog(string.Format("metodo OnChegouDados4 erro " + ex.Message));
                }
                SocketExceptionEventoEventArgs socketEx = new SocketExceptionEventoEventArgs(0, EnumMsgErro.erroComunicacaoNoRecebimento);
                if (this.OnSocketExceptionEvento != null)
                {
                    this.OnSocketExceptionEvento(this, socketEx);
                }
            }
        }
        /// <summary>
        /// A readable socket with no bytes available means the peer closed. Poll's timeout is in
        /// microseconds, and any SocketException counts as not connected.
        /// </summary>
        private static bool socketIsConnected(Socket workSocket)
        {
            try
            {
                // For example, Poll true with Available 0 returns false, while Poll true with data
                // pending returns true.
                return !(workSocket.Poll(1, SelectMode.SelectRead) && workSocket.Available == 0);
            }
            catch (SocketException)
            { return false; }
        }
        /// <summary>
        /// Parses the whole chunk into envelopes first, logs the raw bytes, then acts on each
        /// envelope in order: acks, nacks, resends and events. Exceptions from parsing propagate to
        /// OnChegouDados.
        /// </summary>
        private void AnalisarBuffer(Byte[] dadosBuffer)
        {
            // A new collector is used per chunk, so envelopes from earlier reads are never
            // re-handled.
            ManagerEnvelopeRecebido managerEnvelopeRecebido = new ManagerEnvelopeRecebido();

            try
            {
                VerificarEnvelope(dadosBuffer, managerEnvelopeRecebido);
            }
            catch (Exception)
            {
                throw;
            }

            lock (typeof(ServicoEnvelope))
            {
                ServicoEnvelope.GravarBuff("RX do terminal " + _numTerminal, dadosBuffer, dadosBuffer.Length);
            }

            // VerificarEnvelope always adds at least one entry, usually ending with
            // bufferTerminado, which needs no action.
            foreach (Envelope ei in managerEnvelopeRecebido.EnvelopesRecebidos)
            {
                EnumEstadoEnvelope estadoEnvelope = ei.ResultadoEstadoEnvelope;
                switch (estadoEnvelope)
                {
                    // Only sets the flag; the saved bytes are prepended on the next read.
                    case EnumEstadoEnvelope.bufferIncompleto:
                        _deveTratarBufferIncompleto = true;
                        break;

                    // The ack goes out before the event is raised, so a handler that throws cannot
                    // hold the ack back.
                    case EnumEstadoEnvelope.chksumOk:
                        EnviarAck();
                        ChegouEnvelopeEventArgs eChegouEnvelopeEventArgs = new ChegouEnvelopeEventArgs(ei);
                        if (this.OnChegouEnvelope != null) { this.OnChegouEnvelope(this, eChegouEnvelopeEventArgs); }
                        break;

                    // The bad envelope is dropped; the terminal is expected to resend after the
                    // nack.
                    case EnumEstadoEnvelope.chksumNotOk:
                        EnviarNack();
                        break;

                    // Desynchronized envelopes are only logged; they are neither acknowledged nor
                    // raised.
                    case EnumEstadoEnvelope.bufferDesincronizado:
                        lock (typeof(ServicoEnvelope))
                        {

                            ServicoEnvelope.GravarLog("Recebido envelope desincronizado  do terminal " + _numTerminal);
                        }

                        break;
                    // A data envelope whose byte 7 equals _nsuSw. It both confirms the pending
                    // envelope and carries data, so it is acknowledged and raised like chksumOk.
                    case EnumEstadoEnvelope.pushAck:

                        lock (typeof(ServicoEnvelope))
                        {
                            ServicoEnvelope.GravarLog("Recebido PushAck do terminal " + _numTerminal);
                        }
                        // Stopping the timer and resetting the attempt count ends the resend cycle
                        // for the confirmed envelope.
                        _timerAck.Enabled = false;
                        Interlocked.Exchange(ref _tentativa, 1);
                        // The guard avoids removing from an empty manager when no application
                        // envelope is pending.
                        if (_managerEnvelope.EnvelopeParaEnvioDisponivel)
                        {
                            _managerEnvelope.EliminarEnvelope();
                        }
                        // Sent after the pending envelope is removed; EnviarAck sends a control
                        // message and does not register a new pending one.
                        EnviarAck();

                        eChegouEnvelopeEventArgs = new ChegouEnvelopeEventArgs(ei);
                        if (this.OnChegouEnvelope != null) { this.OnChegouEnvelope(this, eChegouEnvelopeEventArgs); }

                        break;

                    // A bare ack from the terminal, which VerificarEnvelope has already counted by
                    // advancing _nsuSw.
                    case EnumEstadoEnvelope.somenteAck:

                        lock (typeof(ServicoEnvelope))
                        {
                            ServicoEnvelope.GravarLog("Recebido Ack do terminal " + _numTerminal);
                        }
                        // Same confirmation steps as pushAck, but only OnChegouAck is raised and
                        // no ack is sent back.
                        _timerAck.Enabled = false;
                        Interlocked.Exchange(ref _tentativa, 1);
                        if (_managerEnvelope.EnvelopeParaEnvioDisponivel)
                        {
                            _managerEnvelope.EliminarEnvelope();
                        }

                        ChegouAckEventArgs chegouAckEventArgs = new ChegouAckEventArgs(ei);
                        if (this.OnChegouAck != null) { this.OnChegouAck(this, chegouAckEventArgs); }
                        break;

                    // A nack resends at once and counts as an attempt, so nacks and timer expiries
                    // share the limit of 3.
                    case EnumEstadoEnvelope.somenteNack:

                        lock (typeof(ServicoEnvelope))
                        {
                            ServicoEnvelope.GravarLog("Recebido Nack do terminal " + _numTerminal);
                        }
                        _timerAck.Enabled = false;
                        // May resend, or raise OnTimeoutEnvioAck when attempts are exhausted.
                        AvaliarEstadoParaReenvio();
                        break;
                    // These two states end the chunk or mark a too-short fragment; nothing is sent
                    // or raised.
                    case EnumEstadoEnvelope.bufferTerminado:

                        break;
                    case EnumEstadoEnvelope.bufferCorrumpido:

                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Returns the 20-byte HMAC-SHA1 of the buffer. The 32-byte key is the 16 AES key bytes
        /// followed by the 16 IV bytes, so both must be exactly 16 bytes or Array.Copy throws.
        /// </summary>
        private byte[] GerarHMAC(byte[] buffer)
        {
            byte[] chaveIVByte = new byte[32];

            // produz a chave(16 bytes) + IV(16 bytes) que sera a chave para o HMAC-SHA1
            System.Array.Copy(_chaveAES, 0, chaveIVByte, 0, 16);
            System.Array.Copy(_IV, 0, chaveIVByte, 16, 16);

            // Instancia o objeto HMAC-SHA1
            HMACSHA1 hmachSha1 = new HMACSHA1(chaveIVByte, true);
            // The 20-byte output matches the trailer length that RepPlus envelopes carry.
            return (hmachSha1.ComputeHash(buffer));
        }


        /// <summary>
        /// Parses one envelope from the start of the buffer, records it, and recurses on what
        /// follows. The frame is a 4-byte marker, terminal id at 4–5, NsuSw at 6, terminal NSU at
        /// 7, sequence bytes at 9–10, big-endian payload length at 11–12, then the payload from 13,
        /// then a 2-byte sum or a 20-byte HMAC. Recursion ends with bufferTerminado,
        /// bufferCorrumpido or bufferIncompleto.
        /// </summary>
        private void VerificarEnvelope(byte[] dadosBuffer, ManagerEnvelopeRecebido managerEnvelopeRecebido)
        {
            Envelope envelope = new Envelope();
            byte[] envioRecursivo;

            int posAck = 0;
            int i = 0;
            int chksum = 0x0000;
            byte[] dadoChecksum = new byte[2];
            ushort chksumEnvelope = 0x0000;
            bool buffTemCtrlStsMsgVazia = false;

            byte[] dadosMsgAuth = new byte[2];
            ushort tamanhoMsgAuth;
            byte firstByteSeqControl = 0x00;
            byte secondByteSeqControl = 0x00;
            byte thirdByteSeqControl = 0x00;
            byte fourthByteSeqControl = 0x00;
            byte produto = _produto;

            // Each product uses its own four marker bytes; other product values leave all four at
            // zero.
            switch (produto)
            {
                case 1:
                    firstByteSeqControl = (byte)0x90;
                    secondByteSeqControl = (byte)0xA9;
                    thirdByteSeqControl = (byte)196;
                    fourthByteSeqControl = (byte)0xE1;
                    break;
                case 2:
                    firstByteSeqControl = (byte)0x37;
                    secondByteSeqControl = (byte)0x59;
                    thirdByteSeqControl = (byte)0x90;
                    fourthByteSeqControl = (byte)0xE9;
                    break;
            }

            // Joins the saved partial data with the new chunk before searching for a marker.
            if (_deveTratarBufferIncompleto == true)
            {
                _deveTratarBufferIncompleto = false;
                // The array is sized for both parts in full, although the join overlaps them by
                // one byte.
                byte[] ressintetizador = new byte[dadosBuffer.Length + _bufferIncompleto.Length];

                System.Array.Copy(_bufferIncompleto, 0, ressintetizador, 0, _bufferIncompleto.Length);
                // The new chunk starts over the saved chunk's last byte, which is the padding zero
                // OnChegouDados appended. For example, 10 saved bytes plus an 8-byte chunk give an
                // 18-byte array with real data at 0–15.
                System.Array.Copy(dadosBuffer, 0, ressintetizador, _bufferIncompleto.Length - 1, dadosBuffer.Length);

                dadosBuffer = new byte[ressintetizador.Length];
                dadosBuffer = ressintetizador;
            }

            try
            {
                // The byte variable is unused; i is the real cursor. The loop stops at a marker or
                // when fewer than four bytes remain from i.
                foreach (byte b in dadosBuffer)
                {
                    // A marker needs four bytes starting at i, so the check fails once i is past
                    // Length − 4.
                    if (i + 3 <= dadosBuffer.Length - 1)
                    {
                        if (dadosBuffer[i] == firstByteSeqControl && dadosBuffer[i + 1] == secondByteSeqControl && dadosBuffer[i + 2] == thirdByteSeqControl && dadosBuffer[i + 3] == fourthByteSeqControl)
                        {
                            // i is left one past the marker's first byte, so the marker starts at
                            // i − 1.
                            i++;
                            break;
                        }

                        i++;
                        continue;
                    }
                    // No marker was found before the last four bytes; the remainder is treated as
                    // the end of the data.
                    buffTemCtrlStsMsgVazia = true;
                    break;
                }
            }
            catch
            {
                throw;
            }

            try
            {
                // This also ends recursion on the usual remainder, the lone padding byte: in a
                // one-byte buffer the first loop check already fails.
                if (buffTemCtrlStsMsgVazia || i == dadosBuffer.Length - 1)   // nao foram enviados bytes de controle de mensagem
                {
                    envelope.ResultadoEstadoEnvelope = EnumEstadoEnvelope.bufferTerminado;

                    managerEnvelopeRecebido.AddEnvelopeRecebido(envelope);
                    return;
                }

                // Drops any bytes before the marker so that it sits at index 0 and i becomes 1;
                // every fixed offset below assumes this layout.
                if (i > 1)
                {
                    byte[] ressintetizadorBuffer = new byte[dadosBuffer.Length - i + 1];
                    System.Array.Copy(dadosBuffer, i - 1, ressintetizadorBuffer, 0, ressintetizadorBuffer.Length);
                    dadosBuffer = ressintetizadorBuffer;
                    i = 1;
                }

                // Fewer than 13 bytes cannot hold the header and length field. An empty remainder
                // also lands here, since the loop never runs for it.
                if (dadosBuffer.Length < 13)
                {
                    envelope.ResultadoEstadoEnvelope = EnumEstadoEnvelope.bufferCorrumpido;

                    managerEnvelopeRecebido.AddEnvelopeRecebido(envelope);
                    return;
                }

                // The length is sent high byte first. Reversing the two bytes lets BitConverter
                // read it on a little-endian host; for example, 0x00 0x12 reads as 18.
                dadosMsgAuth[0] = dadosBuffer[11];
                dadosMsgAuth[1] = dadosBuffer[12];

                System.Array.Reverse(dadosMsgAuth);
                tamanhoMsgAuth = (ushort)BitConverter.ToUInt16(dadosMsgAuth, 0);

                int posChecksum = 0;

                // The 13-byte header plus the payload plus the trailer, 20 bytes for the HMAC or 2
                // for the sum, gives 33 or 15 past the payload length.
                if (_repPlus)
                {
                    posChecksum = tamanhoMsgAuth + 33;
                }
                else
                {
                    posChecksum = tamanhoMsgAuth + 15;
                }

                // The buffer must reach past posChecksum, which the padding byte allows for. For
                // example, with a 4-byte payload and a sum trailer, posChecksum is 19 and a
                // 19-byte frame arrives as 20 bytes, so it passes. Anything shorter is saved whole
                // for the next read.
                if (posChecksum >= dadosBuffer.Length)
                {
                    envelope.ResultadoEstadoEnvelope = EnumEstadoEnvelope.bufferIncompleto;
                    _bufferIncompleto = new byte[dadosBuffer.Length];
                    Array.Copy(dadosBuffer, 0, _bufferIncompleto, 0, _bufferIncompleto.Length);

                    managerEnvelopeRecebido.AddEnvelopeRecebido(envelope);
                    return;
                }

            }
            catch
            {
                throw;
            }

            // With the marker at 0 and i at 1, posAck is 13 plus the payload length, the index of
            // the first trailer byte.
            posAck = i + tamanhoMsgAuth + 12;

            try
            {
                if (!_repPlus)
                {
                    // Adds every byte from the marker up to the last payload byte.
                    for (int l = i - 1; l < posAck; l++)
                    {
                        chksum = chksum + dadosBuffer[l];
                    }

                    dadoChecksum[0] = dadosBuffer[posAck];
                    dadoChecksum[1] = dadosBuffer[posAck + 1];

                    System.Array.Reverse(dadoChecksum);

                    chksumEnvelope = (ushort)BitConverter.ToUInt16(dadoChecksum, 0);

                    // The trailer holds the sum modulo 65536; for example, bytes summing to 70000
                    // must carry 4464 (0x1170).
                    if (chksumEnvelope == (chksum % 65536))
                    {
                        envelope.ResultadoEstadoEnvelope = EnumEstadoEnvelope.chksumOk;
                    }
                    else
                    {
                        envelope.ResultadoEstadoEnvelope = EnumEstadoEnvelope.chksumNotOk;
                    }
                }
                else
                {
                    // The 20 trailer bytes start at posAck, and the HMAC covers everything before
                    // them, marker included.
                    byte[] checksumArray = new byte[20];
                    byte[] HMAC = new byte[20];

                    System.Array.Copy(dadosBuffer, posAck, checksumArray, 0, 20);

                    byte[] primeiraParte = new byte[posAck];
                    System.Array.Copy(dadosBuffer, 0, primeiraParte, 0, posAck);

                    // gera o HMAC para comparar
                    HMAC = GerarHMAC(primeiraParte);

                    // Both values are compared as hex strings, which matches only when all 20
                    // bytes are equal.
                    if (this.ImprimeHexadecimal(checksumArray).Replace(" ", "").Equals(this.ImprimeHexadecimal(HMAC).Replace(" ", "")))
                    {
                        envelope.ResultadoEstadoEnvelope = EnumEstadoEnvelope.chksumOk;
                    }
                    else
                    {
                        envelope.ResultadoEstadoEnvelope = EnumEstadoEnvelope.chksumNotOk;
                    }

                }
                // Header fields are filled in even for envelopes that failed the check, so
                // handlers see the NSUs and terminal id of every entry.
                envelope.NsuSw = dadosBuffer[6];

                envelope.NsuTerminal = dadosBuffer[7];

                // Only envelopes arriving after the first data envelope of a connection are
                // checked; the reset value −1 skips the check.
                if (_nsuEsperado != -1 && envelope.NsuTerminal != _nsuEsperado)
                {
                    envelope.ResultadoEstadoEnvelope = EnumEstadoEnvelope.bufferDesincronizado;
                }

                // nsu Rx eh o mesmo recebido no nsu Terminal na msg
                Interlocked.Exchange(ref _nsuRx, (int)dadosBuffer[7]);

                // NsuRx and NsuTerminal both come from byte 7, and the pushAck test below compares
                // _nsuSw against it.
                envelope.NsuRx = dadosBuffer[7];

                byte[] termID = new byte[2];
                termID[0] = dadosBuffer[4];
                termID[1] = dadosBuffer[5];
                envelope.Term = termID;

                // The envelope is still recorded as chksumNotOk. With RepPlus the skip is 20 bytes
                // instead of 2, so the remainder starts right after this envelope's trailer.
                if (envelope.ResultadoEstadoEnvelope == EnumEstadoEnvelope.chksumNotOk)	// apagar buffer ateh pos de posAck+2 e processar o resto do buffer (recursivo)
                {
                    if (!_repPlus)
                    {
                        envioRecursivo = new byte[dadosBuffer.Length - (posAck + 2)];
                        System.Array.Copy(dadosBuffer, posAck + 2, envioRecursivo, 0, envioRecursivo.Length);
                    }
                    else
                    {
                        envioRecursivo = new byte[dadosBuffer.Length - (posAck + 20)];
                        System.Array.Copy(dadosBuffer, posAck + 20, envioRecursivo, 0, envioRecursivo.Length);
                    }

                    managerEnvelopeRecebido.AddEnvelopeRecebido(envelope);
                    VerificarEnvelope(envioRecursivo, managerEnvelopeRecebido);
                    return;
                }
                else if (envelope.ResultadoEstadoEnvelope == EnumEstadoEnvelope.bufferDesincronizado)
                {
                    // A desynchronized envelope is skipped like a bad one, and _nsuEsperado is not
                    // advanced.
                    if (!_repPlus)
                    {
                        envioRecursivo = new byte[dadosBuffer.Length - (posAck + 2)];
                        System.Array.Copy(dadosBuffer, posAck + 2, envioRecursivo, 0, envioRecursivo.Length);
                    }
                    else
                    {
                        envioRecursivo = new byte[dadosBuffer.Length - (posAck + 20)];
                        System.Array.Copy(dadosBuffer, posAck + 20, envioRecursivo, 0, envioRecursivo.Length);
                    }

                    managerEnvelopeRecebido.AddEnvelopeRecebido(envelope);
                    VerificarEnvelope(envioRecursivo, managerEnvelopeRecebido);
                    return;
                }

                // Bytes 9 and 10 are stored in reverse order, and that reversed pair is what
                // embaralha_buffer receives.
                byte[] dadosSequenciaCriptografia = new byte[2];
                dadosSequenciaCriptografia[1] = dadosBuffer[9];
                dadosSequenciaCriptografia[0] = dadosBuffer[10];
                envelope.SeqCripto = dadosSequenciaCriptografia;

                // Raw header values that only detect control messages; for data envelopes they are
                // replaced after unscrambling.
                envelope.Grp = dadosBuffer[13];

                envelope.Cmd = dadosBuffer[14];

            }
            catch
            {
                throw;
            }

            try
            {
                // Without RepPlus, this stays true, so group 0 with command 0 or 1 always counts
                // as a control message. With RepPlus, both sequence bytes must also be zero.
                bool seqCriptoZerada = true;
                if (_repPlus)
                {
                    seqCriptoZerada = (envelope.SeqCripto[0] == 0 && envelope.SeqCripto[1] == 0);
                }
                if ((envelope.Grp == 0))
                {
                    if (seqCriptoZerada)
                    {
                        if (envelope.Cmd == 0)	// TCP_APL_CMD_ACK 0x00
                        {
                            try
                            {
                                // Each incoming ack advances the local sequence number; NsuSw
                                // folds 256 back to 1 on read.
                                Interlocked.Increment(ref _nsuSw);
                                if (!_repPlus)
                                {
                                    envioRecursivo = new byte[dadosBuffer.Length - (posAck + 2)];
                                    System.Array.Copy(dadosBuffer, posAck + 2, envioRecursivo, 0, envioRecursivo.Length);
                                }
                                else
                                {
                                    envioRecursivo = new byte[dadosBuffer.Length - (posAck + 20)];
                                    System.Array.Copy(dadosBuffer, posAck + 20, envioRecursivo, 0, envioRecursivo.Length);
                                }

                                // Ack and nack envelopes do not update _nsuEsperado, so only data
                                // envelopes move the expected terminal NSU.
                                envelope.ResultadoEstadoEnvelope = EnumEstadoEnvelope.somenteAck;
                                managerEnvelopeRecebido.AddEnvelopeRecebido(envelope);

                                VerificarEnvelope(envioRecursivo, managerEnvelopeRecebido);
                            }
                            catch
                            {
                                throw;
                            }
                            return;
                        }
                        else if (envelope.Cmd == 1)	// TCP_APL_CMD_NACK 0x01
                        {
                            try
                            {
                                if (!_repPlus)
                                {
                                    envioRecursivo = new byte[dadosBuffer.Length - (posAck + 2)];
                                    System.Array.Copy(dadosBuffer, posAck + 2, envioRecursivo, 0, envioRecursivo.Length);
                                }
                                else
                                {
                                    envioRecursivo = new byte[dadosBuffer.Length - (posAck + 20)];
                                    System.Array.Copy(dadosBuffer, posAck + 20, envioRecursivo, 0, envioRecursivo.Length);
                                }
                                // The nack is recorded, and AnalisarBuffer starts the resend.
                                envelope.ResultadoEstadoEnvelope = EnumEstadoEnvelope.somenteNack;
                                managerEnvelopeRecebido.AddEnvelopeRecebido(envelope);

                                VerificarEnvelope(envioRecursivo, managerEnvelopeRecebido);
                            }
                            catch
                            {
                                throw;
                            }
                            return;
                        }
                    }
                }

                // For example, a terminal NSU of 7 makes 8 the next expected value, and 255
                // becomes 256, which the next line turns into 1.
                Interlocked.Exchange(ref _nsuEsperado, envelope.NsuTerminal + 1);

                // nsu esperado nao pode passar de 255
                Interlocked.CompareExchange(ref _nsuEsperado, 1, 256);

                // A data envelope whose byte 7 equals the current _nsuSw becomes pushAck, which
                // AnalisarBuffer also treats as confirming the pending send.
                if (_nsuSw == envelope.NsuRx)
                {
                    envelope.ResultadoEstadoEnvelope = EnumEstadoEnvelope.pushAck;
                }

                // Takes exactly the payload-length bytes starting at 13 and passes them with the
                // sequence bytes through ServicoEnvelope.embaralha_buffer.
                byte[] ressintetizador = new byte[tamanhoMsgAuth];
                try
                {
                    System.Array.Copy(dadosBuffer, 13, ressintetizador, 0, ressintetizador.Length);
                    ressintetizador = ServicoEnvelope.embaralha_buffer(ressintetizador, envelope.SeqCripto);
                }
                catch
                {
                    throw;
                }

                envelope.MsgAplicacaoEmBytes = ressintetizador;
                // Group and command are re-read from the processed payload and replace the raw
                // header bytes set earlier.
                envelope.Grp = ressintetizador[0];
                envelope.Cmd = ressintetizador[1];

                try
                {
                    if (!_repPlus)
                    {
                        envioRecursivo = new byte[dadosBuffer.Length - (posAck + 2)];
                        System.Array.Copy(dadosBuffer, posAck + 2, envioRecursivo, 0, envioRecursivo.Length);
                    }
                    else
                    {
                        envioRecursivo = new byte[dadosBuffer.Length - (posAck + 20)];
                        System.Array.Copy(dadosBuffer, posAck + 20, envioRecursivo, 0, envioRecursivo.Length);
                    }

                    managerEnvelopeRecebido.AddEnvelopeRecebido(envelope);
                }
                catch
                {
                    throw;
                }
            }
            catch
            {
                throw;
            }

            // Reached only for data envelopes; control and failed envelopes recurse and return
            // inside their own branches.
            VerificarEnvelope(envioRecursivo, managerEnvelopeRecebido);
        }

        /// <summary>
        /// Serializes the envelope with the current key and IV, sends it synchronously, and for
        /// application messages tracks it for acknowledgement. Only NullReferenceException is
        /// handled here, clearing _conectado. Socket errors propagate to the caller, which for
        /// resends is timerAck_Elapsed.
        /// </summary>
        public void Enviar(Envelope envelope, bool msgAplicacao)
        {
            try
            {
                // The key and IV are attached at send time, so an envelope resent after a
                // reconnect uses whatever values are current then.
                envelope.ChaveAES = _chaveAES;

                envelope.IV = _IV;

                // The payload is assumed to start at offset 13, the same fixed header length that
                // VerificarEnvelope reads.
                byte[] buffer = envelope.GetArrayBytes(_repPlus);


                // Application messages have their payload processed and the trailer recomputed;
                // control messages only have the sequence bytes cleared before the trailer is
                // added.
                if (msgAplicacao)
                {
                    byte[] primeiraParteBuffer;
                    byte[] segundaParteBuffer;
                    byte[] QtdSegBuffer;
                    byte[] buffAux;
                    byte[] buffAux2;

                    // Copies exactly TamanhoMsg bytes from offset 13, so the serialized buffer
                    // must be at least 13 + TamanhoMsg long.
                    byte[] ressintetizador = new byte[envelope.MsgAplicacao.TamanhoMsg];
                    System.Array.Copy(buffer, 13, ressintetizador, 0, envelope.MsgAplicacao.TamanhoMsg);

                    // Sets the shared static product before embaralha_buffer runs.
                    ServicoEnvelope.Produto = _produto;
                    // The encrypted form always has an 18-byte payload: 2 bytes in clear followed
                    // by one 16-byte AES block. The payload must therefore hold at least 18 bytes,
                    // or the 16-byte copy throws.
                    if (_enviaCriptografado && _repPlus)
                    {
                        QtdSegBuffer = new byte[16];
                        primeiraParteBuffer = new byte[2];

                        System.Array.Copy(ressintetizador, 0, primeiraParteBuffer, 0, 2);

                        //Separa segunda parte
                        System.Array.Copy(ressintetizador, 2, QtdSegBuffer, 0, 16);
                        // Only bytes 2–17 are encrypted; the first two bytes stay readable.
                        segundaParteBuffer = CriptografaMenssagemAES(QtdSegBuffer,_enviaCriptografado);

                        buffAux = new byte[18];
                        System.Array.Copy(primeiraParteBuffer, 0, buffAux, 0, 2);
                        System.Array.Copy(segundaParteBuffer, 0, buffAux, 2, 16);

                        // The combined 18 bytes are processed with the sequence bytes, just as the
                        // plain path processes its payload.
                        buffAux = ServicoEnvelope.embaralha_buffer(buffAux, envelope.SeqCripto);

                        // 31 is the 13 header bytes plus the 18 payload bytes; anything the
                        // original buffer held past them is dropped.
                        buffAux2 = new byte[31];
                        Array.Copy(buffer, 0, buffAux2, 0, 13);
                        Array.Copy(buffAux, 0, buffAux2, 13, 18);

                        // The trailer is always built in RepPlus form here, since this branch runs
                        // only when RepPlus is true.
                        buffer = envelope.GetArrayBytesComCheckSum(buffAux2, buffAux, true);
                    }
                    else
                    {
                        // Plain path: the processed payload is written back in place, and the
                        // trailer is built in the form RepPlus selects.
                        ressintetizador = ServicoEnvelope.embaralha_buffer(ressintetizador, envelope.SeqCripto);

                        System.Array.Copy(ressintetizador, 0, buffer, 13, envelope.MsgAplicacao.TamanhoMsg);
                        buffer = envelope.GetArrayBytesComCheckSum(buffer, ressintetizador, _repPlus);
                    }
                }
                else
                {
                    ///zera byte de controle de sequencia
                    buffer[10] = 0;
                    buffer[9] = 0;
                    // Control messages pass no payload to the trailer builder.
                    buffer = envelope.GetArrayBytesComCheckSum(buffer, null,_repPlus);
                }

                // A synchronous send, so any SocketException reaches the caller directly.
                _cliente.Send(buffer);

                if (msgAplicacao)
                {
                    // Only one envelope can wait for an ack; a new application send replaces
                    // whatever was pending, and its attempt count carries over.
                    if (_managerEnvelope.EnvelopeParaEnvioDisponivel)
                    {
                        _managerEnvelope.EliminarEnvelope();
                    }

                    _managerEnvelope.AddEnvelopeParaEnvio(envelope);

                    // The auxiliary copy keeps the first unacknowledged envelope and is not
                    // overwritten by later sends until a read clears it.
                    if (_managerEnvelopeAux == null) { _managerEnvelopeAux = new ManagerEnvelope(); }
                    if (!_managerEnvelopeAux.EnvelopeParaEnvioDisponivel)
                    {
                        _managerEnvelopeAux.AddEnvelopeParaEnvio(envelope);
                    }

                    // Covers instances built with the parameterless constructor, which never ran
                    // InicializarTimers.
                    if (_timerAck == null)
                    {
                        _timerAck = new System.Timers.Timer();
                        _timerAck.Interval = 3500;
                        _timerAck.AutoReset = false;
                        _timerAck.Elapsed += new ElapsedEventHandler(timerAck_Elapsed);
                    }
                    // Restarts the 3.5-second ack wait for this send, including resends from
                    // AvaliarEstadoParaReenvio.
                    _timerAck.Enabled = true;

                }

                // Every send, acks and nacks included, holds the calling thread for 30 ms before
                // logging.
                Thread.Sleep(30);

                lock (typeof(ServicoEnvelope))
                {
                    ServicoEnvelope.GravarBuff("TX para o terminal " + _numTerminal, buffer, buffer.Length);
                }
            }
            catch (NullReferenceException ex)
            {
                // A null _cliente, for example after Desconectar, ends up here and marks the link
                // down without raising an event.
                lock (typeof(ServicoEnvelope))
                {
                    ServicoEnvelope.GravarLog(string.Format("metodo Enviar erro " + ex.Message));
                }
                _conectado = false;
                return;
            }

        }

        private void Send(Socket handler, byte[] data)
        {

            try
            {
                SocketError sockEx = SocketError.Fault;
                handler.BeginSend(data, 0, data.Length, SocketFlags.None, out sockEx,
                    new AsyncCallback(SendCallback), handler);
            }

            catch
            {
            }
        }

        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                Socket handler = (Socket)ar.AsyncState;
                handler.EndSend(ar);
            }
            catch
            {
                SocketExceptionEventoEventArgs socketEx = new SocketExceptionEventoEventArgs(10061, EnumMsgErro.erroConexaoResetada);
                if (this.OnSocketExceptionEvento != null)
                {
                    this.OnSocketExceptionEvento(this, socketEx);
                }
            }

        }

        /// <summary>
        /// With the flag false, returns the input array unchanged. Otherwise it encrypts with
        /// 128-bit AES in CBC mode using the current key and IV and zero padding, which adds no
        /// bytes when the input is a multiple of 16.
        /// </summary>
        public byte[] CriptografaMenssagemAES(byte[] dadosParaCriptografar,bool enviaCriptografado)
        {

            if (!enviaCriptografado)
            {
                return dadosParaCriptografar;
            }
            byte[] dadosCriptografados;
            using (RijndaelManaged aes = new RijndaelManaged())
            {

                // The key size is fixed at 128 bits, so _chaveAES and _IV must each be 16 bytes or
                // assigning them throws CryptographicException.
                aes.KeySize = 128;
                aes.Key = _chaveAES;
                aes.IV = _IV;
                // Zero padding fills a short final block with zeros instead of adding a padding
                // block, so the receiver cannot tell trailing zero bytes from padding.
                aes.Padding = PaddingMode.Zeros;
                aes.Mode = CipherMode.CBC;

                ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    {
                        cs.Write(dadosParaCriptografar, 0, dadosParaCriptografar.Length);
                        dadosCriptografados = ms.ToArray();
                    }
                }

            }
            return dadosCriptografados;
        }

        /// <summary>
        /// Formats each byte as two uppercase hex digits followed by a space; for example, 0x0A
        /// becomes "0A " and 0xFF becomes "FF ".
        /// </summary>
        private string ImprimeHexadecimal(byte[] dado)
        {
            uint a;
            string imprime = "";
            foreach (byte b in dado)
            {
                a = (uint)b;
                // The "0" prefix supplies the leading digit that {0:X} omits for values up to 15.
                imprime += (b <= 15 ? "0" : "") + string.Format("{0:X}", a) + " ";
            }
            return imprime;


        }
        /// <summary>
        /// Decrypts everything after the first 15 bytes and keeps those 15 in clear. For example, a
        /// 47-byte input yields 15 clear bytes plus 32 decrypted bytes. Any failure, including an
        /// input too short for the header, is rethrown as ApplicationException.
        /// </summary>
        public byte[] DesCriptografaMenssagemAES(byte[] dadosParaDesCriptografar)
        {
            try
            {

                // Input is returned untouched when there is no key, when sequence bytes 9 and 10
                // are both zero, or when encryption is off.
                if (  _chaveAES == null  || (dadosParaDesCriptografar[10] == 0 && dadosParaDesCriptografar[9] == 0) || !_enviaCriptografado)
                {
                    return dadosParaDesCriptografar;
                }

                byte[] plaintext = new byte[0];

                // Create a RijndaelManaged object with the specified key and IV.
                using (RijndaelManaged aes = new RijndaelManaged())
                {
                    aes.Key = _chaveAES;
                    aes.IV = _IV;
                    aes.Padding = PaddingMode.Zeros;

                    // The part after the header must be a whole number of 16-byte blocks for the
                    // decryptor to accept it.
                    byte[] aux = new byte[dadosParaDesCriptografar.Length- 15];

                    System.Array.Copy(dadosParaDesCriptografar, 15, aux, 0, aux.Length);

                    // Create a decrytor to perform the stream transform.
                    ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);
                    using (MemoryStream ms = new MemoryStream(aux))
                    {
                        using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                        {
                            using (MemoryStream msPlain = new MemoryStream())
                            {
                                cs.CopyTo(msPlain);
                                plaintext = msPlain.ToArray();
                            }
                        }
                    }
                }

                // With zero padding nothing is stripped, so any padding zeros remain at the end of
                // the result.
                byte[] dadosDescript = new byte[plaintext.Length + 15];

                System.Array.Copy(dadosParaDesCriptografar, 0, dadosDescript, 0, 15);
                System.Array.Copy(plaintext, 0, dadosDescript, 15, plaintext.Length);
                return dadosDescript;
            }
            catch (Exception ex)
            {

                // The original exception is kept as the inner exception.
                throw new ApplicationException("Erro ao descriptografar", ex);

            }
        }

        /// <summary>
        /// Builds an ack carrying the wrapped local NSU and the last terminal NSU, and sends it as
        /// a control message, so it is neither tracked nor timed.
        /// </summary>
        private void EnviarAck()
        {
            byte ctrlMsgSts = 0x00;

            // NsuSw goes through the getter, which folds 256 back to 1; _nsuRx is cast to its low
            // byte.
            Envelope _envelopeParaEnvio = new Envelope(NsuSw, ctrlMsgSts, (byte)_nsuRx, _numTerminal, 0, _produto);

            MsgTcpAplicacaoAck ack = new MsgTcpAplicacaoAck();
            _envelopeParaEnvio.MsgAplicacao = ack;
            lock (typeof(ServicoEnvelope))
            {

                ServicoEnvelope.GravarLog("Enviando Ack para o terminal " + _numTerminal);
            }
            // Runs on the receive thread, so a send failure here propagates back into
            // OnChegouDados.
            Enviar(_envelopeParaEnvio, false);
        }

        /// <summary>
        /// Same as EnviarAck, but the payload is a nack; the terminal is expected to resend its
        /// last envelope.
        /// </summary>
        private void EnviarNack()
        {
            byte ctrlMsgSts = 0x00;

            Envelope _envelopeParaEnvio = new Envelope(NsuSw, ctrlMsgSts, (byte)_nsuRx, _numTerminal, 0, _produto);

            MsgTcpAplicacaoNack nack = new MsgTcpAplicacaoNack();
            _envelopeParaEnvio.MsgAplicacao = nack;
            lock (typeof(ServicoEnvelope))
            {

                ServicoEnvelope.GravarLog("Enviado Nack para o terminal " + _numTerminal);
            }
            Enviar(_envelopeParaEnvio, false);
        }

        /// <summary>
        /// Closes the socket and clears _cliente. A pending read then ends quietly in
        /// OnChegouDados, and later sends fall into Enviar's NullReferenceException path.
        /// </summary>
        public void Desconectar()
        {
            if (_cliente != null)
            {
                _conectado = false;
                // The argument gives the socket up to 1 second to send queued data before closing.
                _cliente.Close(1);
                _cliente = null;
                lock (typeof(ServicoEnvelope))
                {
                    ServicoEnvelope.GravarLog("Encerrada Conexão do Terminal " + _numTerminal);
                }
            }
        }
        /// <summary>
        /// Decides between resending and giving up. _tentativa starts at 1, so the first two calls
        /// resend (raising it to 2, then 3) and the third resets it to 1 and raises
        /// OnTimeoutEnvioAck. With nothing pending, a resend call only raises the count.
        /// </summary>
        private void AvaliarEstadoParaReenvio()
        {
            // The lock keeps a nack on the receive thread and the ack timer from both resending
            // the same envelope at once.
            lock (_syncRoot)
            {
                // Each resend goes through Enviar, which restarts the ack timer and so schedules
                // the next check.
                if (_tentativa < 3)
                {
                    _tentativa = _tentativa + 1;
                    if (_managerEnvelope.EnvelopeParaEnvioDisponivel)
                    {
                        Envelope env = _managerEnvelope.GetEnvelopeParaEnvio();
                        Enviar(env, true);
                    }
                }
                else
                {
                    // Resetting to 1 means a later nack or timer expiry starts a new cycle of two
                    // resends for the same envelope.
                    _tentativa = 1;

                    TimeoutEnvioAckEventArgs eTimeoutEnvioAckEventArgs = new TimeoutEnvioAckEventArgs("Time out");
                    if (this.OnTimeoutEnvioAck != null) { this.OnTimeoutEnvioAck(this, eTimeoutEnvioAckEventArgs); }
                }
            }
        }
        /// <summary>
        /// Fires when an outward connect has not reached ConnectCallback in time. It closes the
        /// socket and reports semSucesso.
        /// </summary>
        private void _timerTimeoutConexao_Elapsed(Object source, ElapsedEventArgs e)
        {
            _timerTimeoutConexao.Stop();
            // Closing the socket also ends the pending asynchronous connect.
            if (_cliente != null)
            {
                _cliente.Close();
            }

            NotificarEnvioPingEventArgs notificarEstadoEnvioArgs = new NotificarEnvioPingEventArgs("Falha de comunicação", EnumEstadoEnvioPing.semSucesso);
            if (this.OnNotificarEnvioPing != null) { this.OnNotificarEnvioPing(this, notificarEstadoEnvioArgs); }

        }

        /// <summary>
        /// Runs on a timer thread when no ack arrived in time and performs a resend or timeout
        /// check. Socket errors are reported as erroComunicacaoNoEnvio instead of propagating.
        /// </summary>
        private void timerAck_Elapsed(Object source, ElapsedEventArgs e)
        {
            // The timer is one-shot; disabling it explicitly keeps it stopped until Enviar starts
            // it again.
            _timerAck.Enabled = false;

            try
            {
                AvaliarEstadoParaReenvio();

            }
            catch (SocketException ex)
            {
                // On 10054 (connection reset), it retries once after 10 ms, which counts as
                // another attempt; any failure of that retry is reported with code 0.
                if (ex.ErrorCode == 10054)
                {
                    Thread.Sleep(10);
                    try
                    {
                        AvaliarEstadoParaReenvio();
                    }
                    catch (Exception exe)
                    {
                        lock (typeof(ServicoEnvelope))
                        {
                            ServicoEnvelope.GravarLog(string.Format("metodo timerAck_Elapsed1 erro " + exe.Message));
                        }
                        SocketExceptionEventoEventArgs socketEx = new SocketExceptionEventoEventArgs(0, EnumMsgErro.erroComunicacaoNoEnvio);
                        if (this.OnSocketExceptionEvento != null)
                        {
                            this.OnSocketExceptionEvento(this, socketEx);
                        }
                    }
                }
                else
                {
                    lock (typeof(ServicoEnvelope))
                    {
                        ServicoEnvelope.GravarLog(string.Format("metodo timerAck_Elapsed2 erro " + ex.Message));
                    }
                    SocketExceptionEventoEventArgs socketEx = new SocketExceptionEventoEventArgs(ex.ErrorCode, EnumMsgErro.erroComunicacaoNoEnvio);
                    if (this.OnSocketExceptionEvento != null)
                    {
                        this.OnSocketExceptionEvento(this, socketEx);
                    }
                }
            }
            catch (Exception ex)
            {
                lock (typeof(ServicoEnvelope))
                {
                    ServicoEnvelope.GravarLog(string.Format("metodo timerAck_Elapsed3 erro " + ex.Message));
                }

                SocketExceptionEventoEventArgs socketEx = new SocketExceptionEventoEventArgs(0, EnumMsgErro.erroComunicacaoNoEnvio);
                if (this.OnSocketExceptionEvento != null)
                {
                    this.OnSocketExceptionEvento(this, socketEx);
                }
            }

        }

        private static ManualResetEvent connectDone = new ManualResetEvent(false);

        /// <summary>
        /// Completes an asynchronous ping. A cancelled ping only signals resetEvent. A failed ping
        /// is passed to ShowPingResults and signals it. A successful reply is passed on without
        /// signalling. The Ping is always disposed.
        /// </summary>
        private void pingSender_Complete(object sender, PingCompletedEventArgs e)
        {
            // A cancelled ping is not reported to ShowPingResults, so no connect is attempted and
            // no notification is raised.
            if (e.Cancelled)
            {
                ((AutoResetEvent)e.UserState).Set();
            }

            else if (e.Error != null)
            {
                // The reply may be null when the ping failed; ShowPingResults reports that case as
                // nenhumaResposta.
                PingReply pingResponse = e.Reply;
                ShowPingResults(pingResponse);
                ((AutoResetEvent)e.UserState).Set();
            }
            else
            {
                // Any reply status is handed on; ShowPingResults connects only when the status is
                // Success.
                PingReply pingResponse = e.Reply;
                ShowPingResults(pingResponse);
            }

            // Disposed here because EnviarPing keeps no reference to the Ping it created.
            try
            {
                Ping localpingResponse = (Ping)sender;
                localpingResponse.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

        }

        #endregion Public Methods


    }
}
