/*
 * Holds the transport lines calculated for one employee in one month of one transport-voucher
 * calculation.
 */
namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>One employee's transport-voucher lines in a calculation.</summary>
    public class CalculoValeTransporteFuncionario
    {
        public int Id { get; set; }

        public uint IdFuncionario { get; set; }

        public int IdCalculoValeTransporte { get; set; }

        public MesAno MesAno { get; set; }

        public List<LinhaTransporteCalculada> Linhas { get; set; } = new List<LinhaTransporteCalculada>();

        public LinhaTransporteCalculada[] GetLinhasCalculadas() => Linhas.ToArray();

        /// <summary>
        /// Contains and Remove use LinhaTransporteCalculada.Equals, which compares every field, so
        /// a separate copy with the same values matches.
        /// </summary>
        public bool TemLinhaCalculada(LinhaTransporteCalculada linha) => Linhas.Contains(linha);

        public void AdicionaLinhaCalculada(LinhaTransporteCalculada linha) => Linhas.Add(linha);

        /// <summary>
        /// Only the first matching line is removed.
        /// </summary>
        public void RemoveLinhaCalculada(LinhaTransporteCalculada linha) => Linhas.Remove(linha);
    }
}
