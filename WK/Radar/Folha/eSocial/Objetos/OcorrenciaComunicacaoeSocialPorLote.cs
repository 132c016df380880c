namespace WK.Radar.Folha.eSocial.Objetos
{
    /// <summary>An occurrence eSocial returned, with the batch (protocol) it came in.</summary>
    public class OcorrenciaComunicacaoeSocialPorLote : OcorrenciaComunicacaoeSocial
    {
        public string Lote { get; set; }
    }
}
