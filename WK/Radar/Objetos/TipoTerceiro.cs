namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>A third party's kind (its characteristic), each stored as its own record type; also the kind of a cost centre that stands for a building site or a service taker.</summary>
    public enum TipoTerceiro
    {
        [Description("Empresa")]
        Nenhum,
        [Description("Contribuinte individual")]
        ContribuinteIndividual,
        [Description("Prestador de serviço")]
        PrestadorServico,
        [Description("Plano de saúde")]
        PlanoSaude,
        [Description("Produtor rural")]
        ProdutorRural,
        [Description("Estágio")]
        InformacoesEstagio,
        [Description("Patrocínio")]
        RecursosPatrocinio,
        [Description("Contribuinte facultativo")]
        Facultativo,
        [Description("Previdência privada")]
        PrevidenciaPrivada,
        [Description("Saúde e segurança do trabalhador")]
        SaudeSegurancaTrabalhador,
        [Description("Obra de construção civil")]
        ObraConstrucaoCivil,
        [Description("Treinamento")]
        Treinamento,
        [Description("Tomador de serviço")]
        TomadorServico,
        [Description("Cooperativa de trabalho")]
        CooperativaTrabalho = 1 << 16,
        [Description("Outras empresas"), Browsable(false)]
        OutrasEmpresas = 1 << 17,
        [Description("Evento desportivo"), Browsable(false)]
        EventoDesportivo = 1 << 18,
        /// <summary>Filter flags: the third parties with an INSS status, payment terms, fixed assets.</summary>
        [Browsable(false)]
        StatusINSS = 1 << 19,
        [Browsable(false)]
        CondicaoPagamento = 1 << 20,
        [Browsable(false)]
        AtivoFixo = 1 << 21,
        /// <summary>Filter flag: the third parties that are employees.</summary>
        [Browsable(false)]
        Empregado = 1 << 22,
        /// <summary>Filter flag: the third parties that are legal persons.</summary>
        [Description("Pessoa jurídica"), Browsable(false)]
        Juridica = 1 << 23,
    }
}
