namespace PNPremio.Domain
{
    using System;

    /// <summary>Bonus fault of an hour bank that closed the period with a negative balance.</summary>
    internal class FaltaBancoNegativo : FaltaPremio
    {
        private readonly TimeSpan saldo;

        public FaltaBancoNegativo(TimeSpan saldo)
        {
            this.saldo = saldo;
        }

        public override string Descricao => $"Banco Neg.: -{(int)this.saldo.TotalHours:00}:{this.saldo.Minutes:00}";
    }
}
