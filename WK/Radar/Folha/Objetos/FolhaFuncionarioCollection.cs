/*
 * Holds a calculation's sheets, one per employee, looked up and removed by employee id.
 */
namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>Payroll sheets, one per employee.</summary>
    public class FolhaFuncionarioCollection : List<FolhaFuncionario>
    {
        /// <summary>
        /// Find returns null when the employee has no sheet.
        /// </summary>
        public FolhaFuncionario GetFolhaFuncionario(uint idFuncionario) => Find(f => f.IdFuncionario == idFuncionario);

        public FolhaFuncionario GetFolhaFuncionario(int idFuncionario) => GetFolhaFuncionario((uint) idFuncionario);

        /// <summary>
        /// Removes every sheet of that employee, not only the first.
        /// </summary>
        public void RemoveFolhaFuncionario(uint idFuncionario) => RemoveAll(f => f.IdFuncionario == idFuncionario);
    }
}
