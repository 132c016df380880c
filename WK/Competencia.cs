/*
 * Represents a payroll month that may be month 13, which the code places after December. Ordering
 * and hashing use Ano * 13 + Mes, while formatting, parsing and the last day go through MesAno.
 * The default value stands for no month.
 */
namespace WK
{
    /// <summary>A payroll month (a "competência"), the month a payroll value belongs to.</summary>
    public struct Competencia : System.IComparable<Competencia>
    {
        /// <summary>No month (the default value).</summary>
        public static readonly Competencia MinValue = new Competencia();

        public Competencia(int mes, int ano)
        {
            Mes = mes;
            Ano = ano;
        }

        public Competencia(MesAno mesAno) : this(mesAno.Mes, mesAno.Ano)
        {
        }

        /// <summary>The date's month; DateTime.MinValue is MinValue.</summary>
        public Competencia(System.DateTime data) : this(new MesAno(data))
        {
        }

        /// <summary>The date's month; none is MinValue.</summary>
        public Competencia(System.DateTime? data) : this(new MesAno(data ?? System.DateTime.MinValue))
        {
        }

        public int Mes { get; set; }

        public int Ano { get; set; }

        public MesAno ParaMesAno() => new MesAno(Mes, Ano);

        /// <summary>The month's first day.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public System.DateTime DataInicial => this == MinValue ? System.DateTime.MinValue : new System.DateTime(Ano, Mes == 13 ? 12 : Mes, 1);

        /// <summary>The month's last day.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public System.DateTime DataFinal => ParaMesAno().DataFinal;

        public override string ToString() => ParaMesAno().ToString();

        /// <summary>Reads "MM/yyyy"; anything else is MinValue.</summary>
        public static Competencia Parse(string texto) => new Competencia(MesAno.Parse(texto));

        /// <summary>
        /// The key leaves room for month 13: 12/2023 gives 26311, 13/2023 gives 26312 and 01/2024
        /// gives 26313.
        /// </summary>
        public int CompareTo(Competencia other) => (Ano * 13 + Mes).CompareTo(other.Ano * 13 + other.Mes);

        /// <summary>
        /// Equality compares the two fields, so it agrees with GetHashCode and, for months 1 to 13,
        /// with CompareTo.
        /// </summary>
        public override bool Equals(object obj) => obj is Competencia c && c.Mes == Mes && c.Ano == Ano;

        public override int GetHashCode() => Ano * 13 + Mes;

        public static bool operator ==(Competencia a, Competencia b) => a.Equals(b);

        public static bool operator !=(Competencia a, Competencia b) => !a.Equals(b);

        public static bool operator <(Competencia a, Competencia b) => a.CompareTo(b) < 0;

        public static bool operator >(Competencia a, Competencia b) => a.CompareTo(b) > 0;

        public static bool operator <=(Competencia a, Competencia b) => a.CompareTo(b) <= 0;

        public static bool operator >=(Competencia a, Competencia b) => a.CompareTo(b) >= 0;
    }
}
