namespace WK.Radar.Ponto.Biz.IntegRep
{
    using System;

    /// <summary>What a synchronization sends to the clocks.</summary>
    [Flags]
    public enum OpcoesSincronizacao
    {
        Empregador = 1,
        Hora = 2,
        Funcionarios = 4
    }
}
