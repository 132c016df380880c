namespace WK.Radar.eSocial
{
    using System.ComponentModel;

    /// <summary>Where a batch stands at eSocial: before Finalizado it still has to be queried.</summary>
    public enum StatusLoteConsulta
    {
        [Description("Não informado")]
        NaoInformado = 0,
        [Description("Não consultado")]
        NaoConsultado = 1,
        [Description("Acerto de ocorrência")]
        AcertoOcorrencia,
        [Description("Recebido com sucesso")]
        Sucesso,
        [Description("Erro de validação")]
        ErroValidacao,
        [Description("Acesso negado")]
        AcessoNegado,
        [Description("Processado")]
        Finalizado,
    }
}
