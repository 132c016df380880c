namespace WK.Radar.Folha.Objetos.Beneficios
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A benefit of the company, with its plans; its value is taken from the employee (Desconto) or
    /// paid to him (Credito), less the subsidy (a percentage) of the employee's or company's part.
    /// </summary>
    public class Beneficio
    {
        public ushort Id { get; set; }

        public int Codigo { get; set; }

        public string Descricao { get; set; }

        public TipoBeneficio Tipo { get; set; }

        public TipoValorBeneficioCalculado TipoValor { get; set; } = TipoValorBeneficioCalculado.Desconto;

        public decimal SubsidioTitEmpregado { get; set; }

        public decimal SubsidioDepEmpregado { get; set; }

        public decimal SubsidioTitEmpresa { get; set; }

        public decimal SubsidioDepEmpresa { get; set; }

        public List<PlanoBeneficio> Planos { get; set; } = new List<PlanoBeneficio>();

        public PlanoBeneficio GetPlano(ushort idPlano) => Planos.FirstOrDefault(p => p.Id == idPlano);

        public string GetDescricaoPlano(ushort idPlano) => GetPlano(idPlano)?.Descricao;

        /// <summary>The subsidy (%) of the holder's (or a dependant's) value.</summary>
        public decimal GetSubsidio(bool dependente)
        {
            if (TipoValor == TipoValorBeneficioCalculado.Credito)
                return dependente ? SubsidioDepEmpresa : SubsidioTitEmpresa;
            return dependente ? SubsidioDepEmpregado : SubsidioTitEmpregado;
        }
    }
}
