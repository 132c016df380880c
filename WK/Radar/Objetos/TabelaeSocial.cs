namespace WK.Radar.Objetos
{
    /// <summary>A table of payroll items (rubricas) the company reports to eSocial.</summary>
    public class TabelaeSocial
    {
        public ushort Id { get; set; }

        public string Codigo { get; set; }

        public string Descricao { get; set; }

        public override string ToString() => $"{Codigo} - {Descricao}";
    }
}
