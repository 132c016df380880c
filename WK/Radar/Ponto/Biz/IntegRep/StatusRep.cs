namespace WK.Radar.Ponto.Biz.IntegRep
{
    using System.Collections.Generic;
    using WK.Radar.Ponto.Objetos.REPs;

    /// <summary>What a clock answers about itself, item by item; Ocorrencia when it could not be asked.</summary>
    public class StatusRep
    {
        public TipoIntegracaoRep TipoIntegracaoRep { get; set; }

        public List<KeyValuePair<string, string>> Informacoes { get; } = new List<KeyValuePair<string, string>>();

        public OcorrenciaException Ocorrencia { get; set; }
    }
}
