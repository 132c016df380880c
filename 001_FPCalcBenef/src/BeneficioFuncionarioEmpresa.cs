/*
 * Wraps a calculated benefit with the company, month and payroll type it belongs to, and gives it
 * copy and equality behaviour. Clone goes through the copy constructor, and Equals and GetHashCode
 * let instances be compared by company and benefit.
 */
using System;
using WK.Radar.Folha.Objetos.Beneficios;
using WK.Radar.Objetos;

namespace FPCalcBenef
{
    class BeneficioFuncionarioEmpresa: ICloneable
    {
        public uint IdFuncionario { get; set; }
        public uint IdDependente { get; set; }
        public TipoFolha TipoFolha { get; set; }
        public WK.MesAno MesAno { get; set; }
        public WK.Radar.AbreEmpresaResult Empresa { get; set; }
        public BeneficioCalculadoFuncionario Beneficio { get; set; }

        public BeneficioFuncionarioEmpresa(WK.Radar.AbreEmpresaResult empresa, WK.MesAno mesAno, BeneficioCalculadoValores beneficio, BeneficioCalculadoFuncionario beneficioCalculado)
        {
            Empresa = empresa;
            MesAno = mesAno;
            IdFuncionario = beneficio.IdFuncionario;
            // IdDependente takes the link id only when it differs from the employee id; for
            // example, IdVinculo 42 with IdFuncionario 7 gives 42, while IdVinculo 7 gives 0.
            IdDependente = beneficioCalculado.IdVinculo != beneficio.IdFuncionario ? beneficioCalculado.IdVinculo : 0;
            TipoFolha = beneficio.TipoFolha;
            Beneficio = beneficioCalculado;
        }
        public BeneficioFuncionarioEmpresa(BeneficioFuncionarioEmpresa src)
        {
            Empresa = src.Empresa;
            MesAno = src.MesAno;
            IdFuncionario = src.IdFuncionario;
            IdDependente = src.IdDependente;
            TipoFolha = src.TipoFolha;
            // Only the benefit is cloned through its own Clone; Empresa and MesAno are assigned
            // directly.
            Beneficio = (BeneficioCalculadoFuncionario) src.Beneficio.Clone();
        }

        public object Clone()
        { 
            return new BeneficioFuncionarioEmpresa(this);
        }

        public override int GetHashCode()
        {
            return Empresa.GetHashCode() ^ Beneficio.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            BeneficioFuncionarioEmpresa other = obj as BeneficioFuncionarioEmpresa;
            if (other == null) return false;
            // Compares the companies' Empresa members rather than the company objects, and leaves
            // out MesAno and IdDependente.
            return this.Empresa.Empresa == other.Empresa.Empresa && this.IdFuncionario == other.IdFuncionario && this.TipoFolha == other.TipoFolha && this.Beneficio.Equals(other.Beneficio);
        }
    }
}
