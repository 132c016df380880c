namespace WK
{
    /// <summary>A payroll month (a "competência"), the month a payroll value belongs to.</summary>
    public struct Competencia
    {
        public Competencia(int mes, int ano)
        {
            Mes = mes;
            Ano = ano;
        }

        public Competencia(MesAno mesAno) : this(mesAno.Mes, mesAno.Ano)
        {
        }

        public int Mes { get; set; }

        public int Ano { get; set; }

        public Competencia(System.DateTime? data) : this(new MesAno(data ?? System.DateTime.MinValue))
        {
        }

        public static readonly Competencia MinValue = new Competencia();

        [Newtonsoft.Json.JsonIgnore]
        public System.DateTime DataInicial => ParaMesAno().DataInicial;

        [Newtonsoft.Json.JsonIgnore]
        public System.DateTime DataFinal => ParaMesAno().DataFinal;

        public MesAno ParaMesAno() => new MesAno(Mes, Ano);

        public override bool Equals(object obj) => obj is Competencia && this == (Competencia) obj;

        public override int GetHashCode() => ParaMesAno().GetHashCode();

        public static bool operator ==(Competencia a, Competencia b) => a.ParaMesAno() == b.ParaMesAno();

        public static bool operator !=(Competencia a, Competencia b) => !(a == b);

        public static bool operator <(Competencia a, Competencia b) => a.ParaMesAno() < b.ParaMesAno();

        public static bool operator >(Competencia a, Competencia b) => a.ParaMesAno() > b.ParaMesAno();

        public override string ToString() => ParaMesAno().ToString();
    }
}
