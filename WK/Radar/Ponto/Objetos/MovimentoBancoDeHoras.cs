namespace WK.Radar.Ponto.Objetos
{
    using System;

    /// <summary>A movement of an employee's hour bank, with the balance it leaves and its sign.</summary>
    public class MovimentoBancoDeHoras
    {
        public int IdFuncionario { get; set; }

        public DateTime Data { get; set; }

        public TipoMovimentoBH Tipo { get; set; }

        public TipoOperacao TipoOperacaoSaldo { get; set; }

        public Hora SaldoCompensacao { get; set; }
    }
}
