namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>The kinds of group of payroll items (used by reports and the payroll); Nenhum (0) also stands for "all kinds".</summary>
    public enum TipoGrupoEventos
    {
        [Description("Nenhum")] Nenhum,
        [Description("Proventos")] Proventos,
        [Description("Descontos")] Descontos,
        [Description("Horas extras")] HorasExtras,
        [Description("Médias de férias")] MediasFerias,
        [Description("Totalizadores composição salarial")] TotalizadoresComposicaoSalarial,
        [Description("Contribuição sindical")] ContribuicaoSindical,
        [Description("eSocial")] eSocial,
    }
}
