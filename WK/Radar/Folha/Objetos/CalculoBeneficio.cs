/*
 * Holds a month's benefit calculation: the employees to calculate, those already calculated, and
 * one CalculoBeneficioInfo per kind of payroll. SetPeriodo is the only method here that adds to
 * Calculos. It seeds each new entry from the parent's month, payroll dates and notes, so those
 * should be set before the first call. Clone returns a copy whose lists and entries are separate
 * from the original's. CompareTo orders calculations by month.
 */
namespace WK.Radar.Folha.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>
    /// The benefit calculation of a month: the employees chosen (Funcionarios), those calculated so
    /// far, and one calculation per kind of payroll (Calculos) with its additions' period.
    /// </summary>
    public class CalculoBeneficio : ICloneable, IComparable<CalculoBeneficio>
    {
        public int Id { get; set; }

        public MesAno MesAno { get; set; }

        public DateTime InicioFolha { get; set; }

        public DateTime FinalFolha { get; set; }

        public string Observacoes { get; set; }

        public bool CalcularAcrescimos { get; set; }

        public TipoFolha TipoFolha { get; set; } = TipoFolha.Mensal;

        public List<uint> Funcionarios { get; set; } = new List<uint>();

        public List<uint> FuncionariosCalculados { get; set; } = new List<uint>();

        public List<CalculoBeneficioInfo> Calculos { get; set; } = new List<CalculoBeneficioInfo>();

        public bool TemCalculos => Calculos.Count > 0;

        public CalculoBeneficioInfo[] GetCalculos() => Calculos.ToArray();

        /// <summary>
        /// Returns the first entry of that kind, or null if SetPeriodo has created none and none
        /// was added to Calculos.
        /// </summary>
        public CalculoBeneficioInfo GetCalculo(TipoFolha tipoFolha) => Calculos.FirstOrDefault(c => c.TipoFolha == tipoFolha);

        /// <summary>The days whose additions/deductions the calculation of the kind of payroll takes.</summary>
        public void SetPeriodo(TipoFolha tipoFolha, DateTime inicioAcrescimos, DateTime finalAcrescimos)
        {
            var calculo = GetCalculo(tipoFolha);
            if (calculo == null)
                Calculos.Add(calculo = new CalculoBeneficioInfo { MesAno = MesAno, InicioFolha = InicioFolha, FinalFolha = FinalFolha, TipoFolha = tipoFolha, Observacoes = Observacoes });
            calculo.InicioAcrescimos = inicioAcrescimos;
            calculo.FinalAcrescimos = finalAcrescimos;
        }

        public uint[] GetFuncionarios() => Funcionarios.ToArray();

        /// <summary>
        /// Replaces the list with one built from ids, so later changes to the array do not reach
        /// it.
        /// </summary>
        public void SetFuncionarios(uint[] ids) => Funcionarios = ids.ToList();

        public void LimpaFuncionarios() => Funcionarios.Clear();

        /// <summary>
        /// Ids already in the list are skipped. For example, with 3 and 5 present, adding 5 and 7
        /// leaves 3, 5, 7.
        /// </summary>
        public void AdicionaFuncionario(params uint[] ids) => Funcionarios.AddRange(ids.Where(id => !Funcionarios.Contains(id)));

        public uint[] GetFuncionariosCalculados() => FuncionariosCalculados.ToArray();

        public int CompareTo(CalculoBeneficio other) => MesAno.CompareTo(other.MesAno);

        public object Clone()
        {
            // MemberwiseClone shares the lists, so each one is rebuilt below and each entry is
            // cloned. Without this, adding an employee to the copy would also change the original.
            var copia = (CalculoBeneficio) MemberwiseClone();
            copia.Funcionarios = Funcionarios.ToList();
            copia.FuncionariosCalculados = FuncionariosCalculados.ToList();
            copia.Calculos = Calculos.Select(c => (CalculoBeneficioInfo) c.Clone()).ToList();
            return copia;
        }
    }
}
