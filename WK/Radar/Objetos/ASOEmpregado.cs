namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;

    /// <summary>An employee's certificate; IdColetivo is the collective certificate it came from (0: none).</summary>
    public class ASOEmpregado : ASO
    {
        public uint IdFuncionario { get; set; }

        public uint IdColetivo { get; set; }

        public override bool Equals(object obj) => obj is ASOEmpregado o && o.IdFuncionario == IdFuncionario && o.IdColetivo == IdColetivo && o.Id == Id;

        public override int GetHashCode() => (int) IdFuncionario ^ Id;
    }
}
