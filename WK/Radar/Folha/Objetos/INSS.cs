namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>The INSS table in force from a month: its bands; the last band's limit is the ceiling.</summary>
    public class INSS
    {
        public int Id { get; set; }

        public MesAno Inicio { get; set; }

        public List<AliquotaINSS> Aliquotas { get; set; } = new List<AliquotaINSS>();

        /// <summary>The band the value falls in; above the ceiling, the last band.</summary>
        public AliquotaINSS GetAliquotaReferencia(decimal valor)
        {
            var faixas = Aliquotas.OrderBy(a => a.ValorLimite).ToList();
            return faixas.FirstOrDefault(a => valor <= a.ValorLimite) ?? faixas.LastOrDefault();
        }
    }
}
