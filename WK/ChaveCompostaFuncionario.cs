/*
 * Holds a mutable key of month, employee and position as a class, ordered by month, then employee,
 * then position. Equals and == are defined through that ordering. ToString leaves the employee
 * out, so keys of two employees with the same month and position print alike.
 */
namespace WK
{
    using System;

    /// <summary>A record's key made of a month, an employee and a position ("MMAA-PPPPPP" as shown); all zero is MinValue (no key).</summary>
    public class ChaveCompostaFuncionario : IComparable
    {
        /// <summary>
        /// A new instance is made on every read, so changing one caller's copy never alters
        /// another's; compare against it with ==, not by reference.
        /// </summary>
        public static ChaveCompostaFuncionario MinValue => new ChaveCompostaFuncionario();

        public ChaveCompostaFuncionario()
        {
        }

        public ChaveCompostaFuncionario(MesAno mesAno, uint idFuncionario, uint posicao)
        {
            MesAno = mesAno;
            IdFuncionario = idFuncionario;
            Posicao = posicao;
        }

        public MesAno MesAno { get; set; }

        public uint IdFuncionario { get; set; }

        public uint Posicao { get; set; }

        public int CompareTo(object obj)
        {
            // Null or another type counts as smaller, so this key sorts after it.
            var outra = obj as ChaveCompostaFuncionario;
            if (outra == null)
                return 1;
            int c = MesAno.CompareTo(outra.MesAno);
            if (c == 0)
                c = IdFuncionario.CompareTo(outra.IdFuncionario);
            return c != 0 ? c : Posicao.CompareTo(outra.Posicao);
        }

        public override bool Equals(object obj) => CompareTo(obj) == 0;

        /// <summary>
        /// The hash leaves IdFuncionario out: keys that differ only by employee share a hash yet
        /// stay unequal.
        /// </summary>
        public override int GetHashCode() => MesAno.GetHashCode() ^ (int) Posicao;

        public override string ToString() => string.Format("{0:00}{1:00}-{2:000000}", MesAno.Mes, MesAno.Ano % 100, Posicao);

        /// <summary>
        /// Two nulls are equal; a null and a key are not.
        /// </summary>
        public static bool operator ==(ChaveCompostaFuncionario a, ChaveCompostaFuncionario b) => ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);

        public static bool operator !=(ChaveCompostaFuncionario a, ChaveCompostaFuncionario b) => !(a == b);
    }
}
