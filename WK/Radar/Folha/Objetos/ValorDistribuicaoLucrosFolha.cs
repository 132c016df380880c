namespace WK.Radar.Folha.Objetos
{
    /// <summary>A profit-sharing amount paid to an employee in a month's payroll.</summary>
    public class ValorDistribuicaoLucrosFolha
    {
        public int Id { get; set; }

        public uint IdFuncionario { get; set; }

        public MesAno MesAno { get; set; }

        public decimal Valor { get; set; }
    }
}
