/*
 * Describes one benefit calculation for a single kind of payroll: its month, payroll days, the
 * days whose additions and deductions it takes, its notes and its employees. The copy constructor
 * and Clone both produce an entry with its own employee list.
 */
namespace WK.Radar.Folha.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>
    /// A benefit calculation in one kind of payroll: the month, the payroll's days, the days whose
    /// additions/deductions it takes, and the employees.
    /// </summary>
    public class CalculoBeneficioInfo : ICloneable
    {
        public CalculoBeneficioInfo()
        {
        }

        /// <summary>
        /// Copies every property. Funcionarios goes into a new list, so the copy can gain or lose
        /// employees without affecting the source.
        /// </summary>
        public CalculoBeneficioInfo(CalculoBeneficioInfo src)
        {
            MesAno = src.MesAno;
            InicioFolha = src.InicioFolha;
            FinalFolha = src.FinalFolha;
            TipoFolha = src.TipoFolha;
            InicioAcrescimos = src.InicioAcrescimos;
            FinalAcrescimos = src.FinalAcrescimos;
            Observacoes = src.Observacoes;
            Funcionarios = src.Funcionarios.ToList();
        }

        public MesAno MesAno { get; set; }

        public DateTime InicioFolha { get; set; }

        public DateTime FinalFolha { get; set; }

        public TipoFolha TipoFolha { get; set; }

        public DateTime InicioAcrescimos { get; set; }

        public DateTime FinalAcrescimos { get; set; }

        public string Observacoes { get; set; }

        public List<uint> Funcionarios { get; set; } = new List<uint>();

        public uint[] GetFuncionarios() => Funcionarios.ToArray();

        public void LimpaFuncionarios() => Funcionarios.Clear();

        /// <summary>
        /// Ids already present are left out, so each employee appears once.
        /// </summary>
        public void AdicionaFuncionario(params uint[] ids) => Funcionarios.AddRange(ids.Where(id => !Funcionarios.Contains(id)));

        public object Clone() => CloneObject();

        /// <summary>
        /// Clone goes through this virtual method so a derived type can return a copy of its own
        /// type.
        /// </summary>
        protected virtual object CloneObject() => new CalculoBeneficioInfo(this);
    }
}
