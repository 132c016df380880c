namespace WK
{
    using System;

    /// <summary>A month of a year (a "competência"); the default value is MinValue.</summary>
    [Serializable]
    public struct MesAno : IComparable<MesAno>, IEquatable<MesAno>, IComparable
    {
        public static readonly MesAno MinValue = new MesAno();

        /// <summary>A month after any other.</summary>
        public static readonly MesAno MaxValue = new MesAno(12, 9999);

        public static MesAno Max(MesAno a, MesAno b) => a > b ? a : b;

        public static MesAno Min(MesAno a, MesAno b) => a < b ? a : b;

        public MesAno(int mes, int ano)
        {
            Mes = mes;
            Ano = ano;
        }

        public MesAno(MesAno mesAno) : this(mesAno.Mes, mesAno.Ano)
        {
        }

        /// <summary>The date's month; DateTime.MinValue (no date) is MinValue.</summary>
        public MesAno(DateTime data) : this(data == DateTime.MinValue ? 0 : data.Month, data == DateTime.MinValue ? 0 : data.Year)
        {
        }

        public int Mes { get; set; }

        public int Ano { get; set; }

        private int Chave => Ano * 12 + Mes;

        /// <summary>The month's first day.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public DateTime DataInicial => new DateTime(Ano, Mes, 1);

        /// <summary>The month's last day, to its last moment (a time on that day is still within the month).</summary>
        [Newtonsoft.Json.JsonIgnore]
        public DateTime DataFinal => DataInicial.AddMonths(1).AddTicks(-1);

        /// <summary>Reads "MM/yyyy"; anything else is MinValue.</summary>
        public static MesAno Parse(string texto)
        {
            var partes = (texto ?? string.Empty).Split('/');
            int mes, ano;
            if (partes.Length == 2 && int.TryParse(partes[0], out mes) && int.TryParse(partes[1], out ano) && mes >= 1 && mes <= 12 && ano > 0)
                return new MesAno(mes, ano);
            return MinValue;
        }

        public int CompareTo(MesAno other) => Chave.CompareTo(other.Chave);

        public int CompareTo(object obj) => obj is MesAno ? CompareTo((MesAno) obj) : 1;

        public bool Equals(MesAno other) => Chave == other.Chave;

        public override bool Equals(object obj) => obj is MesAno && Equals((MesAno) obj);

        public override int GetHashCode() => Chave;

        public override string ToString() => string.Format("{0:00}/{1:0000}", Mes, Ano);

        public static bool operator ==(MesAno a, MesAno b) => a.Equals(b);

        public static bool operator !=(MesAno a, MesAno b) => !a.Equals(b);

        public static bool operator <(MesAno a, MesAno b) => a.Chave < b.Chave;

        public static bool operator >(MesAno a, MesAno b) => a.Chave > b.Chave;

        public static bool operator <=(MesAno a, MesAno b) => a.Chave <= b.Chave;

        public static bool operator >=(MesAno a, MesAno b) => a.Chave >= b.Chave;
    }
}
