namespace WK.Radar.Objetos
{
    using System;

    /// <summary>A holiday of the company, of one branch or (IdFilial 0) of all.</summary>
    public class Feriado
    {
        public int Id { get; set; }

        public int IdFilial { get; set; }

        public DateTime Data { get; set; }

        public string Descricao { get; set; }
    }
}
