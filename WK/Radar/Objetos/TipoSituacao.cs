namespace WK.Radar.Objetos
{
    /// <summary>What a situation is for: payroll, or allowance taken from the hour bank.</summary>
    public enum TipoSituacao
    {
        Folha,
        ABonoBancoHoras,

        /// <summary>A situation of the computed days, which the overtime bands put hours in.</summary>
        SituacaoDias,
    }
}
