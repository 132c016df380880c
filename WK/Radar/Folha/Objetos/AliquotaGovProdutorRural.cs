namespace WK.Radar.Folha.Objetos
{
    /// <summary>A branch's rate on purchases from rural producers and how they are taxed.</summary>
    public class AliquotaGovProdutorRural
    {
        public TipoTributacaoPgtoTerceiro TipoTributacao { get; set; }
    }
}
