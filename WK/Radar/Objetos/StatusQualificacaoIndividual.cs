namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>What the cadastral qualification answered about a worker's name, birth date, CPF and NIS.</summary>
    public enum StatusQualificacaoIndividual
    {
        [Description("Não consultado")]
        NaoConsultado,
        [Description("Dados corretos")]
        Correto,
        [Description("Dados divergentes")]
        Divergente,
    }
}
