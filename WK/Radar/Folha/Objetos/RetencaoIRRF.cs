namespace WK.Radar.Folha.Objetos
{
    /// <summary>An income-tax withholding code (DARF) with its description.</summary>
    public class RetencaoIRRF
    {
        public int Id { get; set; }

        public ushort Codigo { get; set; }

        public string Descricao { get; set; }

        public override string ToString() => Codigo.ToString("0000") + " - " + Descricao;
    }
}
