namespace WK.Radar.Ponto.Objetos
{
    using System;
    using System.Collections.Generic;

    /// <summary>One automatic collection of a clock: how many punches came in, how many were ignored, and the problems.</summary>
    public class ColetaAutomaticaLog
    {
        public int Id { get; set; }

        public ushort IdRep { get; set; }

        public DateTime Data { get; set; }

        public int Importadas { get; set; }

        public int Ignoradas { get; set; }

        public List<string> Ocorrencias { get; set; } = new List<string>();
    }
}
