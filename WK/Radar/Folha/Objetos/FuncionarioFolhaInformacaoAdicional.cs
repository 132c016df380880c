namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;
    using WK.Radar.Objetos.ModuloPrincipal;

    /// <summary>What the payroll keeps of an employee: the contract, the payroll dependents and the stability periods.</summary>
    public class FuncionarioFolhaInformacaoAdicional
    {
        public TipoContrato TipoContrato { get; set; }

        /// <summary>The days of the trial contract (0: none) and of its extension.</summary>
        public int DiasContratoExperiencia { get; set; }

        public int DiasProrrogacaoContratoExperiencia { get; set; }

        public List<DependenteFolha> Dependentes { get; set; } = new List<DependenteFolha>();

        public List<EstabilidadeFuncionario> Estabilidades { get; set; } = new List<EstabilidadeFuncionario>();

        /// <summary>The salaries, one per branch the employee works in (the first is the main one).</summary>
        public List<Salario> Salarios { get; set; } = new List<Salario>();

        public Salario[] GetSalarios() => Salarios.ToArray();

        /// <summary>The salary in force in the month (the latest dated up to its end); null when none is.</summary>
        public Salario GetSalarioPeriodo(MesAno mesAno) => Salarios.Where(s => s.Data <= mesAno.DataFinal).OrderBy(s => s.Data).LastOrDefault();

        public int GetQuantidadeDependentesIR(System.DateTime data) => Dependentes.Count(d => d.DependenteIR && (d.DataFimLimiteIR == System.DateTime.MinValue || d.DataFimLimiteIR >= data));

        /// <summary>Children under 14 on the day count for the family allowance.</summary>
        public int GetQuantidadeDependentesSalarioFamilia(System.DateTime data) => Dependentes.Count(d => d.DependenteSalarioFamilia && d.DataDecimoQuartoAniversario > data);

        public List<DependenteFolha> GetDependentes() => Dependentes;

        /// <summary>The dependant of the id (null: none).</summary>
        public Dependente GetDependente(uint id) => Dependentes.Find(d => d.Id == id);

        public List<EstabilidadeFuncionario> GetEstabilidades() => Estabilidades;
    }
}
