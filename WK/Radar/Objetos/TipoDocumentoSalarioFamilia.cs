namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>The documents a family-allowance dependent must show.</summary>
    public enum TipoDocumentoSalarioFamilia
    {
        [Description("Carteira de vacinação")]
        CarteiraVacinacao,
        [Description("Relatório de frequência escolar")]
        RelatorioFrequenciaEscolar,
    }
}
