/*
 * Orders, prints and parses a key made of a month plus a position. Comparison goes by month first
 * and looks at the position only when the months tie. Equals, == and != all go through that
 * comparison, so they always agree with the ordering. Parse never throws; bad text gives MinValue.
 */
namespace WK
{
    using System;

    /// <summary>
    /// A record's key made of a month and a position within it ("MMAA-PPPPPP", as the masks show it);
    /// the default value is MinValue (no key).
    /// </summary>
    public struct ChaveComposta : IComparable, IComparable<ChaveComposta>, IEquatable<ChaveComposta>
    {
        /// <summary>
        /// The all-default key: a default MesAno and position 0.
        /// </summary>
        public static readonly ChaveComposta MinValue = new ChaveComposta();

        public ChaveComposta(MesAno mesAno, uint posicao)
        {
            MesAno = mesAno;
            Posicao = posicao;
        }

        public MesAno MesAno { get; set; }

        public uint Posicao { get; set; }

        /// <summary>Reads "MMAA-PPPPPP" (the year within 2000-2099).</summary>
        public static bool TryParse(string texto, out ChaveComposta chave)
        {
            chave = MinValue;
            // Null is read as empty text, and exactly one hyphen must split it in two.
            var partes = (texto ?? string.Empty).Trim().Split('-');
            int mes, ano;
            uint posicao;
            // "0324-000015" gives month 3, year 2024 and position 15, while "1324-000015" fails on
            // the month. The position part needs no fixed width.
            if (partes.Length != 2 || partes[0].Length != 4 || !int.TryParse(partes[0].Substring(0, 2), out mes) || !int.TryParse(partes[0].Substring(2), out ano)
                || !uint.TryParse(partes[1], out posicao) || mes < 1 || mes > 12)
                return false;
            chave = new ChaveComposta(new MesAno(mes, 2000 + ano), posicao);
            return true;
        }

        public static ChaveComposta Parse(string texto)
        {
            ChaveComposta chave;
            // TryParse sets chave to MinValue before it checks anything, so a failed read returns
            // MinValue.
            TryParse(texto, out chave);
            return chave;
        }

        public int CompareTo(ChaveComposta other)
        {
            int c = MesAno.CompareTo(other.MesAno);
            return c != 0 ? c : Posicao.CompareTo(other.Posicao);
        }

        /// <summary>
        /// Null or any other type counts as smaller, so this key sorts after it.
        /// </summary>
        public int CompareTo(object obj) => obj is ChaveComposta ? CompareTo((ChaveComposta) obj) : 1;

        public bool Equals(ChaveComposta other) => CompareTo(other) == 0;

        public override bool Equals(object obj) => obj is ChaveComposta && Equals((ChaveComposta) obj);

        public override int GetHashCode() => MesAno.GetHashCode() * 1000003 + (int) Posicao;

        /// <summary>
        /// Only two year digits are printed: 05/1999 with position 7 prints "0599-000007", which
        /// TryParse reads back as 2099.
        /// </summary>
        public override string ToString() => string.Format("{0:00}{1:00}-{2:000000}", MesAno.Mes, MesAno.Ano % 100, Posicao);

        public static bool operator ==(ChaveComposta a, ChaveComposta b) => a.Equals(b);

        public static bool operator !=(ChaveComposta a, ChaveComposta b) => !a.Equals(b);
    }
}
