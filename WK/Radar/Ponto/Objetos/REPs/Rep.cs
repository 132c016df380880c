namespace WK.Radar.Ponto.Objetos.REPs
{
    /// <summary>A time clock: its address and the machine (IpServidor; empty: the database's server) that collects it.</summary>
    public class Rep
    {
        public ushort Id { get; set; }

        public string Descricao { get; set; }

        public string Ip { get; set; }

        public int Porta { get; set; }

        public string IpServidor { get; set; } = string.Empty;

        public TipoIntegracaoRep TipoIntegracao { get; set; }
    }
}
