namespace WK.Radar.Folha.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>An INSS table in force from a month on: the minimum wage and the brackets (the last limit is the ceiling).</summary>
    public class INSS
    {
        public int Id { get; set; }

        public MesAno Vigencia { get; set; }

        public decimal SalarioMinimo { get; set; }

        public List<AliquotaINSS> Aliquotas { get; set; } = new List<AliquotaINSS>();

        /// <summary>The brackets ordered by limit.</summary>
        public AliquotaINSS[] GetAliquotas() => Aliquotas.OrderBy(a => a.ValorLimite).ToArray();

        /// <summary>The bracket the value falls in; above the ceiling, the last one.</summary>
        public AliquotaINSS GetAliquotaReferencia(decimal valor) => GetAliquotas().FirstOrDefault(a => valor <= a.ValorLimite) ?? GetAliquotas().LastOrDefault();
    }
}
