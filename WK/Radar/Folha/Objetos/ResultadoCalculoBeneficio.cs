namespace WK.Radar.Folha.Objetos
{
    using WK.Radar.Folha.Objetos.Beneficios;

    /// <summary>What a benefit calculation gave in a company: the calculation, the employees' values and the occurrences.</summary>
    public class ResultadoCalculoBeneficio
    {
        public ResultadoCalculoBeneficio(AbreEmpresaResult empresa, CalculoBeneficio calculo, BeneficioCalculadoValores[] beneficiosCalculados, OcorrenciaCollection ocorrencias)
        {
            Empresa = empresa;
            Calculo = calculo;
            BeneficiosCalculados = beneficiosCalculados;
            Ocorrencias = ocorrencias ?? new OcorrenciaCollection();
        }

        public AbreEmpresaResult Empresa { get; }

        public CalculoBeneficio Calculo { get; }

        public BeneficioCalculadoValores[] BeneficiosCalculados { get; }

        public OcorrenciaCollection Ocorrencias { get; }
    }
}
