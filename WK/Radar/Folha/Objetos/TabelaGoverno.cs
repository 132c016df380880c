namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>A table the government publishes (such as the minimum wage): its values from each month ("MM/yyyy") on.</summary>
    public class TabelaGoverno
    {
        public int Id { get; set; }

        public string Nome { get; set; }

        public int Versao { get; set; }

        public Dictionary<string, decimal> Valores { get; set; } = new Dictionary<string, decimal>();
    }
}
