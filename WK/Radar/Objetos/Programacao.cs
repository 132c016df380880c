namespace WK.Radar.Objetos
{
    using System;

    /// <summary>A scheduled entry of the company. A copy read again from the store is the same entry (equal by Id).</summary>
    public class Programacao
    {
        public int Id { get; set; }

        public TipoProgramacao TipoProgramacao { get; set; }

        public DateTime Data { get; set; }

        public override bool Equals(object obj) => obj is Programacao outra && outra.Id == Id;

        public override int GetHashCode() => Id;
    }
}
