/*
 * Pairs a company result with a calculated transport line and exposes the line's discount flag.
 * Cloning shares the company but copies the line. Equality and hashing use both parts, so pairs
 * can be compared with each other or used as keys.
 */
using System;
using WK.Radar;
using WK.Radar.Folha.Objetos;

namespace FPCalcVT
{
    /// <summary>
    /// Par de Empresa/Linha
    /// </summary>
    internal class LinhaFuncionarioEmpresa:ICloneable
    {
        public AbreEmpresaResult Empresa { get; set; }
        public LinhaTransporteCalculada Linha { get; set; }

        /// <summary>
        /// Reports false when no line is attached; otherwise it returns the line's own discount
        /// flag.
        /// </summary>
        public Boolean Desconto
        {
            get
            {
                return null != Linha ? Linha.Desconto : false;
            }
        }
        public LinhaFuncionarioEmpresa()
        {
        }

        public LinhaFuncionarioEmpresa(AbreEmpresaResult empresa, LinhaTransporteCalculada linha)
        {
            this.Empresa = empresa;
            this.Linha = linha;
        }


        /// <summary>
        /// Shares the Empresa reference with src but clones Linha through ICloneable, so later
        /// changes to the copy's line do not reach the source's line.
        /// </summary>
        public LinhaFuncionarioEmpresa(LinhaFuncionarioEmpresa src)
        {
            this.Empresa = src.Empresa;
            this.Linha = null != src.Linha ? (LinhaTransporteCalculada)((ICloneable)src.Linha).Clone() : null;
        }

        public object Clone()
        {
            return new LinhaFuncionarioEmpresa(this);
        }

        /// <summary>
        /// XORs the company hash with the line hash; with a null Linha the result is just the
        /// company's hash.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = Empresa.GetHashCode();
            if (null != Linha)
                hashCode ^= Linha.GetHashCode();

            return hashCode;
        }

        public override bool Equals(object obj)
        {
            LinhaFuncionarioEmpresa other = obj as LinhaFuncionarioEmpresa;
            if (null == other)
                return false;
            
            // Two pairs are equal when their companies match and their lines match too. A null
            // Linha only equals another null Linha, consistent with the
            // hash.
            Boolean result = Empresa.Equals(other.Empresa);
            if (result)
                result = Object.Equals(Linha, other.Linha);
            return result;
        }

    }
}
