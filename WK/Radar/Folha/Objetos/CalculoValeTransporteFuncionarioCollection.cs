/*
 * Looks up an employee's record among the records of one calculation. It returns the first match,
 * or null when the employee has none.
 */
namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>The employees' transport-voucher records of one calculation.</summary>
    public class CalculoValeTransporteFuncionarioCollection : List<CalculoValeTransporteFuncionario>
    {
        public CalculoValeTransporteFuncionario GetCalculoValeTransporteFuncionario(uint idFuncionario) => this.FirstOrDefault(c => c.IdFuncionario == idFuncionario);
    }
}
