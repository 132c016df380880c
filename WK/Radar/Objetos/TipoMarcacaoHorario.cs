namespace WK.Radar.Objetos
{
    /// <summary>How a schedule's punches are judged.</summary>
    public enum TipoMarcacaoHorario
    {
        Fixo,
        Flexivel,
        MovimentoEntrada,
        MovimentoSaida,
        Movel,
        MovelIntervalo,
    }
}
