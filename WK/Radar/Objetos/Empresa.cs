namespace WK.Radar.Objetos
{
    /// <summary>A company of the database, with its movement period and lock month.</summary>
    public class Empresa
    {
        public int Id { get; set; }

        public int Codigo { get; set; }

        public string Nome { get; set; }

        public string Cnpj { get; set; }

        public MesAno InicioMovimentacao { get; set; }

        public MesAno TerminoMovimentacao { get; set; }

        public MesAno BloquearAte { get; set; }

        public override string ToString() => string.Format("{0} - {1}", Codigo, Nome);
    }
}
