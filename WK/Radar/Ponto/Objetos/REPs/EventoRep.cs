namespace WK.Radar.Ponto.Objetos.REPs
{
    using System;

    /// <summary>An event of a time clock's log; Identificador is its code in LogMessage.</summary>
    public class EventoRep
    {
        public DateTime Data { get; set; }

        public string Descricao { get; set; }

        public char Identificador { get; set; }
    }
}
