namespace WK.Radar.Objetos
{
    using System;

    /// <summary>An employee's salary in a branch from a date, and the adjustment that set it (MinValue: none yet).</summary>
    public class Salario : IEquatable<Salario>
    {
        public ushort IdFilial { get; set; }

        public DateTime Data { get; set; }

        public decimal Valor { get; set; }

        public ChaveComposta CodigoReajusteSalarial { get; set; }

        public bool Equals(Salario other) => other != null && IdFilial == other.IdFilial && Data == other.Data && Valor == other.Valor && CodigoReajusteSalarial == other.CodigoReajusteSalarial;

        public override bool Equals(object obj) => Equals(obj as Salario);

        public override int GetHashCode() => IdFilial ^ Data.GetHashCode() ^ Valor.GetHashCode() ^ CodigoReajusteSalarial.GetHashCode();
    }
}
