namespace WK.Radar.Ponto.Objetos.REPs
{
    /// <summary>A time clock: its address and the machine (IpServidor; empty: the database's server) that collects it.</summary>
    public class Rep
    {
        public ushort Id { get; set; }

        public int Codigo { get; set; }

        public string Descricao { get; set; }

        public string Ip { get; set; }

        public int Porta { get; set; }

        public string IpServidor { get; set; } = string.Empty;

        public TipoIntegracaoRep TipoIntegracao { get; set; }

        /// <summary>The clock's 17-digit manufacturing number (NFR).</summary>
        public string NumeroFabricacao { get; set; }

        /// <summary>The NFR as maker (INMETRO code), model and serial: 00000.00000.0000000.</summary>
        public string NumeroFabricacaoFormatado
        {
            get
            {
                string nfr = (NumeroFabricacao ?? string.Empty).PadLeft(17, '0');
                return nfr.Substring(0, 5) + "." + nfr.Substring(5, 5) + "." + nfr.Substring(10);
            }
        }

        /// <summary>The employees the clock keeps.</summary>
        public uint[] IdsFuncionarios { get; set; } = new uint[0];
    }
}
