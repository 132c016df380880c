namespace WK.Radar.Objetos
{
    using System;

    /// <summary>Options of the hours-per-day reckoning.</summary>
    [Flags]
    public enum ParametrosApuracaoSH
    {
        Nenhum = 0,
        FaltaDaSemanaAnteriorDoDescansoMarcaDSR = 1,
    }
}
