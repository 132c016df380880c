namespace WK.Radar.Objetos.ModuloPrincipal
{
    using System;
    using WK.Radar.Objetos;

    /// <summary>A dependent as the payroll keeps it: for income tax and family allowance.</summary>
    public class DependenteFolha : Dependente
    {
        public bool DependenteIR { get; set; }

        /// <summary>The last day the dependent counts for income tax.</summary>
        public DateTime DataFimLimiteIR { get; set; }

        public bool DependenteSalarioFamilia { get; set; }

        public DateTime DataUltimaVacinacao { get; set; }

        public EscolaridadeDependente Escolaridade { get; set; } = new EscolaridadeDependente();

        public DateTime DataDecimoQuartoAniversario => DataNascimento.GetValueOrDefault().AddYears(14);

        public DateTime DataSeisAnosEOnzeMeses => DataNascimento.GetValueOrDefault().AddYears(6).AddMonths(11);

        public EscolaridadeDependente GetEscolaridades() => Escolaridade;
    }
}
