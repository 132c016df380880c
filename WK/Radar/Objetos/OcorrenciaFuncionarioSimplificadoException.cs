namespace WK.Radar.Objetos
{
    /// <summary>An occurrence about an employee: the message, with the employee's code and name as its detail.</summary>
    public class OcorrenciaFuncionarioSimplificadoException : WK.OcorrenciaException
    {
        public OcorrenciaFuncionarioSimplificadoException(FuncionarioSimplificado funcionario, string message)
            : base(message, funcionario.Codigo + " - " + funcionario.Nome)
        {
            Funcionario = funcionario;
        }

        public FuncionarioSimplificado Funcionario { get; }
    }
}
