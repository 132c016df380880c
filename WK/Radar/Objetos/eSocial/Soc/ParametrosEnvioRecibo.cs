namespace WK.Radar.Objetos.eSocial.Soc
{
    /// <summary>The government's answer to one SOC event, to be posted back to the SOC service.</summary>
    public class ParametrosEnvioRecibo : ParametrosSOC
    {
        public string IDEvento { get; set; }

        public string Status { get; set; }

        public string Recibo { get; set; }

        public string Retorno { get; set; }
    }
}
