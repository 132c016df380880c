namespace WK.Radar.Folha.Objetos
{
    using System;

    /// <summary>A foreigner's country and arrival in Brazil.</summary>
    public class DadosEstrangeiro
    {
        public string Pais { get; set; }

        public DateTime Chegada { get; set; }
    }
}
