namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Objetos;

    /// <summary>A collective agreement and its hour-bank clauses.</summary>
    public class ConvencaoColetiva
    {
        public Periodo Vigencia { get; set; } = new Periodo();

        public List<ClausulaBancoDeHoras> ClausulasBancoDeHoras { get; set; } = new List<ClausulaBancoDeHoras>();

        /// <summary>The clauses in force on the day that reach the employee's branch (none listed: every branch).</summary>
        public IEnumerable<ClausulaBancoDeHoras> GetClausulasBancoDeHoras(Empresa empresa, Funcionario funcionario, DateTime data)
        {
            return ClausulasBancoDeHoras.Where(c => c.Vigencia.Contem(data) && (c.Filiais.Count == 0 || c.Filiais.Contains(funcionario.IdFilial)));
        }
    }
}
