/*
 * Holds one employee's calculated benefit with the dependants' and additions' values, and can
 * build a dependant's row from the holder's benefit, plan and value type.
 */
namespace WK.Radar.Folha.Objetos.Beneficios
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>One benefit of an employee, calculated: the holder's value, the dependants' and the additions/deductions.</summary>
    public class BeneficioCalculadoFuncionario : BeneficioCalculadoValor, ICloneable
    {
        public BeneficioCalculadoFuncionario()
        {
        }

        /// <summary>The row of a dependant: the benefit of the holder with the dependant's value.</summary>
        public BeneficioCalculadoFuncionario(BeneficioCalculadoFuncionario titular, BeneficioCalculadoValor dependente)
        {
            // Benefit, plan and value type come from the holder; link, base and calculated value
            // from the dependant; the new row's own lists start empty.
            IdBeneficio = titular.IdBeneficio;
            IdPlano = titular.IdPlano;
            TipoValorBeneficioCalculado = titular.TipoValorBeneficioCalculado;
            IdVinculo = dependente.IdVinculo;
            ValorBase = dependente.ValorBase;
            ValorCalculado = dependente.ValorCalculado;
        }

        public ushort IdBeneficio { get; set; }

        public ushort IdPlano { get; set; }

        public TipoValorBeneficioCalculado TipoValorBeneficioCalculado { get; set; }

        public List<BeneficioCalculadoValor> Dependentes { get; set; } = new List<BeneficioCalculadoValor>();

        public List<BeneficioCalculadoValor> Acrescimos { get; set; } = new List<BeneficioCalculadoValor>();

        public object Clone()
        {
            // MemberwiseClone would share the lists, so new lists are made; their items are still
            // the same objects, so changing an item shows in both copies.
            var copia = (BeneficioCalculadoFuncionario) MemberwiseClone();
            copia.Dependentes = Dependentes.ToList();
            copia.Acrescimos = Acrescimos.ToList();
            return copia;
        }
    }
}
