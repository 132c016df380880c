/*
 * Represents an employee's vacation: the acquisition and enjoyment periods, the concession window,
 * the payment date and amounts, the status, and the calculated or scheduled periods.
 */
namespace WK.Radar.Folha.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>An employee's vacation and its calculation (the receipt).</summary>
    public class Ferias
    {
        public int Id { get; set; }

        public int IdCalculo { get; set; }

        public int IdFuncionario { get; set; }

        public DateTime InicioAquisitivo { get; set; }

        public DateTime FimAquisitivo { get; set; }

        public DateTime InicioGozo { get; set; }

        public DateTime FimGozo { get; set; }

        public DateTime DataPagamento { get; set; }

        public decimal ValorBruto { get; set; }

        public decimal ValorLiquido { get; set; }

        public DateTime InicioConcessao { get; set; }

        public DateTime TerminoConcessao { get; set; }

        public SituacaoFerias SituacaoFerias { get; set; } = new SituacaoFerias();

        /// <summary>
        /// GetCalculosFerias filters this list by Programado. A scheduled period passes only when
        /// programados is true, and any other period only when calculados is true. With both false
        /// the result is empty.
        /// </summary>
        public List<CalculoFerias> CalculosFerias { get; set; } = new List<CalculoFerias>();

        /// <summary>The periods of the vacation: those calculated, those only scheduled, or both.</summary>
        public IEnumerable<CalculoFerias> GetCalculosFerias(bool calculados, bool programados) => CalculosFerias.Where(c => c.Programado ? programados : calculados);
    }
}
