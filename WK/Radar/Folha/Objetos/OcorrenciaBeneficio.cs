namespace WK.Radar.Folha.Objetos
{
    /// <summary>An occurrence of a benefit calculation: the company and employee it concerns.</summary>
    public class OcorrenciaBeneficio : OcorrenciaException
    {
        public OcorrenciaBeneficio(string empresa, string funcionario, string message) : base(message)
        {
            Empresa = empresa;
            Funcionario = funcionario;
        }

        public string Empresa { get; }

        public string Funcionario { get; }
    }
}
