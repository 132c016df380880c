namespace WK.Radar.Objetos
{
    /// <summary>The version of the payroll items' standard table: the system's (company 0), or the one a company last took.</summary>
    public class TabelaEvento
    {
        public int Id { get; set; }

        public int Versao { get; set; }
    }
}
