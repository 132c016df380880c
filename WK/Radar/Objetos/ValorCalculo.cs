namespace WK.Radar.Objetos
{
    /// <summary>A pay item's value for an employee in a run.</summary>
    public class ValorCalculo
    {
        public int IdFuncionario { get; set; }

        public ushort IdFilial { get; set; }

        public ushort IdEvento { get; set; }

        public decimal Valor { get; set; }
    }
}
