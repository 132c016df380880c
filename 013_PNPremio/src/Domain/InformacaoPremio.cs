namespace PNPremio.Domain
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>
    /// One employee's attendance-bonus result: every fault that takes the bonus away, in the order
    /// found; with none the employee keeps it.
    /// </summary>
    internal class InformacaoPremio
    {
        private readonly IList<FaltaPremio> faltas = new List<FaltaPremio>();

        public Funcionario Funcionario { get; set; }

        public bool BancoHorasNegativo { get; set; }

        public IEnumerable<FaltaPremio> Faltas => this.faltas;

        public void AdicionaFaltaPremio(FaltaPremio falta)
        {
            this.faltas.Add(falta);
        }

        public void AdicionaFaltaPremio(IEnumerable<FaltaPremio> faltas)
        {
            foreach (var falta in faltas)
            {
                this.AdicionaFaltaPremio(falta);
            }
        }
    }
}
