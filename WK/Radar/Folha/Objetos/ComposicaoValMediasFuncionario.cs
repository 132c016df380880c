/*
 * Stores the payroll items that make up one employee's averages.
 */
namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>The payroll items that make up an employee's averages, as stored.</summary>
    public class ComposicaoValMediasFuncionario
    {
        public ComposicaoValMediasFuncionario()
        {
        }

        /// <summary>
        /// Takes the employee id from the record's Id and appends the record's items to this
        /// object's own list.
        /// </summary>
        public ComposicaoValMediasFuncionario(ComposicaoValMediasRegistro registro)
        {
            IdFuncionario = registro.Id;
            ComposicaoValMedias.AddRange(registro.ComposicaoValMedias);
        }

        public uint IdFuncionario { get; set; }

        public List<ComposicaoValMedia> ComposicaoValMedias { get; set; } = new List<ComposicaoValMedia>();
    }
}
