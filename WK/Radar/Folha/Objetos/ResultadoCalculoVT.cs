namespace WK.Radar.Folha.Objetos
{
    /// <summary>A company's transport-voucher calculation as the result window shows it; VTCollection, where set, holds its employee records.</summary>
    public class ResultadoCalculoVT
    {
        public AbreEmpresaResult Empresa { get; set; }

        public CalculoValeTransporte CalculoVT { get; set; }

        /// <summary>Whether the calculation was just run (not read for viewing).</summary>
        public bool Calculado { get; set; }

        public CalculoValeTransporteFuncionarioCollection VTCollection { get; set; }
    }
}
