namespace WK
{
    using System;

    /// <summary>A month of a year (a "competência"); the default value is MinValue.</summary>
    [Serializable]
    public struct MesAno : IComparable, IComparable<MesAno>, IEquatable<MesAno>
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

        /// <summary>The month's first day; MinValue's is DateTime.MinValue (no date).</summary>
        [Newtonsoft.Json.JsonIgnore]
        public DateTime DataInicial => Ano == 0 ? DateTime.MinValue : new DateTime(Ano, Mes, 1);

        /// <summary>The month's last day, to its last moment (a time on that day is still within the month); MinValue's is DateTime.MinValue.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public DateTime DataFinal => Ano == 0 ? DateTime.MinValue : DataInicial.AddMonths(1).AddTicks(-1);

        /// <summary>The last moment of the year's December.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public DateTime DataFinalAno => new MesAno(12, Ano).DataFinal;

        /// <summary>The month that many months later (earlier where negative).</summary>
        public MesAno Adiciona(int meses) => new MesAno(DataInicial.AddMonths(meses));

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

        /// <summary>With extenso, the month by name ("Março/2024"); otherwise as ToString().</summary>
        public string ToString(bool extenso) => extenso && Mes >= 1 && Mes <= 12
            ? System.Globalization.CultureInfo.GetCultureInfo("pt-BR").TextInfo.ToTitleCase(System.Globalization.CultureInfo.GetCultureInfo("pt-BR").DateTimeFormat.GetMonthName(Mes)) + "/" + Ano.ToString("0000")
            : ToString();

        public static bool operator ==(MesAno a, MesAno b) => a.Equals(b);

        public static bool operator !=(MesAno a, MesAno b) => !a.Equals(b);

        public static bool operator <(MesAno a, MesAno b) => a.Chave < b.Chave;

        public static bool operator >(MesAno a, MesAno b) => a.Chave > b.Chave;

        public static bool operator <=(MesAno a, MesAno b) => a.Chave <= b.Chave;

        public static bool operator >=(MesAno a, MesAno b) => a.Chave >= b.Chave;
    }
}
