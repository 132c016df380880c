namespace WK.Radar.Objetos.eSocial.Soc
{
    using System;
    using System.Collections.Generic;
    using WK.Radar.eSocial;

    /// <summary>What to download from the SOC service: the environment, the period and the event types.</summary>
    public class ParametrosDownloadEventos : ParametrosSOC
    {
        public TipoIdentificacaoAmbiente Ambiente { get; set; }

        public DateTime DataInicial { get; set; }

        public DateTime DataFinal { get; set; }

        public List<TipoRegistroeSocial> Tipos { get; } = new List<TipoRegistroeSocial>();

        public IEnumerable<TipoRegistroeSocial> GetTipos() => Tipos;
    }
}
