namespace WK.Radar.Folha.Objetos
{
    using System.ComponentModel;

    /// <summary>How a rural producer's sale is taxed.</summary>
    public enum TipoTributacaoPgtoTerceiro
    {
        [Description("Não se aplica")]
        NaoSeAplica,
        [Description("Sobre a comercialização")]
        Comercializacao,
        [Description("Sobre a folha")]
        Folha,
    }
}
