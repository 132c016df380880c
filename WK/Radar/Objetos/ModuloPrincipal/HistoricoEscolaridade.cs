namespace WK.Radar.Objetos.ModuloPrincipal
{
    using System;

    /// <summary>A school-attendance report handed in, by the day it was recorded.</summary>
    public class HistoricoEscolaridade
    {
        public DateTime DataRegistro { get; set; }
    }
}
