namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>The IRRF table in force from a month: its bands (rate up to each limit; the last has no limit).</summary>
    public class IRRF
    {
        public int Id { get; set; }

        public MesAno Inicio { get; set; }

        public List<AliquotaINSS> Faixas { get; set; } = new List<AliquotaINSS>();

        public decimal GetAliquota(decimal baseIRRF)
        {
            var faixas = Faixas.OrderBy(a => a.ValorLimite).ToList();
            return (faixas.FirstOrDefault(a => baseIRRF <= a.ValorLimite) ?? faixas.LastOrDefault())?.Aliquota ?? 0;
        }
    }
}
