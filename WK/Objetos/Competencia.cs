namespace WK.Objetos
{
    /// <summary>A month of a year by which results are filed.</summary>
    public class Competencia
    {
        public Competencia(int mes, int ano)
        {
            Mes = mes;
            Ano = ano;
        }

        public int Mes { get; }

        public int Ano { get; }

        public MesAno MesAno => new MesAno(Mes, Ano);
    }
}
