/*
 * Holds a benefit calculation's per-employee results and hands them out as arrays, all of them or
 * only one payroll kind's; the arrays are new, so adding or removing in them leaves the list
 * untouched.
 */
namespace WK.Radar.Folha.Objetos.Beneficios
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>What a benefit calculation (Id: the calculation's) gave, employee by employee.</summary>
    public class BeneficioCalculado
    {
        public int Id { get; set; }

        public List<BeneficioCalculadoValores> Funcionarios { get; set; } = new List<BeneficioCalculadoValores>();

        public BeneficioCalculadoValores[] GetFuncionarios() => Funcionarios.ToArray();

        public BeneficioCalculadoValores[] GetFuncionarios(TipoFolha tipoFolha) => Funcionarios.Where(f => f.TipoFolha == tipoFolha).ToArray();
    }
}
