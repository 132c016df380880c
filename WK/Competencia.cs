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

        public MesAno ParaMesAno() => new MesAno(Mes, Ano);

        public override string ToString() => ParaMesAno().ToString();
    }
}
