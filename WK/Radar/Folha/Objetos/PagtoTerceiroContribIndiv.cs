namespace WK.Radar.Folha.Objetos
{
    /// <summary>A payment to an individual contributor, with the IRRF deductions of the month.</summary>
    public class PagtoTerceiroContribIndiv : PagtoTerceiro
    {
        public TipoContribuinteIndividual TipoContribuinte { get; set; }

        public WK.Radar.Objetos.TipoCategoriaeSocial TipoCategoriaeSocial { get; set; }

        public int DiasTrabalhados { get; set; }

        public ValorSugerido RendimentosTributaveis { get; set; } = new ValorSugerido();

        public ValorSugerido IRRFBaseAnterior { get; set; } = new ValorSugerido();

        /// <summary>The deduction for dependants.</summary>
        public decimal Dependentes { get; set; }

        public decimal PensaoAlimenticia { get; set; }
    }
}
