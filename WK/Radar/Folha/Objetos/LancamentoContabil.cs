namespace WK.Radar.Folha.Objetos
{
    /// <summary>An accounting entry a posting made: accounts, history and value.</summary>
    public class LancamentoContabil
    {
        public string ContaDebito { get; set; }

        public string ContaCredito { get; set; }

        public string Historico { get; set; }

        public decimal Valor { get; set; }
    }
}
