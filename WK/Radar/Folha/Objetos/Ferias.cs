namespace WK.Radar.Folha.Objetos
{
    using System;

    /// <summary>An employee's vacation and its calculation (the receipt).</summary>
    public class Ferias
    {
        public int Id { get; set; }

        public int IdCalculo { get; set; }

        public int IdFuncionario { get; set; }

        public DateTime InicioAquisitivo { get; set; }

        public DateTime FimAquisitivo { get; set; }

        public DateTime InicioGozo { get; set; }

        public DateTime FimGozo { get; set; }

        public DateTime DataPagamento { get; set; }

        public decimal ValorBruto { get; set; }

        public decimal ValorLiquido { get; set; }
    }
}
